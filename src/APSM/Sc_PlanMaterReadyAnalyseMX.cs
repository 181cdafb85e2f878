/*
 * Reuses the schedule detail dialog to list one production order's materials: HInterID is matched
 * against HICMOInterID, and rows are sorted by 物料代码.
 */
namespace APSM
{
    /// <summary>
    /// 物料齐套分析 任务单物料明细
    /// </summary>
    public class Sc_PlanMaterReadyAnalyseMX : Sc_ICMOSortBillListDlg
    {
        public Sc_PlanMaterReadyAnalyseMX()
        {
            this.Name = "Sc_PlanMaterReadyAnalyseMX";
            this.Text = "物料明细";
        }

        protected override string DetailSql()
        {
            return "select * from h_v_Sc_PlanMaterReadyAnalyseMX where HICMOInterID=" + HInterID.ToString() + " order by 物料代码";
        }
    }
}
