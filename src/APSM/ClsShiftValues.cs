/*
 * One shift span with begin and end times, float added and left times, and an HRemoveFlag marker.
 */
using System;

namespace APSM
{
    /// <summary>
    /// 资源的一个班次时间段
    /// </summary>
    public class ClsShiftValues
    {
        public float HAddTime;
        public DateTime HBeginTime;
        public DateTime HEndTime;
        public float HLeftTimes;
        public bool HRemoveFlag;
    }
}
