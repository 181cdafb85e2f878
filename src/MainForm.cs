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
            AddScreen(mnuAPSM, typeof(Sc_ICMOSortBill), "生产计划排程");
            AddScreen(mnuAPSM, typeof(Sc_ICMOSortBillList), "生产计划排程查询");
            AddScreen(mnuAPSM, typeof(Sc_ICMOAutoSortBillList), "生产计划排程查询");
            AddScreen(mnuAPSM, typeof(Sc_ProcAutoSortBill), "生产计划自动排程");
            AddScreen(mnuAPSM, typeof(Sc_ICMOMonthAutoSortBillList), "生产计划排程查询");
            AddScreen(mnuAPSM, typeof(Sc_ICMOSortBillHisList), "生产排程历史查询");
            AddScreen(mnuAPSM, typeof(Sc_ICMOSortBillList_Pay), "生产计划排程查询(工资)");
            AddScreen(mnuAPSM, typeof(Sc_ICMOSortChangeBillList), "生产计划变更申请单列表");
            AddScreen(mnuAPSM, typeof(Sc_ICMOSortCloseBill), "");
            AddScreen(mnuAPSM, typeof(K3_ICMOSetWorkCenterList), "");
            AddScreen(mnuAPSM, typeof(Sc_PlanMaterReadyAnalyse), "物料齐套分析");
            AddScreen(mnuAPSM, typeof(KF_LackMaterialAnalyse), "车间缺料分析");
            AddScreen(mnuAPSM, typeof(Sc_ProcPlanSortBillReport), "生产计划单查询");
            AddScreen(mnuAPSM, typeof(Sc_SourceFreeReport), "空闲生产资源查询");
            AddScreen(mnuAPSM, typeof(Sc_WorkProcReport_New), "生产进度表");
            AddScreen(mnuAPSM, typeof(Sc_WorkValuePayMentMaterReport), "产值与工资对比分析表（产品）");
            AddScreen(mnuAPSM, typeof(Sc_WorkValuePayMentDeptReport), "产值与工资对比分析表（部门）");
            AddScreen(mnuAPSM, typeof(Kf_MateOutInReport_WW), "委外加工收发存汇总表");
            AddScreen(mnuAPSM, typeof(KF_StockMonthEndReport), "仓库期末库存情况表");
            AddScreen(mnuAPSM, typeof(Sc_PPBOMInStockList), "投料单查询");
            AddScreen(mnuAPSM, typeof(Sc_ICMOProcessPlanReport), "任务单工序进度查询");
            AddScreen(mnuAPSM, typeof(Sc_ICMOAutoSortBillQL), "缺料明细表");
            AddScreen(mnuWorkM, typeof(WorkM.Sc_MpsResultBill), "主生产计划订单列表");
            AddScreen(mnuWorkM, typeof(WorkM.Xs_SeOrderBillMulLevBOMQuery), "订单多级展开");
            AddScreen(mnuWorkM, typeof(WorkM.Xs_SendGoodsPlan), "销售发货计划");
            AddScreen(mnuWorkM, typeof(WorkM.Xs_SendGoodsPlanList), "发货计划列表");
            Application.Idle += Application_Idle;
            this.FormClosed += delegate { Application.Idle -= Application_Idle; };
        }

        // Mono enables the windows that ShowDialog disabled only when the dialog closes, not when it hides itself (as the
        // filter dialogs do, to be shown again): enable the top modal window that is shown, and the windows opened after
        // it; the windows under it stay disabled until it closes.
        private void Application_Idle(object sender, EventArgs e)
        {
            int iTop = 0;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Modal && Application.OpenForms[i].Visible)
                {
                    iTop = i;
                }
            }
            for (int i = iTop; i < Application.OpenForms.Count; i++)
            {
                Application.OpenForms[i].Enabled = true;
            }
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
