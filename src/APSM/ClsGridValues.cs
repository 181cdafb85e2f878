/*
 * One schedule cell at iRow and iCol: remaining time, begin and end times, quantity, HInStockDays
 * and HChangeTimes; HLeftTimes and HQty are float.
 */
using System;

namespace APSM
{
    /// <summary>
    /// 排程表格中一个日期单元格的排程值
    /// </summary>
    public class ClsGridValues
    {
        public int iRow;
        public int iCol;
        public float HLeftTimes;
        public DateTime HBeginTime;
        public DateTime HEndTime;
        public float HQty;
        public int HInStockDays;
        public double HChangeTimes;
    }
}
