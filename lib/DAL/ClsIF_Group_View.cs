/*
 * Work-group lookup. It uses the same title and Gy_Group ID, number and name query as
 * ClsGy_Group_View.
 */
namespace DAL
{
    /// <summary>
    /// 班组帮助
    /// </summary>
    public class ClsIF_Group_View : ClsBaseView<Model.ClsGy_Base_Model>
    {
        public ClsIF_Group_View()
        {
            sTitle = "班组";
            sSelect = "select HItemID,HNumber,HName from Gy_Group";
        }
    }
}
