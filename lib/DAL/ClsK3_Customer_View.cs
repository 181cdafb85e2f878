/*
 * Customer lookup against K3. It aliases t_Organization's F columns to HItemID, HNumber and HName,
 * and sets bK3 to true.
 */
namespace DAL
{
    /// <summary>
    /// 客户帮助
    /// </summary>
    public class ClsK3_Customer_View : ClsBaseView<Model.ClsGy_Base_Model>
    {
        public ClsK3_Customer_View()
        {
            sTitle = "客户";
            sSelect = "select FItemID HItemID,FNumber HNumber,FName HName from t_Organization";
            bK3 = true;
        }
    }
}
