/*
 * Picks the numeric columns to total, writes a grid's visible rows to a CSV file, and saves and
 * restores the values of input controls in a per-user text file. Saving and restoring share
 * ControlInfoFile for the path. They also share a line format of name, text and tag separated by
 * tabs: ListControlInfo writes it and GetControlInfo parses it, so the two must change together.
 * The CSV export uses Xt_BaseBillFun.VisibleColumns, so the header and every row follow the
 * on-screen column order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// 基础公用函数: 合计列、引出 Excel、过滤条件的保存与读取
    /// </summary>
    public static class Gy_BaseFun
    {
        /// <summary>
        /// 要合计的列号(逗号分隔): 数值列, 内码列(列名以 ID 结尾)除外; 没有时返回 ""
        /// </summary>
        public static string GetTotalCols(DataSet Ds)
        {
            // Only the first table is examined. A null DataSet, or one with no tables, leaves the
            // list empty, and Join then returns "".
            List<string> oCols = new List<string>();
            if (Ds != null && Ds.Tables.Count > 0)
            {
                foreach (DataColumn oCol in Ds.Tables[0].Columns)
                {
                    switch (Type.GetTypeCode(oCol.DataType))
                    {
                        case TypeCode.Int16:
                        case TypeCode.Int32:
                        case TypeCode.Int64:
                        case TypeCode.Single:
                        case TypeCode.Double:
                        case TypeCode.Decimal:
                            // Any column whose trimmed name ends in "id", in any case, is skipped
                            // even when it is numeric. For example, an Int32 "HMaterID" is left
                            // out, while a Decimal "Qty" at ordinal 3 adds "3".
                            if (!oCol.ColumnName.Trim().EndsWith("id", StringComparison.OrdinalIgnoreCase))
                            {
                                oCols.Add(oCol.Ordinal.ToString());
                            }
                            break;
                    }
                }
            }
            // Ordinals are joined in column order, so numeric columns at 2 and 5 give "2,5".
            return string.Join(",", oCols.ToArray());
        }

        /// <summary>
        /// 把表格的可见行列引出为 Excel 可打开的 CSV 文件(UTF-8 BOM)
        /// </summary>
        public static void DataToExcel(string sTitle, DataGridView grd)
        {
            SaveFileDialog oDlg = new SaveFileDialog();
            oDlg.Filter = "Excel 可打开的 CSV 文件(*.csv)|*.csv";
            oDlg.FileName = ClsPub.isStrNull(sTitle).Trim() + ".csv";
            // Cancelling the dialog returns before any text is built or written.
            if (oDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Columns come in display order, so columns the user dragged to new places are
            // exported where they appear.
            List<DataGridViewColumn> oCols = Xt_BaseBillFun.VisibleColumns(grd);
            StringBuilder sb = new StringBuilder();
            List<string> oLine = new List<string>();
            foreach (DataGridViewColumn oCol in oCols)
            {
                oLine.Add(CsvText(oCol.HeaderText));
            }
            sb.Append(string.Join(",", oLine.ToArray()) + "\r\n");
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                // The placeholder new row and hidden (filtered) rows are left out of the file.
                if (oRow.IsNewRow || !oRow.Visible)
                {
                    continue;
                }
                oLine.Clear();
                foreach (DataGridViewColumn oCol in oCols)
                {
                    object oValue = oRow.Cells[oCol.Index].Value;
                    // Dates are written in one fixed format, so the file does not depend on the
                    // culture settings. Other values go through ClsPub.isStrNull, then CsvText.
                    oLine.Add(CsvText(oValue is DateTime ? ((DateTime)oValue).ToString("yyyy-MM-dd HH:mm:ss") : ClsPub.isStrNull(oValue)));
                }
                sb.Append(string.Join(",", oLine.ToArray()) + "\r\n");
            }
            try
            {
                // UTF8Encoding(true) writes a byte order mark, so the Chinese text in the file is
                // read as UTF-8. A write failure is shown in a message box instead of being
                // thrown.
                File.WriteAllText(oDlg.FileName, sb.ToString(), new UTF8Encoding(true));
                MessageBox.Show("引出成功！", "提示");
            }
            catch (Exception e)
            {
                MessageBox.Show("引出失败!原因:" + e.Message, "提示");
            }
        }

        private static string CsvText(string s)
        {
            s = ClsPub.isStrNull(s);
            // A field that contains a comma, a quote, CR or LF is wrapped in quotes, and each
            // inner quote is doubled. For example, a"b,c becomes "a""b,c".
            if (s.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                s = "\"" + s.Replace("\"", "\"\"") + "\"";
            }
            return s;
        }

        //过滤条件文件: AppPath/ControlInfo/<用户>/<关键字>.txt
        private static string ControlInfoFile(string sKey)
        {
            // Splitting on the invalid file-name characters and joining with "_" turns each such
            // character into "_". For example, the key "A/B" gives A_B.txt. Different keys can
            // therefore map to the same file.
            char[] cBad = Path.GetInvalidFileNameChars();
            string sUser = string.Join("_", ClsPub.isStrNull(ClsPub.CurUserName).Split(cBad));
            return Path.Combine(Path.Combine(Path.Combine(ClsPub.AppPath, "ControlInfo"), sUser), string.Join("_", ClsPub.isStrNull(sKey).Split(cBad)) + ".txt");
        }

        private static string OneLine(object o)
        {
            // Tabs and line breaks become spaces, because the file uses tab between fields and
            // newline between controls.
            return ClsPub.isStrNull(o).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        /// <summary>
        /// The method descends only into controls that are not themselves input controls. Each
        /// DateTimePicker and CheckBox line ends with an empty third field, so every line keeps the
        /// three fields that GetControlInfo requires.
        /// </summary>
        private static void ListControlInfo(Control oContainer, StringBuilder sb)
        {
            foreach (Control oCtl in oContainer.Controls)
            {
                if (oCtl is TextBox || oCtl is ComboBox)
                {
                    sb.Append(oCtl.Name + "\t" + OneLine(oCtl.Text) + "\t" + OneLine(oCtl.Tag) + "\n");
                }
                else if (oCtl is DateTimePicker)
                {
                    sb.Append(oCtl.Name + "\t" + ((DateTimePicker)oCtl).Value.ToString("yyyy-MM-dd HH:mm:ss") + "\t\n");
                }
                else if (oCtl is CheckBox)
                {
                    sb.Append(oCtl.Name + "\t" + (((CheckBox)oCtl).Checked ? "1" : "0") + "\t\n");
                }
                else if (oCtl.HasChildren)
                {
                    ListControlInfo(oCtl, sb);
                }
            }
        }

        /// <summary>
        /// 保存容器内录入控件的值(文本框含 Tag), 按用户与关键字(窗体名)存文件
        /// </summary>
        public static void SaveControlInfo(Control oContainer, string sKey)
        {
            StringBuilder sb = new StringBuilder();
            ListControlInfo(oContainer, sb);
            string sFile = ControlInfoFile(sKey);
            try
            {
                // The per-user folder is created on first save. Any I/O failure is reported in a
                // message box and not rethrown.
                Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                File.WriteAllText(sFile, sb.ToString(), Encoding.UTF8);
            }
            catch (Exception e)
            {
                MessageBox.Show("保存过滤条件失败!原因:" + e.Message, "提示");
            }
        }

        /// <summary>
        /// 从文件中读取过滤条件; 没有保存过则不变
        /// </summary>
        public static void GetControlInfo(Control oContainer, string sKey)
        {
            string sFile = ControlInfoFile(sKey);
            if (!File.Exists(sFile))
            {
                return;
            }
            // ReadAllLines splits on the "\n" separators that SaveControlInfo wrote.
            foreach (string sLine in File.ReadAllLines(sFile, Encoding.UTF8))
            {
                string[] sItem = sLine.Split('\t');
                // A malformed line, meaning fewer than three fields or an empty name, is skipped
                // instead of stopping the restore.
                if (sItem.Length < 3 || sItem[0] == "")
                {
                    continue;
                }
                // The search goes through nested containers by name, and only the first match is
                // restored. A saved name that no longer exists is ignored.
                Control[] oFind = oContainer.Controls.Find(sItem[0], true);
                if (oFind.Length == 0)
                {
                    continue;
                }
                Control oCtl = oFind[0];
                // Each control is set inside its own try block, so one bad value, such as an
                // unparsable date, leaves the other controls still restored.
                try
                {
                    if (oCtl is DateTimePicker)
                    {
                        ((DateTimePicker)oCtl).Value = ClsPub.isDate(sItem[1]);
                    }
                    else if (oCtl is CheckBox)
                    {
                        ((CheckBox)oCtl).Checked = sItem[1] == "1";
                    }
                    else
                    {
                        // A ComboBox gets back only its text. Only a TextBox gets back its Tag,
                        // and it comes back as the saved string.
                        oCtl.Text = sItem[1];
                        if (oCtl is TextBox)
                        {
                            oCtl.Tag = sItem[2];
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 基础资料列表的过滤条件窗体
        /// </summary>
        public static void SetCondition(frm_B_BillQueryCondition_New frmCondition, string ViewName, string ModName)
        {
            // Tag is cleared before the names are set, so no value from an earlier use of the same
            // form instance remains.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = ModName;
        }
    }
}
