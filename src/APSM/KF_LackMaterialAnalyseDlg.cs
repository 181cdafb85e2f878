/*
 * Filter dialog identical to Sc_ICMOAutoSortBillDlg except for its department list, which
 * NewDepartmentView takes from ClsK3_Department_View.
 */
namespace APSM
{
    /// <summary>
    /// 车间缺料分析 过滤条件: 部门取自K3
    /// </summary>
    public class KF_LackMaterialAnalyseDlg : Sc_ICMOAutoSortBillDlg
    {
        public KF_LackMaterialAnalyseDlg()
        {
            this.Name = "KF_LackMaterialAnalyseDlg";
        }

        protected override DAL.ClsBaseView<Model.ClsGy_Base_Model> NewDepartmentView()
        {
            return new DAL.ClsK3_Department_View();
        }
    }
}
