/*
 * Material lookup against K3. It aliases t_ICItem's number, name, model and unit columns to the H
 * names the material model uses, and sets bK3 to true.
 */
namespace DAL
{
    /// <summary>
    /// 物料帮助
    /// </summary>
    public class ClsK3_Material_View : ClsBaseView<Model.ClsGy_Material_Model>
    {
        public ClsK3_Material_View()
        {
            sTitle = "物料";
            sSelect = "select FItemID HItemID,FNumber HNumber,FName HName,FModel HModel,FUnitID HUnitID from t_ICItem";
            bK3 = true;
        }
    }
}
