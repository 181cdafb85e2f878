/*
 * Department lookup against K3. It aliases t_Department's F columns to HItemID, HNumber and HName,
 * and sets bK3 to true.
 */
namespace DAL
{
    /// <summary>
    /// 部门帮助
    /// </summary>
    public class ClsK3_Department_View : ClsBaseView<Model.ClsGy_Base_Model>
    {
        public ClsK3_Department_View()
        {
            sTitle = "部门";
            sSelect = "select FItemID HItemID,FNumber HNumber,FName HName from t_Department";
            bK3 = true;
        }
    }
}
