using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace APSM.Tests
{
    // Drives the screens as a user would: opens them from the main window's menu, clicks their buttons,
    // and answers the modal dialogs and message boxes that they open, in the order that they come.
    public static class Ui
    {
        /// <summary>
        /// These are the texts of all message boxes seen, oldest first. Only the tests clear it.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        private static readonly Queue<Action<Form>> oAnswers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> oSeen = new HashSet<Form>();
        private static Timer oTimer;

        public static T Open<T>() where T : Form
        {
            // The timer must run before the click, because a screen may open its query dialog
            // while loading.
            Start();
            MainForm oMain = new MainForm();
            // OfType drops separators. Single throws unless exactly one menu item carries this
            // screen type in its Tag.
            ToolStripMenuItem oItem = oMain.mnuAPSM.DropDownItems.Cast<ToolStripItem>()
                .Concat(oMain.mnuWorkM.DropDownItems.Cast<ToolStripItem>())
                .OfType<ToolStripMenuItem>().Single(i => (Type)i.Tag == typeof(T));
            oItem.PerformClick();
            return Application.OpenForms.OfType<T>().Last();
        }

        public static T Find<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        // Queues the answer to the next modal window (dialog or message box).
        public static void Then(Action<Form> oAnswer)
        {
            oAnswers.Enqueue(oAnswer);
            Start();
        }

        // Starts answering modal windows: a queued answer, else OK for a message box and Close for a dialog.
        public static void Start()
        {
            // There is one timer for the whole run, and later calls leave it running.
            if (oTimer == null)
            {
                oTimer = new Timer();
                // A WinForms timer ticks on the UI thread, also inside a modal window's message
                // loop. Its answers therefore run while ShowDialog or MessageBox.Show is blocking
                // the test's click.
                oTimer.Interval = 30;
                oTimer.Tick += delegate { Answer(); };
                oTimer.Start();
            }
        }

        // A message box is answered with its first button whose text is one of the given ones (OK/Yes by default).
        public static void ThenMessage(string sButton = null)
        {
            Then(f => Press(f, sButton));
        }

        private static void Answer()
        {
            // Hidden windows are skipped, so a dialog is answered only once it is shown.
            Form oModal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !oSeen.Contains(f));
            if (oModal == null)
            {
                return;
            }
            // The window is marked before it is answered, and every 30 ms tick skips marked
            // windows. So a window still open on the next tick, or during its own answer's
            // DoEvents, never takes a second queued answer.
            oSeen.Add(oModal);
            if (IsMessageBox(oModal))
            {
                // Message boxes are recorded even when a queued answer handles them, so tests can
                // read Messages.Last().
                Messages.Add(MessageText(oModal));
            }
            if (oAnswers.Count > 0)
            {
                // A queued answer goes to whichever modal window comes next, message box or
                // dialog. The order of Then calls must match the order in which the windows open.
                oAnswers.Dequeue()(oModal);
            }
            else if (IsMessageBox(oModal))
            {
                Press(oModal, null);
            }
            else
            {
                oModal.Close();
            }
        }

        public static bool IsMessageBox(Form f)
        {
            // A message box is recognised by its class name. Its text comes from the private field
            // when the class has one, else from the caption.
            return f.GetType().Name == "MessageBoxForm";
        }

        public static string MessageText(Form f)
        {
            FieldInfo oField = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return oField == null ? f.Text : (string)oField.GetValue(f);
        }

        private static void Press(Form f, string sButton)
        {
            // The defaults cover the English and the Chinese captions of OK and Yes.
            string[] sNames = sButton == null ? new[] { "OK", "Yes", "确定", "是" } : new[] { sButton };
            // The & marks a mnemonic letter and is not part of the visible caption.
            Button oButton = All<Button>(f).FirstOrDefault(b => sNames.Contains(b.Text.Replace("&", "")));
            if (oButton != null)
            {
                oButton.PerformClick();
            }
            else
            {
                f.Close();
            }
        }

        // Clicks the button or tool-strip item with this caption.
        public static void Click(Control oParent, string sText)
        {
            // Items in drop-downs are searched too, at any depth. A tool-strip item wins over a
            // button with the same caption, and First throws if neither exists.
            ToolStripItem oItem = All<ToolStrip>(oParent).SelectMany(s => Items(s.Items))
                .FirstOrDefault(i => i.Text.Replace("&", "") == sText);
            Button oButton = oItem != null ? null : All<Button>(oParent).First(b => b.Text.Replace("&", "") == sText);
            // as a user: the click comes when the program is idle, and a window that a dialog has disabled answers none
            Application.RaiseIdle(EventArgs.Empty);
            Assert.True(oItem != null ? oItem.Enabled : oButton.Enabled, sText + ": disabled");
            if (oItem != null)
            {
                oItem.PerformClick();
            }
            else
            {
                oButton.PerformClick();
            }
            // This lets work posted with BeginInvoke run, such as a dialog's delayed button click.
            Application.DoEvents();
        }

        // A click of the mouse on a cell: the button's down and up messages, as the window system hands them to the grid.
        public static void MouseClick(DataGridView grd, int iRow, int iCol)
        {
            // A cell that is not displayed gives an empty rectangle, so the click lands at the
            // grid's top-left corner.
            System.Drawing.Rectangle r = grd.GetCellDisplayRectangle(iCol, iRow, false);
            // The high 16 bits hold y and the low 16 bits hold x, in client coordinates of the
            // cell's centre. For example, X 40, W 100, Y 20, H 22 gives x 90, y 31, so (31<<16)|90
            // = 2031706.
            IntPtr lPoint = (IntPtr)(((r.Y + r.Height / 2) << 16) | (r.X + r.Width / 2));
            // WndProc is protected. Calling it by reflection hands the messages straight to the
            // grid, with no real mouse or focus involved.
            MethodInfo oWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            Application.RaiseIdle(EventArgs.Empty);
            // wParam 1 marks the left button as held during the down message.
            oWndProc.Invoke(grd, new object[] { Message.Create(grd.Handle, 0x0201, (IntPtr)1, lPoint) });
            oWndProc.Invoke(grd, new object[] { Message.Create(grd.Handle, 0x0202, IntPtr.Zero, lPoint) });
            Application.DoEvents();
        }

        // Typing into a cell: the grid edits it unless it is read-only, takes the text and ends the edit.
        public static void Type(DataGridView grd, int iRow, int iCol, string sText)
        {
            grd.CurrentCell = grd.Rows[iRow].Cells[iCol];
            // BeginEdit returns false for a read-only cell, and then nothing is typed.
            if (grd.BeginEdit(true))
            {
                grd.EditingControl.Text = sText;
                // EndEdit commits the editing control's text to the cell value.
                grd.EndEdit();
            }
        }

        // The dark pixels (R+G+B under iDark) of a part of the control, as the control draws itself.
        public static int DarkPixels(Control c, System.Drawing.Rectangle r, int iDark)
        {
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(c.Width, c.Height))
            {
                // The whole control is drawn. r must lie inside it, or GetPixel throws.
                c.DrawToBitmap(b, new System.Drawing.Rectangle(0, 0, c.Width, c.Height));
                int n = 0;
                for (int y = r.Top; y < r.Bottom; y++)
                {
                    for (int x = r.Left; x < r.Right; x++)
                    {
                        System.Drawing.Color p = b.GetPixel(x, y);
                        // Black sums to 0 and white to 765. With iDark 150, a pixel counts when
                        // its channels average under 50.
                        n += p.R + p.G + p.B < iDark ? 1 : 0;
                    }
                }
                return n;
            }
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection oItems)
        {
            foreach (ToolStripItem i in oItems)
            {
                // Items come in pre-order: each item before its drop-down items.
                yield return i;
                ToolStripDropDownItem oDrop = i as ToolStripDropDownItem;
                if (oDrop != null)
                {
                    foreach (ToolStripItem j in Items(oDrop.DropDownItems))
                    {
                        yield return j;
                    }
                }
            }
        }

        /// <summary>
        /// The search is depth-first with a parent before its children, so First finds the earliest
        /// in that order.
        /// </summary>
        public static IEnumerable<T> All<T>(Control oParent) where T : Control
        {
            foreach (Control c in oParent.Controls)
            {
                if (c is T)
                {
                    yield return (T)c;
                }
                foreach (T t in All<T>(c))
                {
                    yield return t;
                }
            }
        }

        public static T Field<T>(object o, string sName)
        {
            // Only instance fields are searched. A missing name throws, because GetField returns
            // null.
            return (T)o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        // Calls a private handler or method of a screen, as its control's event would.
        public static object Call(object o, string sName, params object[] oArgs)
        {
            // An overloaded name makes GetMethod throw. oArgs must match the parameters.
            return o.GetType().GetMethod(sName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, oArgs);
        }

        // Runs statements on the stand-in, as a test puts its rows there.
        public static void Sql(params string[] sSqls)
        {
            foreach (string s in sSqls)
            {
                new SQLHelper.ClsCN().RunProc(s);
            }
        }

        public static DataTable Rows(string sSql)
        {
            string sErr = "";
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn(sSql, "t", ref sErr);
            // A null data set means the query failed, and sErr then tells why.
            Assert.True(ds != null, sSql + ": " + sErr);
            return ds.Tables[0];
        }

        // Lets the screens work until the condition holds (at most 20 seconds).
        public static void Pump(Func<bool> oDone)
        {
            DateTime dEnd = DateTime.Now.AddSeconds(20);
            // DoEvents lets timers and posted clicks run. Sleep keeps the wait from spinning.
            while (!oDone() && DateTime.Now < dEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // The condition is checked again after the deadline, so a slow pass still succeeds.
            Assert.True(oDone(), "timed out");
        }

        // 引出: answers the save dialog with a new file, and returns what the screen wrote into it.
        public static string Export(Form oFrm)
        {
            // A fresh temp name keeps runs from meeting an earlier file.
            string sFile = Path.Combine(Path.GetTempPath(), "apsm-" + Guid.NewGuid().ToString("N") + ".csv");
            Then(f =>
            {
                // The file-name box is the plain ComboBox with an editable drop-down.
                All<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = sFile;
                All<Button>(f).First(b => new[] { "Save", "保存", "OK" }.Contains(b.Text.Replace("&", ""))).PerformClick();
            });
            Click(oFrm, "引出");
            // The screen may finish writing after the click returns.
            Pump(() => File.Exists(sFile));
            Assert.Equal("引出成功！", Messages.Last());
            string sText = File.ReadAllText(sFile);
            // The file is removed once read.
            File.Delete(sFile);
            return sText;
        }

        // The arguments of the last exec of this procedure, from the stand-in's log.
        public static string LastArgs(string sProc)
        {
            DataTable t = Rows("select HArgs from h_ExecLog where HProc='" + sProc + "' order by HID desc");
            // Newest first; null when the procedure was never run.
            return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString();
        }
    }
}
