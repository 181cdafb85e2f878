#!/usr/bin/env bash
# Starts the database stand-in (stubs/SqlServer) on 127.0.0.1:14330 and then the program, under Xvfb where there is no display.
# Usage: ./run.sh [database file] [sql files with rows to load into a new database ...]
set -euo pipefail
cd "$(dirname "$0")"
db="${1:-aps.db}"; shift || true
dotnet build stubs/SqlServer -v q -nologo
dotnet build APSM.csproj -v q -nologo
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 "$db" "$@" > /tmp/apsm-sqlserver.log 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
until grep -q listening /tmp/apsm-sqlserver.log; do kill -0 $server || { cat /tmp/apsm-sqlserver.log; exit 1; }; sleep 0.2; done
export LANG=zh_CN.UTF-8   # the culture that the screens are written for (short dates yyyy/M/d)
if [ -z "${DISPLAY:-}" ]; then
    xvfb-run -a -s "-screen 0 1280x800x24" mono bin/Debug/net48/APSM.exe
else
    mono bin/Debug/net48/APSM.exe
fi
