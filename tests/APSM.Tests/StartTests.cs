/*
 * Opens the main window and gathers the items of its two top-level menus, expecting 26. Each
 * item's Tag is the screen type it opens. Clicking an item must leave an open form of that type
 * whose caption matches the item text. It must also show no message box while opening.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace APSM.Tests
{
    [Collection("db")]
    public class StartTests
    {
        // J0: the main window has one item per top-level screen, and every item opens its screen.
        [Fact]
        public void EveryMenuItemOpensItsScreen()
        {
            MainForm oMain = new MainForm();
            oMain.Show();
            // Starts the timer that answers modal windows, so a screen that opens a dialog on
            // start cannot block the click, and any message box it shows is recorded in
            // Ui.Messages.
            Ui.Start();
            ToolStripMenuItem[] oItems = oMain.mnuAPSM.DropDownItems.Cast<ToolStripMenuItem>()
                .Concat(oMain.mnuWorkM.DropDownItems.Cast<ToolStripMenuItem>()).ToArray();
            Assert.Equal(26, oItems.Length);
            foreach (ToolStripMenuItem oItem in oItems)
            {
                Type oScreen = (Type)oItem.Tag;
                Ui.Messages.Clear();
                oItem.PerformClick();
                Application.DoEvents();
                Form oFrm = Application.OpenForms.Cast<Form>().Last(f => f.GetType() == oScreen);
                string sModCaption = (string)oScreen.GetField("ModCaption").GetValue(oFrm);
                // An empty ModCaption falls back to the class name, so the item text must then
                // equal the type's name.
                Assert.Equal(sModCaption == "" ? oScreen.Name : sModCaption, oItem.Text);
                Assert.True(Ui.Messages.Count == 0, oScreen.Name + ": " + string.Join("|", Ui.Messages));
                oFrm.Close();
            }
            oMain.Close();
        }
    }
}
