/*
 * Shows a pick list for production resources or work groups and writes the chosen row into one row
 * of a DataGridView. Both public methods call SetGrid only when RefreshView returns true, so
 * cancelling leaves the row untouched.
 */
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// 基础资料选择, 结果写入表格的一行(内码列、代码列、名称列; 代码列 &lt;= 0 表示不写代码)
    /// </summary>
    public static class ClsBaseSelect_InterFace
    {
        /// <summary>
        /// Id and name are always written, but the number is skipped when iNumberCol is 0 or
        /// negative. For example, iNumberCol = 0 fills only two cells. iRow and every column index
        /// used must exist, or the indexer throws.
        /// </summary>
        private static void SetGrid(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol, long HItemID, string HNumber, string HName)
        {
            DataGridViewRow oRow = grd.Rows[iRow];
            oRow.Cells[iIDCol].Value = HItemID;
            if (iNumberCol > 0)
            {
                oRow.Cells[iNumberCol].Value = HNumber;
            }
            oRow.Cells[iNameCol].Value = HName;
        }

        /// <summary>
        /// 选生产资源
        /// </summary>
        public static void SetGridBySource(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol)
        {
            DAL.ClsGy_Source_View oView = new DAL.ClsGy_Source_View();
            if (oView.RefreshView())
            {
                SetGrid(grd, iRow, iIDCol, iNumberCol, iNameCol, oView.omodel.HItemID, oView.omodel.HNumber, oView.omodel.HName);
            }
        }

        /// <summary>
        /// 选班组
        /// </summary>
        public static void SetGridByGroup(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol)
        {
            DAL.ClsGy_Group_View oView = new DAL.ClsGy_Group_View();
            if (oView.RefreshView())
            {
                SetGrid(grd, iRow, iIDCol, iNumberCol, iNameCol, oView.omodel.HItemID, oView.omodel.HNumber, oView.omodel.HName);
            }
        }
    }
}
