/*
 * Lookup over production resources in Gy_Source, with each filter built as a fragment that starts
 * with ' and '. Resources usable for a material come from the h_v_Sc_GetSource2 view. A
 * department's resources also include those whose work center belongs to that department. A
 * resource's group is read from its own row.
 */
namespace DAL
{
    /// <summary>
    /// 生产资源帮助
    /// </summary>
    public class ClsGy_Source_View : ClsBaseView<Model.ClsGy_Source_Model>
    {
        public ClsGy_Source_View()
        {
            sTitle = "生产资源";
            sSelect = "select HItemID,HNumber,HName,HParentID,HCenterID,HDeptID,HWorkTimes,HGroupID,HGroupK3ID from Gy_Source";
        }

        /// <summary>
        /// 物料可用的生产资源(h_v_Sc_GetSource2)
        /// </summary>
        private string GetMaterWhere(long HMaterID, string sStandard)
        {
            // sStandard is appended inside the subquery, so it filters the view's rows before they
            // are matched by HNumber.
            return " and HNumber in (select HNumber from h_v_Sc_GetSource2 where HMaterID=" + HMaterID.ToString() + sStandard + ")";
        }

        /// <summary>
        /// 只列出与物料相关的生产资源
        /// </summary>
        public bool RefreshViewByRelation(long HMaterID)
        {
            return ShowList(GetMaterWhere(HMaterID, ""));
        }

        /// <summary>
        /// 物料的默认生产资源
        /// </summary>
        public bool GetInfoByMater(long HMaterID)
        {
            // HStandard=1 keeps only the material's standard resources, and ordering by HNumber
            // fixes which matching resource comes first.
            return GetInfo(GetMaterWhere(HMaterID, " and HStandard=1") + " order by HNumber");
        }

        /// <summary>
        /// 部门的(第一个)生产资源：资源本身的部门或其工作中心的部门
        /// </summary>
        public bool GetInfoByDept(long HDeptID)
        {
            // The department match is either direct through HDeptID or through the resource's work
            // center, and ordering by HNumber fixes which resource comes first.
            return GetInfo(" and (HDeptID=" + HDeptID.ToString() + " or HCenterID in (select HItemID from Gy_WorkCenter where HDeptID=" + HDeptID.ToString() + ")) order by HNumber");
        }

        /// <summary>
        /// 生产资源对应的班组 → omodel.HGroupK3ID
        /// </summary>
        public bool GetGroupBySourceID(long HSourceID)
        {
            // Returns true only when the resource is found and its HGroupK3ID is non-zero, so a
            // resource without a group gives false.
            return GetInfoByID(HSourceID) && omodel.HGroupK3ID != 0;
        }
    }
}
