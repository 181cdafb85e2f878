/*
 * Work-group lookup. The constructor sets the title and an ID, number and name query over Gy_Group
 * for the view base.
 */
namespace DAL
{
    /// <summary>
    /// 班组帮助
    /// </summary>
    public class ClsGy_Group_View : ClsBaseView<Model.ClsGy_Base_Model>
    {
        public ClsGy_Group_View()
        {
            sTitle = "班组";
            sSelect = "select HItemID,HNumber,HName from Gy_Group";
        }
    }
}
