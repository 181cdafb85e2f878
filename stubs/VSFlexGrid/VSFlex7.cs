// Stand-in: the enums of ComponentOne VSFlexGrid 7 (type library VSFlex7), for the small working replacement
// of the ActiveX grid in AxVSFlexGrid.cs. Written from the callers in src/; the numbers are those of the type library.
namespace VSFlex7
{
    /// <summary>
    /// Only these members are defined here; the library's enum has further cell properties, such as
    /// its picture and font settings, which this stub leaves out.
    /// </summary>
    public enum CellPropertySettings
    {
        flexcpText = 0, flexcpAlignment = 2, flexcpChecked = 5, flexcpBackColor = 6, flexcpForeColor = 7,
        flexcpValue = 18, flexcpTextDisplay = 19
    }

    public enum RedrawSettings { flexRDNone = 0, flexRDDirect = 1, flexRDBuffered = 2 }

    public enum DataTypeSettings
    {
        flexDTEmpty = 0, flexDTNull = 1, flexDTShort = 2, flexDTLong = 3, flexDTSingle = 4, flexDTDouble = 5,
        flexDTCurrency = 6, flexDTDate = 7, flexDTString = 8, flexDTBoolean = 11, flexDTVariant = 12, flexDTDecimal = 14
    }

    public enum AlignmentSettings
    {
        flexAlignLeftTop = 0, flexAlignLeftCenter = 1, flexAlignLeftBottom = 2, flexAlignCenterTop = 3,
        flexAlignCenterCenter = 4, flexAlignCenterBottom = 5, flexAlignRightTop = 6, flexAlignRightCenter = 7,
        flexAlignRightBottom = 8, flexAlignGeneral = 9
    }

    public enum ExplorerBarSettings
    {
        flexExNone = 0, flexExSort = 1, flexExMove = 2, flexExSortAndMove = 3, flexExSortShow = 5,
        flexExSortShowAndMove = 7, flexExMoveRows = 8
    }

    public enum SelModeSettings { flexSelectionFree = 0, flexSelectionByRow = 1, flexSelectionByColumn = 2, flexSelectionListBox = 3 }

    public enum EditableSettings { flexEDNone = 0, flexEDKbd = 1, flexEDKbdMouse = 2 }

    public enum AllowUserResizeSettings
    {
        flexResizeNone = 0, flexResizeColumns = 1, flexResizeRows = 2, flexResizeBoth = 3, flexResizeBothUniform = 4
    }

    public enum AllowUserFreezeSettings { flexFreezeNone = 0, flexFreezeColumns = 1, flexFreezeRows = 2, flexFreezeBoth = 3 }

    public enum AutoSizeSettings { flexAutoSizeColWidth = 0, flexAutoSizeRowHeight = 1 }

    public enum AppearanceSettings { flexFlat = 0, flex3D = 1, flex3DLight = 2 }

    public enum BorderStyleSettings { flexBorderNone = 0, flexBorderFlat = 1 }

    public enum ScrollBarsSettings { flexScrollBarNone = 0, flexScrollBarHorizontal = 1, flexScrollBarVertical = 2, flexScrollBarBoth = 3 }
}
