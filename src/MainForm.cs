using System;
using System.Windows.Forms;

namespace APSM
{
    // The main window: one menu per namespace, one item per top-level screen, each opening its screen.
    public class MainForm : Form
    {
        public MenuStrip mnuMain = new MenuStrip();
        public ToolStripMenuItem mnuAPSM = new ToolStripMenuItem("APSM");
        public ToolStripMenuItem mnuWorkM = new ToolStripMenuItem("WorkM");

        public MainForm()
        {
            this.Text = "生产计划排程系统";
            this.Width = 1024;
            this.Height = 700;
            mnuMain.Items.Add(mnuAPSM);
            mnuMain.Items.Add(mnuWorkM);
            this.MainMenuStrip = mnuMain;
            this.Controls.Add(mnuMain);
        }

        // Adds the item of one screen: captioned by its ModCaption, or its class name where that is empty.
        private void AddScreen(ToolStripMenuItem oMenu, Type oScreen, string sModCaption)
        {
            ToolStripMenuItem oItem = new ToolStripMenuItem(sModCaption == "" ? oScreen.Name : sModCaption);
            oItem.Tag = oScreen;
            oItem.Click += delegate { ((Form)Activator.CreateInstance(oScreen)).Show(); };
            oMenu.DropDownItems.Add(oItem);
        }
    }
}
