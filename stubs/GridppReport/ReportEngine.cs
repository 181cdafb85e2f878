// Stand-in: a plain stand-in for the Grid++Report engine (gregn6Lib, grproLib), written from its callers in src/.
// It draws no layout and loads no real .grf: a template file is a plain text file whose first line names the
// template. It keeps the fields by name, in first-use order, and the records that the screens fill through
// DetailGrid.Recordset.Append() / FieldByName(name).Value = x / Post(). PrintPreview shows them in a plain window,
// Print writes them as text to "<template name>.txt" beside the exe (PrintPreview writes the same file too).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using gregn6Lib;

namespace GridppReportStandIn
{
    public abstract class ReportEngine
    {
        private class Field : IGRField
        {
            private readonly ReportEngine owner;
            public Field(ReportEngine owner, string name) { this.owner = owner; Name = name; }
            public string Name { get; private set; }
            public object Value { get { return owner.GetValue(Name); } set { owner.SetValue(Name, value); } }
            public string AsString { get { return Convert.ToString(Value) ?? ""; } set { Value = value; } }
            public int AsInteger { get { int i; int.TryParse(AsString, out i); return i; } set { Value = value; } }
        }

        private class Records : IGRDetailGrid, IGRRecordset
        {
            private readonly ReportEngine owner;
            public Records(ReportEngine owner) { this.owner = owner; }
            public IGRRecordset Recordset { get { return this; } }
            public void Append() { owner.current = new Dictionary<string, object>(); }
            public void Post()
            {
                if (owner.current == null) return;
                owner.RaiseBeforePostRecord();
                owner.records.Add(owner.current);
                owner.current = null;
            }
        }

        private readonly List<string> names = new List<string>();
        private readonly Dictionary<string, object> header = new Dictionary<string, object>();
        private readonly List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();
        private Dictionary<string, object> current;
        private string templateName = "GridppReport";

        protected abstract void RaiseFetchRecord();
        protected abstract void RaiseBeforePostRecord();

        public IGRDetailGrid DetailGrid { get { return new Records(this); } }

        // the template names itself on its first line; without one, the file name does
        public bool LoadFromFile(string FileName)
        {
            templateName = Path.GetFileNameWithoutExtension(FileName);
            if (!File.Exists(FileName)) return false;
            foreach (string line in File.ReadAllLines(FileName))
            {
                if (line.Trim() == "") continue;
                templateName = line.Trim();
                break;
            }
            return true;
        }

        public IGRField FieldByName(string Name)
        {
            if (!names.Contains(Name)) names.Add(Name);
            return new Field(this, Name);
        }

        public void Print(bool ShowPrintDialog)
        {
            Generate();
        }

        public void PrintPreview(bool ShowModal)
        {
            List<string> detail = Generate();
            Form frm = new Form();
            frm.Text = "打印预览 - " + templateName;
            frm.Size = new System.Drawing.Size(900, 500);
            DataGridView grd = new DataGridView();
            grd.Dock = DockStyle.Fill;
            grd.ReadOnly = true;
            grd.AllowUserToAddRows = false;
            foreach (string n in detail) grd.Columns.Add(n, n);
            foreach (Dictionary<string, object> rec in records)
            {
                object[] cells = new object[detail.Count];
                for (int i = 0; i < detail.Count; i++) cells[i] = Text(rec, detail[i]);
                grd.Rows.Add(cells);
            }
            frm.Controls.Add(grd);
            if (header.Count > 0)
            {
                TextBox txt = new TextBox();
                txt.Multiline = true;
                txt.ReadOnly = true;
                txt.Dock = DockStyle.Top;
                txt.Height = 20 * Math.Min(header.Count, 6);
                txt.ScrollBars = ScrollBars.Vertical;
                StringBuilder sb = new StringBuilder();
                foreach (string n in names) if (header.ContainsKey(n)) sb.Append(n + "：" + Text(header, n) + "\r\n");
                txt.Text = sb.ToString();
                frm.Controls.Add(txt);
            }
            if (ShowModal) frm.ShowDialog(); else frm.Show();
        }

        private object GetValue(string name)
        {
            object v;
            (current ?? header).TryGetValue(name, out v);
            return v;
        }

        private void SetValue(string name, object value)
        {
            if (!names.Contains(name)) names.Add(name);
            (current ?? header)[name] = value;
        }

        private static string Text(Dictionary<string, object> rec, string name)
        {
            object v;
            rec.TryGetValue(name, out v);
            return (Convert.ToString(v) ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        // fetches the records again (FetchRecord, whose handler fills them) and writes the text
        // file: the template, the fields set outside the records, then a tab-separated table of the records
        private List<string> Generate()
        {
            records.Clear();
            current = null;
            RaiseFetchRecord();
            current = null;
            List<string> detail = names.FindAll(n => records.Exists(r => r.ContainsKey(n)));
            StringBuilder sb = new StringBuilder();
            sb.Append("模板\t" + templateName + "\r\n");
            foreach (string n in names) if (header.ContainsKey(n)) sb.Append(n + "\t" + Text(header, n) + "\r\n");
            sb.Append("\r\n" + string.Join("\t", detail.ToArray()) + "\r\n");
            foreach (Dictionary<string, object> rec in records)
            {
                sb.Append(string.Join("\t", detail.ConvertAll(n => Text(rec, n)).ToArray()) + "\r\n");
            }
            string sFile = templateName;
            foreach (char ch in Path.GetInvalidFileNameChars()) sFile = sFile.Replace(ch, '_');
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sFile + ".txt"), sb.ToString(), new UTF8Encoding(false));
            return detail;
        }
    }
}
