/*
 * Ties HSourceID, HICMOInterID and HDate to two integer codes, HStatus and HStartTag; it holds no
 * logic.
 */
using System;

namespace Model
{
    /// <summary>
    /// 排程行的状态(齐料/缺料,执行)
    /// </summary>
    public class ClsSc_ICMOBillStatus_TmpMain
    {
        public long HSourceID;
        public long HICMOInterID;
        public DateTime HDate;
        public int HStatus;
        public int HStartTag;
    }
}
