/*
 * Adds an HModel string and a long HUnitID to the inherited base fields.
 */
namespace Model
{
    /// <summary>
    /// 物料
    /// </summary>
    public class ClsGy_Material_Model : ClsGy_Base_Model
    {
        public string HModel = "";
        public long HUnitID;
    }
}
