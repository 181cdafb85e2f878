/*
 * Work-center lookup. The constructor sets the title and an ID, number and name query over
 * Gy_WorkCenter for the view base.
 */
namespace DAL
{
    /// <summary>
    /// 工作中心帮助
    /// </summary>
    public class ClsGy_WorkCenter_View : ClsBaseView<Model.ClsGy_Base_Model>
    {
        public ClsGy_WorkCenter_View()
        {
            sTitle = "工作中心";
            sSelect = "select HItemID,HNumber,HName from Gy_WorkCenter";
        }
    }
}
