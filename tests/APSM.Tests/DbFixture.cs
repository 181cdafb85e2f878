using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace APSM.Tests
{
    // Starts the database stand-in on a free port with a fresh database file, and points the program's settings at it.
    public class DbFixture : IDisposable
    {
        private readonly Process oServer;

        public DbFixture()
        {
            TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
            oListener.Stop();
            string sBin = AppDomain.CurrentDomain.BaseDirectory;
            // Five levels up from tests/APSM.Tests/bin/Debug/<framework> is the folder that holds
            // stubs/.
            string sRoot = Path.GetFullPath(Path.Combine(sBin, "../../../../.."));
            string sDll = Path.Combine(sRoot, "stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll");
            // Each run gets its own database file, named with a dashless GUID, so runs never share
            // rows.
            string sDb = Path.Combine(Path.GetTempPath(), "apsm-test-" + Guid.NewGuid().ToString("N") + ".db");
            oServer = Process.Start(new ProcessStartInfo("dotnet", "\"" + sDll + "\" " + iPort + " \"" + sDb + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            string sLine;
            while ((sLine = oServer.StandardOutput.ReadLine()) != null && !sLine.StartsWith("listening"))
            {
            }
            if (sLine == null)
            {
                throw new InvalidOperationException("stand-in did not start: " + oServer.StandardError.ReadToEnd());
            }
            string sConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            File.WriteAllText(sConfig, Regex.Replace(File.ReadAllText(sConfig), @"127\.0\.0\.1,\d+;", "127.0.0.1," + iPort + ";"));
            ConfigurationManager.RefreshSection("connectionStrings");
            // Mono's RefreshSection does not read the file again: a new configuration system does.
            FieldInfo oConfigSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            if (oConfigSystem != null)
            {
                // This runs only on a runtime that has the private field. The replacement has the
                // same type and is built through its non-public constructor.
                oConfigSystem.SetValue(null, Activator.CreateInstance(oConfigSystem.GetValue(null).GetType(), true));
            }
            // AppPath is kept without a trailing separator.
            Pub_Class.ClsPub.AppPath = sBin.TrimEnd('/', '\\');
            // A run starts with no saved grid layouts and no remembered dialog values.
            foreach (string sDir in new[] { "GridView", "ControlInfo" })
            {
                if (Directory.Exists(Path.Combine(sBin, sDir)))
                {
                    Directory.Delete(Path.Combine(sBin, sDir), true);
                }
            }
            Pub_Class.ClsPub.CurUserName = "tester";
        }

        public void Dispose()
        {
            // Mono finalizes every object of the test domain, in any order, when it unloads, and libgdiplus can then free
            // a font twice (the test host aborts, and hangs): the fonts of the open windows are left to the process's end.
            foreach (Form f in Application.OpenForms)
            {
                GC.SuppressFinalize(f.Font);
                foreach (Control c in Ui.All<Control>(f))
                {
                    GC.SuppressFinalize(c.Font);
                }
            }
            try
            {
                // Kill throws InvalidOperationException when the process has already exited. That
                // case is ignored.
                oServer.Kill();
            }
            catch (InvalidOperationException)
            {
            }
        }
    }

    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<DbFixture>
    {
    }
}
