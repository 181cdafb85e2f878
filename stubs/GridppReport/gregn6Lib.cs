// Stand-in: the Grid++Report 6 interop surface (gregn6Lib) as the screens and BLL.Utility.FillRecordToReport use it.
// A plain stand-in: the work is done by GridppReportStandIn.ReportEngine (ReportEngine.cs).
using GridppReportStandIn;

namespace gregn6Lib
{
    public delegate void _IGridppReportEvents_FetchRecordEventHandler();
    public delegate void _IGridppReportEvents_BeforePostRecordEventHandler();

    public interface IGRField
    {
        string Name { get; }
        object Value { get; set; }
        string AsString { get; set; }
        int AsInteger { get; set; }
    }

    public interface IGRRecordset
    {
        void Append();
        void Post();
    }

    public interface IGRDetailGrid
    {
        IGRRecordset Recordset { get; }
    }

    public interface IGridppReport
    {
        IGRDetailGrid DetailGrid { get; }
        bool LoadFromFile(string FileName);
        IGRField FieldByName(string Name);
        void Print(bool ShowPrintDialog);
        void PrintPreview(bool ShowModal);
    }

    public class GridppReport : ReportEngine, IGridppReport
    {
        public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;
        public event _IGridppReportEvents_BeforePostRecordEventHandler BeforePostRecord;

        protected override void RaiseFetchRecord() { if (FetchRecord != null) FetchRecord(); }
        protected override void RaiseBeforePostRecord() { if (BeforePostRecord != null) BeforePostRecord(); }
    }
}
