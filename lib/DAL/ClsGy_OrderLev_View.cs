/*
 * Priority lookup. The constructor sets the title and an ID, number and name query over
 * Gy_OrderLev for the view base.
 */
namespace DAL
{
    /// <summary>
    /// 优先级帮助
    /// </summary>
    public class ClsGy_OrderLev_View : ClsBaseView<Model.ClsGy_Base_Model>
    {
        public ClsGy_OrderLev_View()
        {
            sTitle = "优先级";
            sSelect = "select HItemID,HNumber,HName from Gy_OrderLev";
        }
    }
}
