/*
 * Material lookup over Gy_Material that also returns model and unit ID, which are filled into the
 * material model type.
 */
namespace DAL
{
    /// <summary>
    /// 物料帮助
    /// </summary>
    public class ClsGy_Material_View : ClsBaseView<Model.ClsGy_Material_Model>
    {
        public ClsGy_Material_View()
        {
            sTitle = "物料";
            sSelect = "select HItemID,HNumber,HName,HModel,HUnitID from Gy_Material";
        }
    }
}
