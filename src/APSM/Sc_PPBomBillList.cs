namespace APSM
{
    /// <summary>
    /// 投料单列表(K3_ICMOSetWorkCenterList 中未使用的字段的类型)
    /// </summary>
    public class Sc_PPBomBillList
    {
    }
}
