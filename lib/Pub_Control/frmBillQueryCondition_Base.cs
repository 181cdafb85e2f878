using System.Windows.Forms;

namespace Pub_Control
{
    //查询条件对话框基类: 派生窗体按 ViewName 组成 SqlStr, 并把 txtFrozenCol、cmbHComplete 放到自己的界面上
    public class frmBillQueryCondition_Base : Form
    {
        //select ... from <ViewName> where ...; 未确定时为 ""
        public string SqlStr = "";
        public string ViewName = "";
        public string ModName = "";
        //冻结列数
        public TextBox txtFrozenCol = new TextBox();
        //是否串连单据: 是/否
        public ComboBox cmbHComplete = new ComboBox();

        public frmBillQueryCondition_Base()
        {
            txtFrozenCol.Name = "txtFrozenCol";
            txtFrozenCol.Text = "0";
            cmbHComplete.Name = "cmbHComplete";
            cmbHComplete.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbHComplete.Items.AddRange(new object[] { "是", "否" });
            cmbHComplete.SelectedIndex = 0;
        }
    }
}
