/*
 * Shows a filter dialog with five field, comparison and value rows, plus the frozen-column and
 * bill-link inputs inherited from the base form. On load, it fills the field lists from ViewName's
 * columns, read once with an empty query and cached, then restores the inputs last saved under
 * "Condition_" + ModName. OK builds SqlStr through BuildSql and GetCondition, saves the inputs
 * under the same key, and sets Tag and DialogResult. Cancel only closes. The saved values map back
 * by control name, so the names set in the constructor must stay stable.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// 查询过滤条件: 每行 字段/比较/值, 字段取自 ViewName 视图; 确定后 SqlStr = select * from ViewName where ..., Tag = "OK"
    /// </summary>
    public class frmBillQueryCondition_New : Pub_Control.frmBillQueryCondition_Base
    {
        private const int RowCount = 5;
        private ComboBox[] cmbField = new ComboBox[RowCount];
        private ComboBox[] cmbCompare = new ComboBox[RowCount];
        private TextBox[] txtValue = new TextBox[RowCount];
        //视图的列(select * from ViewName where 1=0)
        private DataTable oFields;

        public frmBillQueryCondition_New()
        {
            Text = "过滤条件";
            Tag = "";
            // The height grows with the number of rows: 80+5*28+70 gives 290.
            ClientSize = new Size(470, 80 + RowCount * 28 + 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;

            AddLabel("字段", 12, 12);
            AddLabel("比较", 192, 12);
            AddLabel("值", 282, 12);
            for (int i = 0; i < RowCount; i++)
            {
                int y = 36 + i * 28;
                cmbField[i] = new ComboBox();
                // These indexed names are the keys in the saved condition file. Renaming a control
                // loses the values saved under the old name.
                cmbField[i].Name = "cmbField" + i.ToString();
                cmbField[i].SetBounds(12, y, 170, 21);
                cmbField[i].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                cmbField[i].AutoCompleteSource = AutoCompleteSource.ListItems;
                cmbCompare[i] = new ComboBox();
                cmbCompare[i].Name = "cmbCompare" + i.ToString();
                cmbCompare[i].SetBounds(192, y, 80, 21);
                cmbCompare[i].DropDownStyle = ComboBoxStyle.DropDownList;
                cmbCompare[i].Items.AddRange(new object[] { "包含", "=", "<>", ">", ">=", "<", "<=" });
                // The default comparison is "包含" (contains).
                cmbCompare[i].SelectedIndex = 0;
                txtValue[i] = new TextBox();
                txtValue[i].Name = "txtValue" + i.ToString();
                txtValue[i].SetBounds(282, y, 176, 21);
                Controls.AddRange(new Control[] { cmbField[i], cmbCompare[i], txtValue[i] });
            }
            // The options line sits below the last condition row: 44+5*28 gives 184.
            int yy = 44 + RowCount * 28;
            AddLabel("冻结列数", 12, yy + 3);
            // txtFrozenCol and cmbHComplete come from the base form and are only placed and added
            // here.
            txtFrozenCol.SetBounds(82, yy, 60, 21);
            AddLabel("串连单据", 192, yy + 3);
            cmbHComplete.SetBounds(262, yy, 80, 21);
            Controls.AddRange(new Control[] { txtFrozenCol, cmbHComplete });

            Button cmdOK = new Button();
            cmdOK.Name = "cmdOK";
            cmdOK.Text = "确定";
            cmdOK.SetBounds(282, yy + 40, 80, 26);
            cmdOK.Click += cmdOK_Click;
            Button cmdCancel = new Button();
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Text = "取消";
            cmdCancel.SetBounds(378, yy + 40, 80, 26);
            cmdCancel.Click += cmdCancel_Click;
            Controls.AddRange(new Control[] { cmdOK, cmdCancel });
            // Enter confirms and Esc cancels.
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        private void AddLabel(string sText, int x, int y)
        {
            Label lbl = new Label();
            lbl.Text = sText;
            lbl.AutoSize = true;
            lbl.Location = new Point(x, y);
            Controls.Add(lbl);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Every field list gets the same column names. If the columns cannot be read, the
            // lists keep whatever items they already had.
            DataTable oTable = GetFields();
            if (oTable != null)
            {
                foreach (ComboBox cmb in cmbField)
                {
                    cmb.Items.Clear();
                    foreach (DataColumn oCol in oTable.Columns)
                    {
                        cmb.Items.Add(oCol.ColumnName);
                    }
                }
            }
            //上次的过滤条件
            Gy_BaseFun.GetControlInfo(this, "Condition_" + ModName);
        }

        private DataTable GetFields()
        {
            // The columns are cached after the first successful read. A failed read leaves oFields
            // null, so the next call tries again.
            if (oFields == null && ClsPub.isStrNull(ViewName).Trim() != "")
            {
                string sErr = "";
                // "where 1=0" returns the view's columns and types with no rows.
                DataSet Ds = new SQLHelper.ClsCN().RunProcReturn("select * from " + ViewName.Trim() + " where 1=0", ViewName.Trim(), ref sErr);
                if (Ds != null)
                {
                    oFields = Ds.Tables[0];
                }
            }
            return oFields;
        }

        /// <summary>
        /// 按录入的条件组成查询语句; 字段或值为空的行不参与
        /// </summary>
        public string BuildSql()
        {
            string sWhere = "";
            DataTable oTable = GetFields();
            for (int i = 0; i < RowCount; i++)
            {
                string sField = cmbField[i].Text.Trim();
                string sValue = txtValue[i].Text.Trim();
                // Rows without a field or a value are left out, so an empty form produces "where
                // 1=1" with no extra conditions.
                if (sField == "" || sValue == "")
                {
                    continue;
                }
                Type oType = typeof(string);
                // The field box accepts typed text, so a name that is not a column of the view is
                // compared as a string.
                if (oTable != null && oTable.Columns.Contains(sField))
                {
                    oType = oTable.Columns[sField].DataType;
                }
                // The field name is bracketed with any "]" doubled, so names that contain spaces
                // stay one identifier.
                sWhere = sWhere + " and " + GetCondition("[" + sField.Replace("]", "]]") + "]", oType, cmbCompare[i].Text, sValue);
            }
            return "select * from " + ClsPub.isStrNull(ViewName).Trim() + " where 1=1" + sWhere;
        }

        private static string GetCondition(string sField, Type oType, string sCompare, string sValue)
        {
            DateTime dValue;
            double dNumber;
            // The value is parsed first with the current culture, then with the invariant culture.
            // Only then is it treated as a day.
            if (oType == typeof(DateTime) && (DateTime.TryParse(sValue, out dValue) || DateTime.TryParse(sValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out dValue)))
            {
                //按天比较: 当天 = [d, d+1)
                string sDay = "'" + dValue.Date.ToString("yyyy-MM-dd") + "'";
                string sNext = "'" + dValue.Date.AddDays(1).ToString("yyyy-MM-dd") + "'";
                // Each comparison is mapped onto whole days. For day D, ">" becomes >= D+1 and
                // "<=" becomes < D+1, so times within D fall on the expected side.
                switch (sCompare)
                {
                    case "<>":
                        return "(" + sField + "<" + sDay + " or " + sField + ">=" + sNext + ")";
                    case ">":
                        return sField + ">=" + sNext;
                    case ">=":
                        return sField + ">=" + sDay;
                    case "<":
                        return sField + "<" + sDay;
                    case "<=":
                        return sField + "<" + sNext;
                    // "=" and "包含" both select the whole day.
                    default:
                        return "(" + sField + ">=" + sDay + " and " + sField + "<" + sNext + ")";
                }
            }
            // "Contains" means a LIKE match only for text, and for a date value that did not
            // parse. For other types it becomes "=".
            if (sCompare == "包含")
            {
                if (oType == typeof(string) || oType == typeof(DateTime))
                {
                    // Single quotes are doubled, so O'Neil stays inside the literal.
                    return sField + " like '%" + sValue.Replace("'", "''") + "%'";
                }
                sCompare = "=";
            }
            if (oType == typeof(bool))
            {
                // "是" counts as true, as does any value ClsPub.isBool accepts. Anything else gives
                // 0.
                return sField + sCompare + (ClsPub.isBool(sValue) || sValue == "是" ? "1" : "0");
            }
            // Numbers are parsed and written in the invariant culture, so "1e3" becomes 1000. A
            // value that does not parse falls through to a quoted string.
            if ((oType.IsPrimitive || oType == typeof(decimal)) && double.TryParse(sValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dNumber))
            {
                return sField + sCompare + dNumber.ToString(CultureInfo.InvariantCulture);
            }
            return sField + sCompare + "'" + sValue.Replace("'", "''") + "'";
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            SqlStr = BuildSql();
            // The inputs are saved only on confirmation. Cancel keeps the previously saved
            // conditions.
            Gy_BaseFun.SaveControlInfo(this, "Condition_" + ModName);
            // Tag "OK" marks a confirmed dialog for the caller, alongside DialogResult.
            Tag = "OK";
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
