/*
 * Lets the user tick which columns of a grid stay visible. On load it lists one checked item per
 * column in column order, using the header text or, if that is empty, the column name. On OK the
 * ticks are copied back into Visible by index, and the layout is saved through ClsPub.SaveGridView
 * under KeyItem in AppPath. oGrd must be set before showing; otherwise the list stays empty and OK
 * only closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 选择隐藏列: 勾选的列显示; 确定后按 KeyItem 保存(与 ClsPub.SaveGridView 同一文件), 调用者再用 ClsPub.HideGridView 应用
    /// </summary>
    public class Gy_GridView_Hide : Form
    {
        public string KeyItem = "";
        /// <summary>
        /// Set by the caller before the form is shown, because OnLoad reads it to build the list.
        /// </summary>
        public DataGridView oGrd;
        private CheckedListBox lstCols = new CheckedListBox();

        public Gy_GridView_Hide()
        {
            Text = "隐藏列";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 400);
            lstCols.CheckOnClick = true;
            lstCols.SetBounds(8, 8, 264, 346);
            Button cmdOK = new Button();
            cmdOK.Text = "确定";
            cmdOK.SetBounds(96, 364, 80, 26);
            cmdOK.Click += cmdOK_Click;
            Button cmdCancel = new Button();
            cmdCancel.Text = "取消";
            cmdCancel.SetBounds(192, 364, 80, 26);
            cmdCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lstCols, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lstCols.Items.Clear();
            if (oGrd == null)
            {
                return;
            }
            foreach (DataGridViewColumn oCol in oGrd.Columns)
            {
                lstCols.Items.Add(oCol.HeaderText == "" ? oCol.Name : oCol.HeaderText, oCol.Visible);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (oGrd != null)
            {
                // Items and columns match by position, so the loop stops at the shorter of the two
                // if the column count changed after loading.
                for (int i = 0; i < lstCols.Items.Count && i < oGrd.ColumnCount; i++)
                {
                    oGrd.Columns[i].Visible = lstCols.GetItemChecked(i);
                }
                ClsPub.SaveGridView(oGrd, KeyItem, ClsPub.AppPath);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
