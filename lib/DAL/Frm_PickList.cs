/*
 * A modal dialog that shows a DataTable in a grid and returns the DataRows the user picks. The
 * constructor builds the grid: in multi mode it adds a leading checkbox column, it shows only the
 * columns GetCaption names, and it keeps each source DataRow in its grid row's Tag. A double-click
 * or OK fills oRows and closes with OK, and the static Pick reads oRows after ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DAL
{
    /// <summary>
    /// 选择列表：基础资料帮助(单选)与选源单(多选)共用
    /// </summary>
    internal class Frm_PickList : Form
    {
        private DataGridView grd = new DataGridView();
        private bool bMulti;
        private List<DataRow> oRows = new List<DataRow>();

        private Frm_PickList(string sTitle, DataTable oTable, bool bMultiSel)
        {
            bMulti = bMultiSel;
            Text = sTitle;
            Size = new Size(720, 460);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;

            grd.Dock = DockStyle.Fill;
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.RowHeadersVisible = false;
            grd.MultiSelect = false;
            grd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grd.CellDoubleClick += grd_CellDoubleClick;
            // The checkbox becomes column 0, which cmdOK_Click reads as Cells[0]. Each row's
            // values start with false to line up with it.
            if (bMulti)
            {
                grd.Columns.Add(new DataGridViewCheckBoxColumn() { HeaderText = "选择", Width = 40 });
            }
            List<DataColumn> oCols = new List<DataColumn>();
            foreach (DataColumn oCol in oTable.Columns)
            {
                string sCaption = GetCaption(oCol.ColumnName);
                if (sCaption != "")
                {
                    // oCols keeps the shown columns in grid order, so the row values built below
                    // match the headers.
                    oCols.Add(oCol);
                    grd.Columns.Add(new DataGridViewTextBoxColumn() { HeaderText = sCaption, ReadOnly = true });
                }
            }
            foreach (DataRow oRow in oTable.Rows)
            {
                List<object> oValues = new List<object>();
                if (bMulti)
                {
                    oValues.Add(false);
                }
                foreach (DataColumn oCol in oCols)
                {
                    oValues.Add(oRow[oCol]);
                }
                grd.Rows[grd.Rows.Add(oValues.ToArray())].Tag = oRow;
            }

            Button cmdOK = new Button() { Text = "确定", Width = 80, Top = 8, Left = 520 };
            Button cmdCancel = new Button() { Text = "取消", Width = 80, Top = 8, Left = 610, DialogResult = DialogResult.Cancel };
            cmdOK.Click += cmdOK_Click;
            Panel pnl = new Panel() { Dock = DockStyle.Bottom, Height = 40 };
            pnl.Controls.Add(cmdOK);
            pnl.Controls.Add(cmdCancel);
            Controls.Add(grd);
            Controls.Add(pnl);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        /// <summary>
        /// 列标题：内码等 H 开头的列不显示
        /// </summary>
        private static string GetCaption(string sName)
        {
            switch (sName.ToUpper())
            {
                case "HNUMBER": return "代码";
                case "HNAME": return "名称";
                case "HMODEL": return "规格型号";
            }
            // Other names that start with H or h followed by an ASCII character are hidden, e.g.
            // "HInterID". A one-letter name, or one whose second character is non-ASCII, is shown
            // under its own name.
            if (sName.Length > 1 && (sName[0] == 'H' || sName[0] == 'h') && sName[1] < 128)
            {
                return "";
            }
            return sName;
        }

        private void grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1. In both modes a double-click returns just that row
            // and ignores any ticked checkboxes.
            if (e.RowIndex < 0)
            {
                return;
            }
            oRows.Clear();
            oRows.Add((DataRow)grd.Rows[e.RowIndex].Tag);
            DialogResult = DialogResult.OK;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox that is still being edited, so a box ticked just before
            // OK is counted. In single mode the current row is taken.
            grd.EndEdit();
            oRows.Clear();
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                if (bMulti ? Pub_Class.ClsPub.isBool(oRow.Cells[0].Value) : oRow == grd.CurrentRow)
                {
                    oRows.Add((DataRow)oRow.Tag);
                }
            }
            // With nothing selected the dialog stays open.
            if (oRows.Count == 0)
            {
                MessageBox.Show("请选择记录！", "提示");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 显示列表，返回选中的行；取消时返回 null
        /// </summary>
        public static List<DataRow> Pick(string sTitle, DataTable oTable, bool bMultiSel)
        {
            using (Frm_PickList oFrm = new Frm_PickList(sTitle, oTable, bMultiSel))
            {
                // The form is disposed after oRows is read. The returned list is an ordinary List
                // and stays usable.
                return oFrm.ShowDialog() == DialogResult.OK ? oFrm.oRows : null;
            }
        }
    }
}
