// Stand-in: the Grid++Report 5 interop surface (grproLib) as the screens use it.
// A plain stand-in: the work is done by GridppReportStandIn.ReportEngine (ReportEngine.cs).
using GridppReportStandIn;

namespace grproLib
{
    public delegate void _IGridppReportEvents_FetchRecordEventHandler();
    public delegate void _IGridppReportEvents_BeforePostRecordEventHandler();

    public class GridppReport : ReportEngine
    {
        public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;
        public event _IGridppReportEvents_BeforePostRecordEventHandler BeforePostRecord;

        protected override void RaiseFetchRecord() { if (FetchRecord != null) FetchRecord(); }
        protected override void RaiseBeforePostRecord() { if (BeforePostRecord != null) BeforePostRecord(); }
    }
}
