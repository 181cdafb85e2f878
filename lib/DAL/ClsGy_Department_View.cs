/*
 * Department lookup over Gy_Department. The constructor sets the title and a base query for ID,
 * number and name, and RefreshViewForBig hands the caller's filter straight to ShowList.
 */
namespace DAL
{
    /// <summary>
    /// 部门帮助
    /// </summary>
    public class ClsGy_Department_View : ClsBaseView<Model.ClsGy_Base_Model>
    {
        public ClsGy_Department_View()
        {
            sTitle = "部门";
            sSelect = "select HItemID,HNumber,HName from Gy_Department";
        }

        /// <summary>
        /// 部门帮助(大列表)
        /// </summary>
        public bool RefreshViewForBig(string sWhere)
        {
            return ShowList(sWhere);
        }
    }
}
