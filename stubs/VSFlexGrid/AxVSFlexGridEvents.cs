// Stand-in: the event-argument classes and delegates of the ActiveX wrapper AxVSFlex7 (ComponentOne VSFlexGrid 7),
// for the small working replacement in AxVSFlexGrid.cs. Written from the handlers in src/ (public lower-case fields).
namespace AxVSFlex7
{
    /// <summary>
    /// Declares handler delegates and argument classes for a grid's mouse-up, edit, cell-button and
    /// key events; each class only copies its constructor arguments into public fields, so a
    /// handler reads them there and can set cancel on the before-edit one.
    /// </summary>
    public delegate void _IVSFlexGridEvents_MouseUpEventHandler(object sender, _IVSFlexGridEvents_MouseUpEvent e);
    public delegate void _IVSFlexGridEvents_AfterEditEventHandler(object sender, _IVSFlexGridEvents_AfterEditEvent e);
    public delegate void _IVSFlexGridEvents_BeforeEditEventHandler(object sender, _IVSFlexGridEvents_BeforeEditEvent e);
    public delegate void _IVSFlexGridEvents_CellButtonClickEventHandler(object sender, _IVSFlexGridEvents_CellButtonClickEvent e);
    public delegate void _IVSFlexGridEvents_KeyDownEditEventHandler(object sender, _IVSFlexGridEvents_KeyDownEditEvent e);
    public delegate void _IVSFlexGridEvents_KeyDownEventHandler(object sender, _IVSFlexGridEvents_KeyDownEvent e);

    public class _IVSFlexGridEvents_MouseUpEvent
    {
        public short button;
        public short shift;
        public float x;
        public float y;
        public _IVSFlexGridEvents_MouseUpEvent(short button, short shift, float x, float y)
        {
            this.button = button; this.shift = shift; this.x = x; this.y = y;
        }
    }

    public class _IVSFlexGridEvents_AfterEditEvent
    {
        public int row;
        public int col;
        public _IVSFlexGridEvents_AfterEditEvent(int row, int col)
        {
            this.row = row; this.col = col;
        }
    }

    public class _IVSFlexGridEvents_BeforeEditEvent
    {
        public int row;
        public int col;
        public bool cancel;
        public _IVSFlexGridEvents_BeforeEditEvent(int row, int col, bool cancel)
        {
            this.row = row; this.col = col; this.cancel = cancel;
        }
    }

    public class _IVSFlexGridEvents_CellButtonClickEvent
    {
        public int row;
        public int col;
        public _IVSFlexGridEvents_CellButtonClickEvent(int row, int col)
        {
            this.row = row; this.col = col;
        }
    }

    public class _IVSFlexGridEvents_KeyDownEditEvent
    {
        public int row;
        public int col;
        public short keyCode;
        public short shift;
        public _IVSFlexGridEvents_KeyDownEditEvent(int row, int col, short keyCode, short shift)
        {
            this.row = row; this.col = col; this.keyCode = keyCode; this.shift = shift;
        }
    }

    public class _IVSFlexGridEvents_KeyDownEvent
    {
        public short keyCode;
        public short shift;
        public _IVSFlexGridEvents_KeyDownEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode; this.shift = shift;
        }
    }
}
