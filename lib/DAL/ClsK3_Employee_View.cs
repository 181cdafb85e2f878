/*
 * Employee lookup against K3. It aliases t_Emp's F columns to HItemID, HNumber and HName, and sets
 * bK3 to true.
 */
namespace DAL
{
    /// <summary>
    /// 职员帮助
    /// </summary>
    public class ClsK3_Employee_View : ClsBaseView<Model.ClsGy_Base_Model>
    {
        public ClsK3_Employee_View()
        {
            sTitle = "职员";
            sSelect = "select FItemID HItemID,FNumber HNumber,FName HName from t_Emp";
            bK3 = true;
        }
    }
}
