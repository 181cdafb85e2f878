// A plain stand-in for SQL Server (stubs/SqlServer), part 3 of 3: the rewriter. It turns the few T-SQL
// forms that the APS client sends into SQLite's forms: `top N`, `isnull(`, `getdate()`,
// `convert(char(10),x,120)`, `[name]`, `N'..'`, `delete T where`, `alias=expr` in a select list,
// `update T set .. output inserted.X where ..` (-> `returning X`), and quoted
// culture date literals ('2026/5/21', '2026/5/21 8:00:00', '5/21/2026 8:00:00 AM') -> '2026-05-21 08:00:00'.
// `exec` and the K3 GetICMaxNum batch are handled by Engine.cs. It rebuilds no T-SQL beyond these forms.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

static class Rewriter
{
    const RegexOptions IC = RegexOptions.IgnoreCase | RegexOptions.Singleline;
    const string Time = @"(?:[ T]+(?<ap>上午|下午)?\s*(?<h>\d{1,2}):(?<mi>\d{2})(?::(?<s>\d{2})(?:\.\d+)?)?\s*(?<ap>AM|PM|上午|下午)?)?$";
    static readonly Regex YmdRx = new Regex(@"^(?<y>\d{4})[-/.](?<mo>\d{1,2})[-/.](?<d>\d{1,2})" + Time, RegexOptions.IgnoreCase);
    static readonly Regex MdyRx = new Regex(@"^(?<mo>\d{1,2})/(?<d>\d{1,2})/(?<y>\d{4})" + Time, RegexOptions.IgnoreCase);

    // Splits a batch into statements on ';' outside quotes, brackets and '--' comments.
    public static List<string> Split(string batch)
    {
        // A batch is split only at ';', so statements written one after another without it stay
        // one statement here, while SQL Server accepts them without separators. Block comments are
        // not skipped either.
        var list = new List<string>();
        var sb = new StringBuilder();
        char q = '\0';
        for (int i = 0; i < batch.Length; i++)
        {
            char c = batch[i];
            if (q != '\0') { if (c == q) q = '\0'; }
            else if (c == '\'' || c == '"') q = c;
            else if (c == '[') q = ']';
            else if (c == '-' && i + 1 < batch.Length && batch[i + 1] == '-')
            {
                while (i < batch.Length && batch[i] != '\n') i++;
                c = '\n';
            }
            else if (c == ';')
            {
                if (sb.ToString().Trim() != "") list.Add(sb.ToString());
                sb.Clear();
                continue;
            }
            sb.Append(c);
        }
        if (sb.ToString().Trim() != "") list.Add(sb.ToString());
        return list;
    }

    public static string Rewrite(string s)
    {
        var lits = new List<string>();
        s = Regex.Replace(s, "'(?:[^']|'')*'", m => { lits.Add(m.Value); return "\u0001" + (lits.Count - 1) + "\u0002"; });
        s = Regex.Replace(s, @"(?<![\w@#])[Nn](?=\u0001)", "");
        s = Regex.Replace(s, @"\[([^\]]*)\]", "\"$1\"");
        s = Regex.Replace(s, @"\bconvert\s*\(\s*n?(?:var)?char\s*\(\s*(\d+)\s*\)\s*,\s*(.+?)\s*,\s*(?:120|121|23)\s*\)", "substr($2,1,$1)", IC);
        s = Regex.Replace(s, @"\bisnull\s*\(", "ifnull(", IC);
        s = Regex.Replace(s, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", IC);
        s = Regex.Replace(s, @"^\s*delete\s+(?=\S)(?!from\b)", "delete from ", IC);
        s = Regex.Replace(s, @"^(\s*update\s.*?)\s+output\s+(inserted\.\w+(?:\s*,\s*inserted\.\w+)*)(.*)$",
            m => m.Groups[1].Value + m.Groups[3].Value + " returning " + Regex.Replace(m.Groups[2].Value, @"inserted\.", "", IC), IC);
        var top = Regex.Match(s, @"^(\s*select\s+(?:distinct\s+)?)top\s*\(?\s*(\d+)\s*\)?\s", IC);
        if (top.Success)
        {
            s = top.Groups[1].Value + s.Substring(top.Length) + " limit " + top.Groups[2].Value;
        }
        s = Aliases(s);
        // Every quoted string that reads as a date is rewritten, even one stored into a text
        // column. So '2026/5/21' is saved as '2026-05-21 00:00:00' here, while SQL Server keeps
        // the text as written.
        return Regex.Replace(s, "\u0001(\\d+)\u0002", m => DateLiteral(lits[int.Parse(m.Groups[1].Value)]));
    }

    // T-SQL's `select name=expr, ...` -> `select expr as "name", ...` (top-level select list only).
    static string Aliases(string s)
    {
        var head = Regex.Match(s, @"^\s*select\s+(?:distinct\s+)?", IC);
        if (!head.Success)
        {
            return s;
        }
        var items = new List<string>();
        int depth = 0, start = head.Length, i = start;
        for (; i < s.Length; i++)
        {
            char c = s[i];
            if (c == '"') { i = s.IndexOf('"', i + 1); if (i < 0) return s; }
            else if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (depth == 0 && c == ',') { items.Add(s.Substring(start, i - start)); start = i + 1; }
            else if (depth == 0 && (c == 'f' || c == 'F') && !IsWordChar(s, i - 1)
                && string.Compare(s, i, "from", 0, 4, true) == 0 && !IsWordChar(s, i + 4)) break;
        }
        items.Add(s.Substring(start, i - start));
        bool any = false;
        for (int k = 0; k < items.Count; k++)
        {
            var a = Regex.Match(items[k], @"^(\s*)(""[^""]+""|[^\s=<>!(),.""@']+)\s*=(?!=)\s*(.*?)(\s*)$", RegexOptions.Singleline);
            if (a.Success)
            {
                string name = a.Groups[2].Value.Trim('"');
                items[k] = a.Groups[1].Value + a.Groups[3].Value + " as \"" + name + "\"" + a.Groups[4].Value;
                any = true;
            }
        }
        return any ? s.Substring(0, head.Length) + string.Join(",", items) + s.Substring(i) : s;
    }

    static bool IsWordChar(string s, int i)
    {
        return i >= 0 && i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '"');
    }

    // A quoted string that is exactly a date/time in the client's culture -> 'yyyy-MM-dd HH:mm:ss'.
    static string DateLiteral(string lit)
    {
        string v = lit.Substring(1, lit.Length - 2).Trim();
        var m = YmdRx.Match(v);
        if (!m.Success) m = MdyRx.Match(v);
        if (!m.Success)
        {
            return lit;
        }
        int h = m.Groups["h"].Success ? int.Parse(m.Groups["h"].Value) : 0;
        string ap = m.Groups["ap"].Value.ToUpperInvariant();
        if ((ap == "PM" || ap == "下午") && h < 12) h += 12;
        if ((ap == "AM" || ap == "上午") && h == 12) h = 0;
        try
        {
            var dt = new DateTime(int.Parse(m.Groups["y"].Value), int.Parse(m.Groups["mo"].Value), int.Parse(m.Groups["d"].Value), h,
                m.Groups["mi"].Success ? int.Parse(m.Groups["mi"].Value) : 0, m.Groups["s"].Success ? int.Parse(m.Groups["s"].Value) : 0);
            return "'" + dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }
        catch (ArgumentOutOfRangeException)
        {
            return lit;
        }
    }
}
