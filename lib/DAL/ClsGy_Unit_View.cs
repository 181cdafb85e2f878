/*
 * Unit-of-measure lookup. The constructor sets the title and an ID, number and name query over
 * Gy_Unit for the view base.
 */
namespace DAL
{
    /// <summary>
    /// 计量单位帮助
    /// </summary>
    public class ClsGy_Unit_View : ClsBaseView<Model.ClsGy_Base_Model>
    {
        public ClsGy_Unit_View()
        {
            sTitle = "计量单位";
            sSelect = "select HItemID,HNumber,HName from Gy_Unit";
        }
    }
}
