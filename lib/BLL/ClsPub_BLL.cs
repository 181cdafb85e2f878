/*
 * Opens the calendar dialog seeded with the cell's current value. If the user confirms, the date
 * goes back as a DateTime when the cell's ValueType is DateTime, and otherwise as yyyy-MM-dd text.
 */
using System;
using System.Windows.Forms;

namespace BLL
{
    public static class ClsPub_BLL
    {
        /// <summary>
        /// 选日期写入单元格; 取消时单元格不变
        /// </summary>
        public static void Sub_SelectDate(DataGridView grd, int iRow, int iCol)
        {
            DataGridViewCell oCell = grd.Rows[iRow].Cells[iCol];
            FrmMonthCalendar oFrm = new FrmMonthCalendar();
            oFrm.sDate = Pub_Class.ClsPub.isDate(oCell.Value);
            oFrm.ShowDialog();
            if (oFrm.isSelected)
            {
                DateTime HDate = oFrm.MC1.SelectionStart.Date;
                oCell.Value = oCell.ValueType == typeof(DateTime) ? (object)HDate : HDate.ToString("yyyy-MM-dd");
            }
            // The dialog is shown modally, so it is disposed here once its result has been read.
            oFrm.Dispose();
        }
    }
}
