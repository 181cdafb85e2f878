/*
 * Adds five long link fields (HParentID, HCenterID, HDeptID, HGroupID, HGroupK3ID) and a double
 * HWorkTimes to the base record.
 */
namespace Model
{
    /// <summary>
    /// 生产资源
    /// </summary>
    public class ClsGy_Source_Model : ClsGy_Base_Model
    {
        public long HParentID;
        public long HCenterID;
        public long HDeptID;
        public double HWorkTimes;
        public long HGroupID;
        public long HGroupK3ID;
    }
}
