/*
 * Employee lookup. The constructor sets the title and an ID, number and name query over
 * Gy_Employee for the view base.
 */
namespace DAL
{
    /// <summary>
    /// 职员帮助
    /// </summary>
    public class ClsGy_Employee_View : ClsBaseView<Model.ClsGy_Base_Model>
    {
        public ClsGy_Employee_View()
        {
            sTitle = "职员";
            sSelect = "select HItemID,HNumber,HName from Gy_Employee";
        }
    }
}
