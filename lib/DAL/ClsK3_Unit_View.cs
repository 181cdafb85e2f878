/*
 * Unit lookup against K3. It aliases t_MeasureUnit's F columns to HItemID, HNumber and HName, and
 * sets bK3 to true.
 */
namespace DAL
{
    /// <summary>
    /// 计量单位帮助
    /// </summary>
    public class ClsK3_Unit_View : ClsBaseView<Model.ClsGy_Base_Model>
    {
        public ClsK3_Unit_View()
        {
            sTitle = "计量单位";
            sSelect = "select FItemID HItemID,FNumber HNumber,FName HName from t_MeasureUnit";
            bK3 = true;
        }
    }
}
