using System;
using System.Collections.Generic;
using System.Linq;
using PlanM;
using System.Windows.Forms;

namespace APSM
{
    public class Sc_ICMOSortBillFun
    {
        /// <summary>
        /// 计算界面上需要显示的日期
        /// </summary>
        /// <param name="grdMain"></param>
        /// <param name="FixCols"></param>
        /// <param name="iDates"></param>
        ///  //动态增加日期列
        public static void LoadDateCol(DataGridView grdMain, int FixCols,int iDates)
        {
            string strServerDate = Pub_Class.ClsPub.GetServerDate();
            string strBBDate;
            string strDate;
            strBBDate = Pub_Class.ClsPub.isDate(strServerDate).AddDays(iDates).ToShortDateString();
            strDate = strServerDate;

            //增加一列日期
            grdMain.ColumnCount = grdMain.ColumnCount + 1;
            strDate = Pub_Class.ClsPub.isDate(strServerDate).AddDays(0).ToShortDateString();
            grdMain.Columns[grdMain.ColumnCount - 1].Width = 40;
            grdMain.Columns[grdMain.ColumnCount - 1].HeaderText = Convert.ToDateTime(strDate).ToString("MM-dd");
            grdMain.Columns[grdMain.ColumnCount - 1].Tag = Convert.ToDateTime(strDate).ToString("yyyy-MM-dd");

            for (int i = 1; i < iDates; i++)
            {
                if (strDate.CompareTo(strBBDate) > 0)
                {
                    return;
                }

                //增加一列日期
                grdMain.ColumnCount = grdMain.ColumnCount + 1;
                grdMain.Columns[grdMain.ColumnCount - 1].Width = 40;
                strDate = Pub_Class.ClsPub.isDate(strServerDate).AddDays(i).ToShortDateString();
                grdMain.Columns[grdMain.ColumnCount - 1].HeaderText = Convert.ToDateTime(strDate).ToString("MM-dd");
                grdMain.Columns[grdMain.ColumnCount - 1].Tag = Convert.ToDateTime(strDate).ToString("yyyy-MM-dd");
            }
        }


        /// <summary>
        /// 计算界面上需要显示的日期[副表用]
        /// </summary>
        /// <param name="grdMain"></param>
        /// <param name="FixCols"></param>
        /// <param name="iDates"></param>
        ///  //动态增加日期列
        public static void LoadDateCol_Sec(DataGridView grdMain, int FixCols, int iDates)
        {
            string strServerDate = Pub_Class.ClsPub.GetServerDate();
            string strBBDate;
            string strDate;
            strBBDate = Pub_Class.ClsPub.isDate(strServerDate).AddDays(iDates).ToShortDateString();
            strDate = strServerDate;

            //增加一列日期
            grdMain.ColumnCount = grdMain.ColumnCount + 1;
            strDate = Pub_Class.ClsPub.isDate(strServerDate).AddDays(0).ToShortDateString();
            grdMain.Columns[grdMain.ColumnCount - 1].Width = 40;
            grdMain.Columns[grdMain.ColumnCount - 1].HeaderText = Convert.ToDateTime(strDate).ToString("MM-dd");
            grdMain.Columns[grdMain.ColumnCount - 1].Tag ="";

            for (int i = 1; i < iDates; i++)
            {
                if (strDate.CompareTo(strBBDate) > 0)
                {
                    return;
                }

                //增加一列日期
                grdMain.ColumnCount = grdMain.ColumnCount + 1;
                grdMain.Columns[grdMain.ColumnCount - 1].Width = 40;
                strDate = Pub_Class.ClsPub.isDate(strServerDate).AddDays(i).ToShortDateString();
                grdMain.Columns[grdMain.ColumnCount - 1].HeaderText = Convert.ToDateTime(strDate).ToString("MM-dd");
                grdMain.Columns[grdMain.ColumnCount - 1].Tag = "";
            }
        }


        public static bool AllowEdit(int FixCols, int sCol,string sAllowCol)
        {
          
                if (sCol < FixCols)
                {
                    if (!sAllowCol.Contains("," + sCol.ToString()+","))
                    {
                        return true;
                    }

                }
             
            return false;
        }

        public static double GetWorkNumber(string FDate, long SourceID,SQLHelper.ClsCN oCn)
        {
            double dPlanWork = 0d;
            System.Data.DataSet oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetSourceWorkTimes '" + (FDate ?? "").Replace("'", "''") + "'," + SourceID.ToString(), "Gy_PlanShifts");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                dPlanWork = 8;
            }
            else
            {
                dPlanWork = Pub_Class.ClsPub.isDoule(oDataSet.Tables[0].Rows[0]["工时"]);
            }
            return dPlanWork;
        }


        /// <summary>
        /// 填充表身
        /// </summary>
        /// <param name="grdMain"></param>
        /// <param name="oMain"></param>
        /// <param name="c"></param>
        /// <param name="i"></param>
        /// <param name="FixCols"></param>
        public static void SetSubGrid(DataGridView grdMain, DAL.ClsSc_WorkBillAutoSortBill oMain, ref int c, ref int i,int FixCols)
        {

            c = FixCols - 1;
            foreach (Model.ClsSc_WorkBillAutoSortBillSub oSun in oMain.DetailColl)
            {
                if (c > grdMain.ColumnCount - 1)
                    return;

                for (int j = c; j < grdMain.ColumnCount; j++)
                {
                    if (Pub_Class.ClsPub.isStrNull(grdMain.Columns[j].HeaderText) == oSun.HDate.ToShortDateString().Substring(5, 5))
                    { 
                        if (oSun.HQty != 0)
                        {
                            grdMain.Rows[i].Cells[j].Value = oSun.HQty.ToString();
                        }
                        else
                        {
                            grdMain.Rows[i].Cells[j].Value = "";
                        }
                        break;
                    }
                }
            }

        }


        /// <summary>
        /// 填充表身
        /// </summary>
        /// <param name="grdMain"></param>
        /// <param name="oMain"></param>
        /// <param name="c"></param>
        /// <param name="i"></param>
        /// <param name="FixCols"></param>
        public static void SetSubGrid_t(DataGridView grdMain, DAL.ClsSc_WorkBillAutoSortBill oMain, ref int c,ref int i, int FixCols)
        {

            c = FixCols - 1;
            i = 0;
            foreach (Model.ClsSc_WorkBillAutoSortBillSub oSun in oMain.DetailColl)
            {
                for (int iRow = 0; iRow < grdMain.Rows.Count; iRow++)
                {
                    if (Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[FixCols - 1].Value) == oSun.HInterID)
                    {
                         if (c > grdMain.ColumnCount - 1)
                            return;

                        for (int j = c; j < grdMain.ColumnCount; j++)
                        {
                            if (Pub_Class.ClsPub.isStrNull(grdMain.Columns[j].Tag) == oSun.HDate.ToShortDateString())
                            {
                                if (oSun.HQty != 0)
                                {
                                    grdMain.Rows[iRow].Cells[j].Value = oSun.HBTimes.ToShortTimeString() + "-" + oSun.HETimes.ToShortTimeString();
                                }
                                else
                                {
                                    grdMain.Rows[iRow].Cells[j].Value = "";
                                }
                                break;
                            }
                        }


                    }
                }
            }
        }


        /// <summary>
        /// 保存表身{得到具体生成计划单}
        /// </summary>
        /// <param name="grdMain"></param>
        /// <param name="FixCols"></param>
        /// <param name="oBill"></param>
        public static void SaveGridSub(DataGridView grdMain,DataGridView grdMain_t, int FixCols, DAL.ClsSc_WorkBillAutoSortBill oBill, DateTime sDate, double dWorkQty, ref int i,List<ClsGridValues> oClsGridValues)
        {
            if (i <0)
                return;

     
            for (int j = FixCols; j <=  grdMain.ColumnCount - 1; j++)
            {
                if (Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[j].Value) != 0)
                {
                    Model.ClsSc_WorkBillAutoSortBillSub oSub = new Model.ClsSc_WorkBillAutoSortBillSub();

                    oSub.HEntryID = j;
                    oSub.HMasterDate = sDate;
                    oSub.HDate = Pub_Class.ClsPub.isDate(grdMain.Columns[j].HeaderText);
                    oSub.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[j].Value);
                    oSub.HTimes = 0;
                    if (dWorkQty != 0)
                    {
                        oSub.HUseTimes =oSub.HQty/ dWorkQty;
                    }
                    else
                    {
                        oSub.HUseTimes = 0;
                    }
                    oSub.HStatusTag = 0;

                    foreach (ClsGridValues oclsGrid in oClsGridValues)
                    {
                        if (oclsGrid.iRow == i && oclsGrid.iCol == j)
                        {
                            oSub.HTimes = oclsGrid.HLeftTimes;
                            oSub.HBTimes = oclsGrid.HBeginTime;
                            oSub.HETimes = oclsGrid.HEndTime;
                            oSub.HChangeTimes = oclsGrid.HChangeTimes;
                            oSub.HInStockDays = oclsGrid.HInStockDays;
                        }
                        
                    }
                    
                    oSub.HRemark = "";
                    oBill.DetailColl.Add(oSub);
                }
            }


        }


        /// <summary>
        /// 保存表身{得到具体生成计划单}
        /// </summary>
        /// <param name="grdMain"></param>
        /// <param name="FixCols"></param>
        /// <param name="oBill"></param>
        public static void SaveGridSub(DataGridView grdMain, DataGridView grdMain_t, int FixCols, DAL.ClsSc_WorkBillMonthSortBill oBill, DateTime sDate, double dWorkQty, ref int i, List<ClsGridValues> oClsGridValues)
        {
            if (i < 0)
                return;


            for (int j = FixCols; j <= grdMain.ColumnCount - 1; j++)
            {
                if (Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[j].Value) != 0)
                {
                    Model.ClsSc_WorkBillMonthSortBillSub oSub = new Model.ClsSc_WorkBillMonthSortBillSub();

                    oSub.HEntryID = j;
                    oSub.HMasterDate = sDate;
                    oSub.HDate = Pub_Class.ClsPub.isDate(grdMain.Columns[j].HeaderText);
                    oSub.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[j].Value);
                    oSub.HTimes = 0;
                    if (dWorkQty != 0)
                    {
                        oSub.HUseTimes = oSub.HQty / dWorkQty;
                    }
                    else
                    {
                        oSub.HUseTimes = 0;
                    }
                    oSub.HStatusTag = 0;

                    foreach (ClsGridValues oclsGrid in oClsGridValues)
                    {
                        if (oclsGrid.iRow == i && oclsGrid.iCol == j)
                        {
                            oSub.HTimes = oclsGrid.HLeftTimes;
                            oSub.HBTimes = oclsGrid.HBeginTime;
                            oSub.HETimes = oclsGrid.HEndTime;
                        }

                    }

                    oSub.HRemark = "";
                    oBill.DetailColl.Add(oSub);
                }
            }


        }

        
        /// <summary>
        /// 根据物料ID设置产能
        /// </summary>
        /// <param name="grdMain"></param>
        /// <param name="HMaterIDCol"></param>
        /// <param name="HSourceIDCol"></param>
        /// <param name="HWorkQtyCol"></param>
        /// <param name="i"></param>
        /// <param name="oMain"></param>
        public static void SetSourceWorkQty(DataGridView grdMain, int HMaterIDCol, int HSourceIDCol,long HProcID, int HWorkQtyCol, int iRow, DAL.ClsSc_WorkBillAutoSortBill oMain)
        {
    
            float dWorkQty = 0;
          
            dWorkQty = oMain.GetSourceWorkQty(Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value), HProcID, Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceIDCol].Value ), true);
           
            grdMain.Rows[iRow].Cells[HWorkQtyCol].Value = dWorkQty.ToString();
         
            return;
        }

        /// <summary>
        /// 根据物料ID设置产能
        /// </summary>
        /// <param name="grdMain"></param>
        /// <param name="HMaterIDCol"></param>
        /// <param name="HSourceIDCol"></param>
        /// <param name="HWorkQtyCol"></param>
        /// <param name="i"></param>
        /// <param name="oMain"></param>
        public static void SetLineSourceWorkQty(DataGridView grdMain, int HMaterIDCol, int HSourceIDCol, long HProcID, int HWorkQtyCol, int iRow, DAL.ClsSc_WorkBillAutoSortBill oMain)
        {
            float dWorkQty = 0;

            dWorkQty = oMain.GetLineSourceWorkQty(Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value), HProcID, Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceIDCol].Value), true);

            grdMain.Rows[iRow].Cells[HWorkQtyCol].Value = dWorkQty.ToString();

            return;
        }

        public static void SetSourceRelationQty(DataGridView grdMain,  int iRow,int HICMOInterIDCol, int HSourceIDCol, int HRelationQtyCol,int HSplitRelationQtyCol, DAL.ClsSc_WorkBillAutoSortBill oMain)
        {

            float dWorkQty = 0;
            float iSplitingQty = 0;
            oMain.GetSourceRelationQty(Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HICMOInterIDCol].Value), Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceIDCol].Value),ref dWorkQty,ref iSplitingQty);

            grdMain.Rows[iRow].Cells[HRelationQtyCol].Value = dWorkQty.ToString();
  
            return;
        }


      

        /// <summary>
        /// 根据物料ID获取生产资源
        /// </summary>
        /// <param name="oCn"></param>
        /// <param name="grd"></param>
        /// <param name="sMaterID"></param>
        public static void GetSourceByMater(SQLHelper.ClsCN oCn,DataGridView grd, long sMaterID)
        {


            string strSql = "select 默认标记=case HStandard when 1 then 'Y' else '' end,生产资源代码=Hnumber,生产资源=Hname,类型=HType," +
                         "[产能(小时)]=HWorkQty,备注=HRemark from h_v_Sc_GetSource2 where Hmaterid=" + sMaterID.ToString();

            System.Data.DataSet oDataSet = oCn.RunProcReturn(strSql, "h_v_Sc_GetSource2");

            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                grd.DataSource = null;
            }
            else
            {
                grd.DataSource = oDataSet.Tables[0].DefaultView;
            }

           
        }



        /// <summary>
        /// 根据生产订单ID获取生产订单的信息
        /// </summary>
        /// <param name="oCn"></param>
        /// <param name="grd"></param>
        /// <param name="sHInterID"></param>
        public static void GetICMOInfoByID(SQLHelper.ClsCN oCn, DataGridView grd,long sHInterID)

        {
            string strSql = "select 状态,工作中心,销售订单号,业务员,任务单号,生产车间,产品代码,产品名称  "+
                            ",规格型号,计量单位,任务单数量,计划开工,计划完工,最迟开工日期,最迟完工日期  "+
                            "from h_v_Sc_ICMOBillInfo Where finterid="+sHInterID.ToString();

                System.Data.DataSet oDataSet = oCn.RunProcReturn(strSql, "h_v_Sc_ICMOBillInfo");

            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                grd.DataSource = null;
            }
            else
            {
                grd.DataSource = oDataSet.Tables[0].DefaultView;
            }
 
        }

        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetWorkSourceByICMO(SQLHelper.ClsCN oCn, long lMainID, DateTime EndDate,  float SProdTimes)
        {
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_ICMOGetWorkSource  " + lMainID.ToString() + ",'" + EndDate.ToShortDateString() + "'," + SProdTimes.ToString(), "h_p_Sc_ICMOGetWorkSource");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return oDataSet;
            }

        }


        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetWorkSourceByProc(SQLHelper.ClsCN oCn, long lMainID, DateTime EndDate, float SProdTimes,long lProcPlanInterID,long lProcPlanEntryID)
        {
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_ProcGetWorkSource  " + lMainID.ToString() + ",'" + EndDate.ToShortDateString() + "'," + SProdTimes.ToString()+","+lProcPlanInterID.ToString()+","+lProcPlanEntryID.ToString(), "h_p_Sc_ProcGetWorkSource");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return oDataSet;
            }

        }

        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static long GetWorkSourceByInfo(SQLHelper.ClsCN oCn, long lMainID, DateTime EndDate,  long lProcPlanInterID, long lProcPlanEntryID,ref string sSourceName,ref string sSourceNumber)
        {
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetWorkSourceBySameProd  " + lMainID.ToString() + ",'" + EndDate.ToShortDateString() + "'," + lProcPlanInterID.ToString() + "," + lProcPlanEntryID.ToString(), "h_p_Sc_GetWorkSourceByFree");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
               
            }
            else
            {
                sSourceName = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["资源名称"]));
                sSourceNumber = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["资源代码"]));
                return Pub_Class.ClsPub.isLong(oDataSet.Tables[0].Rows[0]["HItemID"]);
                
            }

            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetWorkSourceByFree  " + lMainID.ToString() + ",'" + EndDate.ToShortDateString() + "'," + lProcPlanInterID.ToString() + "," + lProcPlanEntryID.ToString(), "h_p_Sc_GetWorkSourceByFree");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            else
            {
                //资源名称	资源代码	HItemID

                sSourceName = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["资源名称"]));
                sSourceNumber = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["资源代码"]));
                return Pub_Class.ClsPub.isLong(oDataSet.Tables[0].Rows[0]["HItemID"]);

            }
        }

        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static long GetFixWorkSourceByInfo(SQLHelper.ClsCN oCn, long lMainID, DateTime EndDate,  long lProcPlanInterID, long lProcPlanEntryID, ref string sSourceName, ref string sSourceNumber)
        {
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetWorkSourceByFix  " + lProcPlanInterID.ToString() + "," + lProcPlanEntryID.ToString()+","+lMainID.ToString(), "h_p_Sc_GetWorkSourceByFix");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            else
            {
                //资源名称	资源代码	HItemID

                sSourceName = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["资源名称"]));
                sSourceNumber =  Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["资源代码"]));
                return Pub_Class.ClsPub.isLong(oDataSet.Tables[0].Rows[0]["HItemID"]);

            }
        }


        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static long GetFixWorkLineSourceByInfo(SQLHelper.ClsCN oCn, long lMainID, DateTime EndDate, long lProcPlanInterID, long lProcPlanEntryID, ref string sSourceName, ref string sSourceNumber)
        {
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetWorkLineSourceByFix  " + lProcPlanInterID.ToString() + "," + lProcPlanEntryID.ToString() + "," + lMainID.ToString(), "h_p_Sc_GetWorkSourceByFix");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return 0;
            }
            else
            {
                //资源名称	资源代码	HItemID

                sSourceName = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["资源名称"]));
                sSourceNumber = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["资源代码"]));
                return Pub_Class.ClsPub.isLong(oDataSet.Tables[0].Rows[0]["HItemID"]);

            }
        }


        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetWorkSourceByICMO(SQLHelper.ClsCN oCn, long lMainID, DateTime EndDate,long lSourceID, float SProdTimes)
        {
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_ICMOGetWorkSource2  " + lMainID.ToString() + ",'" + EndDate.ToShortDateString() + "'," + SProdTimes.ToString() + "," + lSourceID.ToString(), "h_p_Sc_ICMOGetWorkSource");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return oDataSet;
            }

        }


        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetWorkSourceTimeBySource(SQLHelper.ClsCN oCn,  long lSourceID)
        {
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_ICMOGetWorkSourceTime  " + lSourceID.ToString(), "h_p_Sc_ICMOGetWorkSourceTime");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return oDataSet;
            }

        }



        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetUseSourceTimeByBeginQty(SQLHelper.ClsCN oCn,  long lProcPlanInterID ,long lProcPlanEntryID)
        {
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetUseSourceTimeByBeginQty  " + lProcPlanInterID.ToString() +","+lProcPlanEntryID.ToString(), "h_p_Sc_GetUseSourceTimeByBeginQty");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return oDataSet;
            }

        }



        public static void GetMouldNumber(ref string sMouldPreNumber, ref string sMouldNumber, ref double sChangeTimes,long HMaterID,long HSourceID)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetMouldNumber  " + HMaterID.ToString()+","+HSourceID.ToString(), "h_p_Sc_GetMouldNumber");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                sMouldPreNumber = "";
                sMouldNumber = "";
                sChangeTimes = 0;
            }
            else
            {
                sMouldPreNumber = Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["HPreMouldNumber"]);
                sMouldNumber = Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["HMouldNumber"]);
                sChangeTimes = Pub_Class.ClsPub.isDoule(oDataSet.Tables[0].Rows[0]["HChangeTimes"]);
            }
        }


        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static System.Data.DataSet GetWorkSourceTimeBySource_Proc(SQLHelper.ClsCN oCn, long lSourceID,long lProcPlanInterID,long lProcPlanEntryID)
        {
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_ICMOGetWorkSourceTime_Proc  " + lSourceID.ToString()+","+lProcPlanInterID.ToString()+","+lProcPlanEntryID.ToString(), "h_p_Sc_ICMOGetWorkSourceTime_Proc");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return oDataSet;
            }

        }

        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static System.DateTime Sc_GetBeginWorkTimeBySource_Proc(SQLHelper.ClsCN oCn,  long lSourceID, long lProcPlanInterID, long lProcPlanEntryID)
        {
            System.DateTime sMaxDate;
            System.Data.DataSet oDataSet;
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetSourceFreeBTime  " + lSourceID.ToString(), "h_p_Sc_GetSourceFreeBTime");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return Convert.ToDateTime("1900-01-01");
            }
            else
            {
                sMaxDate = Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[0][0]);


                 oDataSet = oCn.RunProcReturn("exec h_p_K3_Sc_GetPreICMOEndTime  " + lProcPlanInterID.ToString()+","+lProcPlanEntryID.ToString(), "h_p_Sc_GetSourceFreeBTime");

                 System.DateTime sMaxDate_ICMO;
                 if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
                 {
                     sMaxDate_ICMO = Convert.ToDateTime("2000-01-01");
                 }
                 else
                 {
                     //得到生产订单的最晚时间

                     sMaxDate_ICMO = Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[0][0]);
                 }

                 oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetPreProcEndTime  " + lSourceID.ToString()+","+lProcPlanInterID.ToString()+","+lProcPlanEntryID.ToString(), "h_p_Sc_GetPreProcEndTime");
                 System.DateTime sPreProcTime;

                if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
                 {
                     sPreProcTime = sMaxDate;
                     return sMaxDate;
                 }
                 else
                 {
                     sPreProcTime = Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[0][0]);

                     if (sPreProcTime > sMaxDate)
                     {
                         if (sMaxDate_ICMO > sPreProcTime)
                         {
                             return sMaxDate_ICMO;
                         }
                         else
                         {
                             return sPreProcTime;
                         }
                     }
                     else
                     {
                         if (sMaxDate_ICMO > sMaxDate)
                         {
                             return sMaxDate_ICMO;
                         }
                         else
                         {
                             return sMaxDate;
                         }
                     }
                 }
               
             
            }
        }

        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static System.DateTime Sc_GetBeginWorkTimeByLineSource_Proc(SQLHelper.ClsCN oCn, long lSourceID, long lProcPlanInterID, long lProcPlanEntryID)
        {
            System.DateTime sMaxDate;
            System.Data.DataSet oDataSet;
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetLineSourceFreeBTime  " + lSourceID.ToString(), "h_p_Sc_GetSourceFreeBTime");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return Convert.ToDateTime("1900-01-01");
            }
            else
            {
                sMaxDate = Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[0][0]);

                oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetLinePreProcEndTime  " + lSourceID.ToString() + "," + lProcPlanInterID.ToString() + "," + lProcPlanEntryID.ToString(), "h_p_Sc_GetPreProcEndTime");
                System.DateTime sPreProcTime;

                if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
                {
                    sPreProcTime = sMaxDate;
                    return sMaxDate;
                }
                else
                {
                    sPreProcTime = Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[0][0]);

                    if (sPreProcTime > sMaxDate)
                    {
                        return sPreProcTime;
                    }
                   
                    else
                    {
                        return sMaxDate;
                    }
                }

            }
        }



        /// <summary>
        /// 根据生产订单ID获取生产流程机器信息
        /// </summary>
        /// <param name="lMainID"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static System.DateTime Sc_GetBeginWorkTimeByMater(SQLHelper.ClsCN oCn, long lMaterID, long lProcPlanInterID, long lProcPlanEntryID)
        {
            System.DateTime sMaxDate;
            System.Data.DataSet oDataSet;
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetSourceFreeBTimeByMater  " + lMaterID.ToString()+","+lProcPlanInterID.ToString()+","+lProcPlanEntryID.ToString(), "h_p_Sc_GetSourceFreeBTimeByMater");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return Convert.ToDateTime("2020-01-01");
            }
            else
            {
                sMaxDate = Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[0][0]);
                return sMaxDate;
            }
        }


        /// <summary>
        /// 根据物料ID获取工序路线信息
        /// </summary>
        /// <param name="oCn"></param>
        /// <param name="grd"></param>
        /// <param name="sMaterID"></param>
        public static void GetProcFlowInfoByMaterID(SQLHelper.ClsCN oCn, DataGridView grdProcFlow, long lMaterID)

        {
            string strSql ="exec h_p_Sc_GetProcFlowInfoByMater  " +lMaterID.ToString();
            System.Data.DataSet oDataSet = oCn.RunProcReturn(strSql, "h_p_Sc_GetProcFlowInfoByMater");

            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                grdProcFlow.DataSource = null;
            }
            else
            {
                grdProcFlow.DataSource = oDataSet.Tables[0].DefaultView;
            }

        }

        /// <summary>
        /// 月冲的填充表身
        /// </summary>
        /// <param name="grdMain"></param>
        /// <param name="c"></param>
        /// <param name="dWorkQty"></param>
        /// <param name="iRow"></param>
        public static void SetMonthInfoToGrid(DataGridView grd,  int iRow, ref float sLeftQty, float sWorkQty,int FixCols)
        {
            for (int j = FixCols; j < grd.ColumnCount; j++)  //月冲不需遵循团休
            {
                if (sLeftQty > 0)  //还有未排产的数量
                {

                    if (Pub_Class.ClsPub.isSingle(grd.Columns[j].Tag) > 0)  //如果此订单的需求量在此天还有剩余
                    {
                        if (Pub_Class.ClsPub.isSingle(grd.Columns[j].Tag) > sLeftQty)//如果超出剩余订单量       
                        {
                            grd.Columns[j].Tag = Pub_Class.ClsPub.isSingle(grd.Columns[j].Tag) - sLeftQty;
                            grd.Rows[iRow].Cells[j].Value = sLeftQty.ToString();       //大余量可排产，直接填写
                            sLeftQty = 0;
                            return;
                        }
                        else
                        {
                            sLeftQty = sLeftQty - Pub_Class.ClsPub.isSingle(grd.Columns[j].Tag);
                            grd.Rows[iRow].Cells[j].Value = Pub_Class.ClsPub.isSingle(grd.Columns[j].Tag);       //小于剩余量可排产，全部填写
                            grd.Columns[j].Tag = "0";
                        }
                    }
                }
                else
                {
                    return;
                }
            }


        }


        /// <summary>
        /// （副表)根据下一步的情况管理未大于的上一步的数量 
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="ds"></param>
        /// <param name="dsPre"></param> 仅指单张生产订单传递进来
        /// <param name="iRow"></param>
        /// <param name="sLeftQty"></param>
        public static void SetInfoToGrid(DataGridView grd, System.Data.DataSet ds, System.Data.DataSet dsPre, int iRow, ref float sLeftQty, float sWorkQty, bool bAddFlag,List<ClsGridValues> oClsGridValues)
        {
            bool bUseFlag = false;        //是否可用标记
            ClsGridValues oGridValues ;
            if (bAddFlag)   //追加不受排产量限制
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    for (int j = 8; j < grd.ColumnCount; j++)
                    {
                        if (sLeftQty > 0)
                        {
                            if (Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[i]["日期"]) == Pub_Class.ClsPub.isDate(grd.Columns[j].Tag))
                            {
                                bUseFlag = false;
                                if (dsPre != null && dsPre.Tables[0].Rows.Count > 0)
                                {
                                    for (int x = 0; x < dsPre.Tables[0].Rows.Count; x++)
                                    {                                        //如果可排产日期大于最大
                                        if (Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[i]["日期"]) < Pub_Class.ClsPub.isDate(dsPre.Tables[0].Rows[x]["日期"]))
                                        {
                                            bUseFlag = true;
                                        }
                                    }
                                }
                              
                                  if (bUseFlag == false)
                                  {
                                      if (dsPre != null && Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[i]["日期"]) == Pub_Class.ClsPub.isDate(dsPre.Tables[0].Rows[0]["日期"]))  //当工序时同一天特殊处理
                                      {
                                          if (Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]) > Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"]))
                                          {
                                              if (sLeftQty > Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"])))  //剩余量足够
                                              {
                                                  grd.Rows[iRow].Cells[j].Value = Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"]));
                                                  sLeftQty = sLeftQty - Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"]));//月冲不给剩余
                                                  oGridValues = new ClsGridValues();
                                                  
                                                  oGridValues.iRow = iRow;
                                                  oGridValues.iCol = j;
                                                  oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"]);
                                                  oClsGridValues.Add(oGridValues);
                                              }
                                              else
                                              {
                                                  grd.Rows[iRow].Cells[j].Value = sLeftQty;       //大余量可排产，直接填写

                                                  sLeftQty = 0;
                                                  oGridValues = new ClsGridValues();
                                                  oGridValues.iRow = iRow;
                                                  oGridValues.iCol = j;
                                                  oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"]);
                                                  oClsGridValues.Add(oGridValues);
                                              }
                                          }
                                          else
                                          {
                                              if (sLeftQty > sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]))  //剩余量足够
                                              {
                                                  grd.Rows[iRow].Cells[j].Value = Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]));
                                                  sLeftQty = sLeftQty - Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]));//月冲不给剩余
                                                  sLeftQty = 0;
                                                  oGridValues = new ClsGridValues();
                                                  oGridValues.iRow = iRow;
                                                  oGridValues.iCol = j;
                                                  oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]);
                                                  oClsGridValues.Add(oGridValues);
                                              }
                                              else
                                              {
                                                  grd.Rows[iRow].Cells[j].Value = sLeftQty;       //大余量可排产，直接填写
                                                  sLeftQty = 0;
                                                  oGridValues = new ClsGridValues();
                                                  oGridValues.iRow = iRow;
                                                  oGridValues.iCol = j;
                                                  oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]);
                                                  oClsGridValues.Add(oGridValues);
                                              }
                                          }

                                      }
                                      else
                                      {
                                          if (sLeftQty > sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]))  //剩余量足够
                                          {
                                              grd.Rows[iRow].Cells[j].Value = Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]));
                                              sLeftQty = sLeftQty - Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]));//月冲不给剩余
                                              oGridValues = new ClsGridValues();
                                              oGridValues.iRow = iRow;
                                              oGridValues.iCol = j;
                                              oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]);
                                              oClsGridValues.Add(oGridValues);
                                          }
                                          else
                                          {
                                              grd.Rows[iRow].Cells[j].Value = sLeftQty;       //大余量可排产，直接填写
                                              sLeftQty = 0;
                                              oGridValues = new ClsGridValues();
                                              oGridValues.iRow = iRow;
                                              oGridValues.iCol = j;
                                              oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]);
                                              oClsGridValues.Add(oGridValues);
                                          }
                                      }
                                  }
                                }
                            }
                        }
                    }
                
            }
            else
            {

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    for (int j = 8; j < grd.ColumnCount; j++)
                    {
                        if (sLeftQty > 0)
                        {
                            if (Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[i]["日期"]) == Pub_Class.ClsPub.isDate(grd.Columns[j].HeaderText))
                            {
                                bUseFlag = false;
                                if (dsPre != null && dsPre.Tables[0].Rows.Count > 0)
                                {
                                    for (int x = 0; x < dsPre.Tables[0].Rows.Count; x++)
                                    {                                        //如果可排产日期大于最大
                                        if (Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[i]["日期"]) < Pub_Class.ClsPub.isDate(dsPre.Tables[0].Rows[x]["日期"]))
                                        {
                                            bUseFlag = true;
                                        }
                                    }
                                }
                                
                                    if (bUseFlag == false)
                                    {
                                        if (dsPre != null && Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[i]["日期"]) == Pub_Class.ClsPub.isDate(dsPre.Tables[0].Rows[0]["日期"]))  //当工序时同一天特殊处理
                                        {
                                            if (Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["剩余工时"]) > Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"]))
                                            {
                                                if (sLeftQty > Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"])))  //剩余量足够
                                                {
                                                    grd.Rows[iRow].Cells[j].Value = Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"]));
                                                    sLeftQty = sLeftQty - Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"]));//月冲不给剩余
                                                    oGridValues = new ClsGridValues();
                                                    oGridValues.iRow = iRow;
                                                    oGridValues.iCol = j;
                                                    oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"]);
                                                    oClsGridValues.Add(oGridValues);
                                                }
                                                else
                                                {
                                                    grd.Rows[iRow].Cells[j].Value = sLeftQty;       //大余量可排产，直接填写

                                                    sLeftQty = 0;
                                                    oGridValues = new ClsGridValues();
                                                    oGridValues.iRow = iRow;
                                                    oGridValues.iCol = j;
                                                    oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"]);
                                                    oClsGridValues.Add(oGridValues);
                                                }
                                            }
                                            else
                                            {
                                                if (sLeftQty > sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["剩余工时"]))  //剩余量足够
                                                {
                                                    grd.Rows[iRow].Cells[j].Value = Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["剩余工时"]));
                                                    sLeftQty = sLeftQty - Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["剩余工时"]));//月冲不给剩余
                                                    sLeftQty = 0;
                                                    oGridValues = new ClsGridValues();
                                                    oGridValues.iRow = iRow;
                                                    oGridValues.iCol = j;
                                                    oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["剩余工时"]);
                                                    oClsGridValues.Add(oGridValues);
                                                }
                                                else
                                                {
                                                    grd.Rows[iRow].Cells[j].Value = sLeftQty;       //大余量可排产，直接填写
                                                    sLeftQty = 0;
                                                    oGridValues = new ClsGridValues();
                                                    oGridValues.iRow = iRow;
                                                    oGridValues.iCol = j;
                                                    oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["剩余工时"]);
                                                    oClsGridValues.Add(oGridValues);
                                                }
                                            }

                                        }
                                        else
                                        {
                                            if (sLeftQty > sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["剩余工时"]))  //剩余量足够
                                            {
                                                grd.Rows[iRow].Cells[j].Value = Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["剩余工时"]));
                                                sLeftQty = sLeftQty - Pub_Class.ClsPub.isLong(sWorkQty * Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["剩余工时"]));//月冲不给剩余
                                                oGridValues = new ClsGridValues();
                                                oGridValues.iRow = iRow;
                                                oGridValues.iCol = j;
                                                oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["剩余工时"]);
                                                oClsGridValues.Add(oGridValues);
                                            }
                                            else
                                            {
                                                grd.Rows[iRow].Cells[j].Value = sLeftQty;       //大余量可排产，直接填写
                                                sLeftQty = 0;
                                                oGridValues = new ClsGridValues();
                                                oGridValues.iRow = iRow;
                                                oGridValues.iCol = j;
                                                oGridValues.HLeftTimes = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["剩余工时"]);
                                                oClsGridValues.Add(oGridValues);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                
            }

        }


        /// <summary>
        /// 根据产量计算剩余量
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="dBeginTime"></param>
        /// <param name="iRow"></param>
        /// <param name="sLeftQty"></param>
        /// <param name="sWorkQty"></param>
        public static void SetInfoToGridForEndDate(SQLHelper.ClsCN oCn, DataGridView grd, int iRow,  ref float sLeftQty, float sWorkQty, DateTime dWorkBeginTime,long sSourceID, List<ClsGridValues> oClsGridValues,int FixCols)
        {

            DateTime dWorkEndTime = Convert.ToDateTime("2000-01-01");
            ClsGridValues oGridValues;
            System.Data.DataSet sDataSet;
            int iDays = 0;   //计算天数
            while (sLeftQty > 0)
            {  
                if (iDays > 100) //防止死循环
                {
                    return;
                }
                iDays++;
                if (dWorkEndTime < dWorkBeginTime)     //如果最晚结束时间小于最早开始时间
                    dWorkEndTime = dWorkBeginTime;      //转变为最早时间

                if (dWorkEndTime < DateTime.Today)     //如果小于当前时间
                    dWorkEndTime = DateTime.Today;      //转变为当前时间

                DateTime dTempEndTime = Convert.ToDateTime("2000-01-01");
                float fRelWorkQty = 0;
                if (GetEndTimeByShift(sSourceID, sLeftQty, sWorkQty, ref dWorkEndTime, ref dTempEndTime, ref fRelWorkQty)) //得到结束时间
                {
                    if (dTempEndTime < DateTime.Today)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                oGridValues = new ClsGridValues();
                oGridValues.iRow = iRow;
                oGridValues.iCol = 0;

                for (int i = FixCols; i < grd.ColumnCount; i++)
                {
                    if (Pub_Class.ClsPub.isStrNull(grd.Columns[i].Tag) == dWorkEndTime.ToShortDateString())
                    {
                        oGridValues.iCol = i;
                        grd.Rows[iRow].Cells[i].Value = fRelWorkQty;
                    }


                }
                oGridValues.HLeftTimes = 0;
                oGridValues.HBeginTime = dWorkEndTime;
                oGridValues.HEndTime = dTempEndTime;
                oClsGridValues.Add(oGridValues);
                sLeftQty = sLeftQty - fRelWorkQty;

                sDataSet = oCn.RunProcReturn("exec h_p_Sc_GetNextDayBeginTime  '" + dWorkEndTime.ToString() + "'," + sSourceID.ToString(), "h_p_Sc_GetNextDayBeginTime");

                if (sDataSet == null || sDataSet.Tables[0].Rows.Count == 0)
                {
                    return;      //结束时间没有找到就以当前排完为准
                }
                else
                {
                    dWorkEndTime = Convert.ToDateTime(Pub_Class.ClsPub.isDate(sDataSet.Tables[0].Rows[0]["HNextBeginTime"], -1));
                }

            }

           
        }


        /// <summary>
        /// 根据产量计算剩余量
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="dBeginTime"></param>
        /// <param name="iRow"></param>
        /// <param name="sLeftQty"></param>
        /// <param name="sWorkQty"></param>
        public static void SetInfoToGridForEndDate_Line(int iInStockDays,long iProcPlanInterID,long iProcPlanEntryID,SQLHelper.ClsCN oCn, DataGridView grd, int iRow, ref float sLeftQty, float sWorkQty, DateTime dWorkBeginTime, long sSourceID, List<ClsGridValues> oClsGridValues, int FixCols,double dChangeTimes)
        {

            DateTime dWorkEndTime = Convert.ToDateTime("2000-01-01");
            ClsGridValues oGridValues;
            float fLeftWork = 0;
            float dToDayWorkQty = 0;
            int iDays = 0;   //计算天数
            while (sLeftQty > 0)
            {
                if (iDays > 100) //防止死循环
                {
                    return;
                }
                iDays++;
                if (dWorkEndTime < dWorkBeginTime)     //如果最晚结束时间小于最早开始时间
                    dWorkEndTime = dWorkBeginTime;      //转变为最早时间

                if (dWorkEndTime < DateTime.Today)     //如果小于当前时间
                    dWorkEndTime = DateTime.Today;      //转变为当前时间

                DateTime dTempEndTime = Convert.ToDateTime("2000-01-01");
                float fRelWorkQty = 0;
                float iWorkedQty = 0;  //已经完工量

                //得到今日最大产量

                if (iProcPlanEntryID > 0)
                {
                    foreach (ClsGridValues oClsValues in oClsGridValues)
                    {
                        if (oClsValues.HBeginTime.AddDays(1) <= dWorkEndTime)
                        {
                            iWorkedQty = iWorkedQty + oClsValues.HQty;      //获取其它已经安排的数量
                        }
                    }


                    dToDayWorkQty = GetTodayWorkQty(iWorkedQty, dWorkEndTime, iProcPlanInterID, iProcPlanEntryID, ref Pub_Class.ClsPub.sExeReturnInfo);
                    if (dToDayWorkQty < 0) //数据异常
                    {
                        dToDayWorkQty = sLeftQty;
                    }
                    else
                    {
                        if (sLeftQty < dToDayWorkQty)  //不能超量生产
                        {
                            dToDayWorkQty = sLeftQty;
                        }
                    }
                }
                else
                {
                    dToDayWorkQty = sLeftQty;            //月冲时
                }

                double dNowChangeTimes = 0;

                if (GetEndTimeByShift_Line(sSourceID, ref dToDayWorkQty, ref fLeftWork, sWorkQty, ref dWorkEndTime, ref dTempEndTime, ref fRelWorkQty,ref dChangeTimes,ref dNowChangeTimes)) //得到结束时间
                {
                    if (fRelWorkQty <= 0)
                    {
                        dWorkEndTime = dWorkEndTime.AddDays(1);
                        continue;
                    }
                }
                else
                {
                    return;
                }

                oGridValues = new ClsGridValues();
                oGridValues.iRow = iRow;
                oGridValues.iCol = 0;

                for (int i = FixCols; i < grd.ColumnCount; i++)
                {
                    if (Pub_Class.ClsPub.isStrNull(grd.Columns[i].Tag) == dWorkEndTime.ToShortDateString())
                    {
                        oGridValues.iCol = i;
                        grd.Rows[iRow].Cells[i].Value = fRelWorkQty;
                    }


                }

                oGridValues.HQty = fRelWorkQty;
                oGridValues.HBeginTime = dWorkEndTime;
                oGridValues.HInStockDays = iInStockDays;
                oGridValues.HChangeTimes = dNowChangeTimes;

                oClsGridValues.Add(oGridValues);
                sLeftQty = sLeftQty - fRelWorkQty;
                dWorkEndTime = dWorkEndTime.AddDays(1);
          

            }


        }


        /// <summary>
        /// 根据产量计算剩余量
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="dBeginTime"></param>
        /// <param name="iRow"></param>
        /// <param name="sLeftQty"></param>
        /// <param name="sWorkQty"></param>
        public static bool GetEndTimeByShift(long lSourceID, float lLeftQty, float lWorkQty, ref DateTime dBTime, ref DateTime dEndTime,ref float sRelQty)
        {
            System.Data.DataSet oDataSet;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetProcPlanAutoEndTime_new '" + Pub_Class.ClsPub.isDate(dBTime, -1) + "'," + lLeftQty.ToString() + "," + lWorkQty.ToString() + "," + lSourceID.ToString(), "h_p_Sc_GetProcPlanAutoEndTime_new");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return false;
            }


            List<ClsShiftValues> oClsShiftValues = new List<ClsShiftValues>();
            List<ClsShiftValues> oClsShiftValues_t = new List<ClsShiftValues>();

            oClsShiftValues.Clear();
            for (int i = 0; i < oDataSet.Tables[0].Rows.Count; i++)
            {
                ClsShiftValues oClsShift = new ClsShiftValues();

                oClsShift.HAddTime = Pub_Class.ClsPub.isSingle(oDataSet.Tables[0].Rows[i]["加班时间"]);
                oClsShift.HBeginTime = Convert.ToDateTime(Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[i]["开始时间"], -1));
                oClsShift.HEndTime = Convert.ToDateTime(Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[i]["结束时间"], -1));
                oClsShift.HLeftTimes = Pub_Class.ClsPub.isSingle(oDataSet.Tables[0].Rows[i]["剩余工时"]);
                oClsShiftValues.Add(oClsShift);
            }
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetWorkStopBill '" + Pub_Class.ClsPub.isDate(dBTime, -1) + "'," + lSourceID.ToString(), "h_p_Sc_GetProcPlanAutoEndTime_new");
            //扣减停工时间
            if (oDataSet == null)
            {
                return false;
            }

            for (int i = 0; i < oDataSet.Tables[0].Rows.Count; i++)
            {
                oClsShiftValues_t.Clear();
                foreach (ClsShiftValues oClsShift in oClsShiftValues)
                {
                    ClsShiftValues oClsShift1 = new ClsShiftValues();
                    ClsShiftValues oClsShift2 = new ClsShiftValues();
                    if (!oClsShift.HRemoveFlag)
                    {
                        if ((Pub_Class.ClsPub.TwoDateCompare (oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HBeginTime"])  == 1 || Pub_Class.ClsPub.TwoDateCompare(oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HBeginTime"]) == 0) && (Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == -1 || Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == 0))
                        {
                            oClsShift.HRemoveFlag = true;
                        }
                        else if ((Pub_Class.ClsPub.TwoDateCompare(oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HBeginTime"]) == 1 || Pub_Class.ClsPub.TwoDateCompare(oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HBeginTime"]) == 0) && Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == 1 && Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HBeginTime"]) == 1)
                        {
                            oClsShift.HBeginTime = Convert.ToDateTime(Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[i]["HEndTime"]));
                            oClsShift1.HAddTime = oClsShift.HAddTime;
                            oClsShift1.HBeginTime = oClsShift.HBeginTime;
                            oClsShift1.HEndTime = oClsShift.HEndTime;
                            oClsShift1.HLeftTimes = oClsShift.HLeftTimes;
                            oClsShift1.HRemoveFlag = oClsShift.HRemoveFlag;

                            oClsShiftValues_t.Add(oClsShift1);
                        }
                        else if (Pub_Class.ClsPub.TwoDateCompare(oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HBeginTime"]) == -1 && (Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == -1 || Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == 0))
                        {
                            oClsShift.HEndTime = Convert.ToDateTime(Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[i]["HBeginTime"]));
                            oClsShift1.HAddTime = oClsShift.HAddTime;
                            oClsShift1.HBeginTime = oClsShift.HBeginTime;
                            oClsShift1.HEndTime = oClsShift.HEndTime;
                            oClsShift1.HLeftTimes = oClsShift.HLeftTimes;
                            oClsShift1.HRemoveFlag = oClsShift.HRemoveFlag;

                            oClsShiftValues_t.Add(oClsShift1);
                        }
                        else if (Pub_Class.ClsPub.TwoDateCompare(oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HBeginTime"]) == -1 && Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == 1)
                        {
                            oClsShift1.HAddTime = oClsShift.HAddTime;
                            oClsShift1.HBeginTime = oClsShift.HBeginTime;
                            oClsShift1.HEndTime = Convert.ToDateTime(Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[i]["HBeginTime"]));
                            oClsShift1.HLeftTimes = oClsShift.HLeftTimes;
                            oClsShift1.HRemoveFlag = oClsShift.HRemoveFlag;

                            oClsShiftValues_t.Add(oClsShift1);
                            oClsShift2.HAddTime = oClsShift.HAddTime;
                            oClsShift2.HBeginTime = Convert.ToDateTime(Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[i]["HEndTime"]));
                            oClsShift2.HEndTime = oClsShift.HEndTime;
                            oClsShift2.HLeftTimes = oClsShift.HLeftTimes;
                            oClsShift2.HRemoveFlag = oClsShift.HRemoveFlag;

                            oClsShiftValues_t.Add(oClsShift2);
                        }
                        else
                        {
                            oClsShift1.HAddTime = oClsShift.HAddTime;
                            oClsShift1.HBeginTime = oClsShift.HBeginTime;
                            oClsShift1.HEndTime = oClsShift.HEndTime;
                            oClsShift1.HLeftTimes = oClsShift.HLeftTimes;
                            oClsShift1.HRemoveFlag = oClsShift.HRemoveFlag;

                            oClsShiftValues_t.Add(oClsShift1);
                        }
                    }
                }
                //复制列表

                oClsShiftValues.Clear();
                foreach (ClsShiftValues oClsShift in oClsShiftValues_t)
                {
                    ClsShiftValues oClsShift3 = new ClsShiftValues();
                    oClsShift3.HAddTime = oClsShift.HAddTime;
                    oClsShift3.HBeginTime = oClsShift.HBeginTime;
                    oClsShift3.HEndTime = oClsShift.HEndTime;
                    oClsShift3.HLeftTimes = oClsShift.HLeftTimes;
                    oClsShift3.HRemoveFlag = oClsShift.HRemoveFlag;

                    oClsShiftValues.Add(oClsShift3);
                }

            }


            float iMinHour = 60;    //60分钟为标准
            float iUsedTime = 0;    //已用掉的时间
            float m_sPlanReportQty = lLeftQty;  //还剩下的任务单产量
            float m_sPlanReportTime = m_sPlanReportQty / lWorkQty * iMinHour;


            float iRelWorkTime = 0; //本次的工作时间
            int iFlag = 0;

            foreach (ClsShiftValues oClsShift in  oClsShiftValues)
            {
                
                if (m_sPlanReportTime > 0)
                {
                    if (oClsShift.HBeginTime < dBTime)
                    {
                        oClsShift.HBeginTime = dBTime;
                    }
                    else
                    {
                        if (iFlag == 0)
                        {
                            dBTime = oClsShift.HBeginTime;
                        }
                    }
                    iRelWorkTime = DateDiffMin(oClsShift.HBeginTime, oClsShift.HEndTime);

                    if (iRelWorkTime <= 0)
                        continue;

                    if (iRelWorkTime >= m_sPlanReportTime)
                    {
                        dEndTime = (oClsShift.HBeginTime.AddMinutes((double)m_sPlanReportTime));
                        iUsedTime = iUsedTime + m_sPlanReportQty;
                        sRelQty = iUsedTime;
                        break;
                    }
                    else
                    {
                        m_sPlanReportQty = m_sPlanReportQty - (iRelWorkTime / iMinHour *lWorkQty);
                        m_sPlanReportTime = m_sPlanReportTime - iRelWorkTime;
                        dEndTime = oClsShift.HEndTime;
                        iUsedTime = iUsedTime + (iRelWorkTime / iMinHour * lWorkQty);
                        sRelQty = iUsedTime;
                    }

                }

                iFlag++;
            }

            return true;
        }


        /// <summary>
        /// 根据产量计算剩余量
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="dBeginTime"></param>
        /// <param name="iRow"></param>
        /// <param name="sLeftQty"></param>
        /// <param name="sWorkQty"></param>
        public static bool GetEndTimeByShift_Line(long lSourceID, ref float lLeftQty, ref float  sLeftWorkTimes, float lWorkQty, ref DateTime dBTime, ref DateTime dEndTime,ref float sRelQty,ref double dChangeTimes,ref double dUseChangeTimes)
        {
            System.Data.DataSet oDataSet;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();

            List<ClsShiftValues> oClsShiftValues = new List<ClsShiftValues>();


            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetProcPlanAutoEndTime_Line '" + Pub_Class.ClsPub.isDate(dBTime, -1) + "'," + lLeftQty.ToString() + "," + lWorkQty.ToString() + "," + lSourceID.ToString(), "h_p_Sc_GetProcPlanAutoEndTime_Line");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return false;
            }

            oClsShiftValues.Clear();
            for (int i = 0; i < oDataSet.Tables[0].Rows.Count; i++)
            {
                ClsShiftValues oClsShift = new ClsShiftValues();

                oClsShift.HAddTime = 0;
                oClsShift.HBeginTime = Convert.ToDateTime(Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[i]["开始时间"], -1));
                oClsShift.HLeftTimes = Pub_Class.ClsPub.isSingle(oDataSet.Tables[0].Rows[i]["剩余工时"]);
                oClsShiftValues.Add(oClsShift);
            }


            double iMinHour = 60;    //60分钟为标准
            double iUsedTime = 0;    //已用掉的时间
            double m_sPlanReportQty = lLeftQty;  //还剩下的任务单产量
            double m_sPlanReportTime = m_sPlanReportQty / lWorkQty * iMinHour;


            double sCanUseTime = 0;
            foreach (ClsShiftValues oClsShift in oClsShiftValues)
            {
                if (dBTime == oClsShift.HBeginTime)
                {

                    if (m_sPlanReportTime > 0)
                    {

                        //1）首先计算当天可以使用的时间
                        sCanUseTime = oClsShift.HLeftTimes * iMinHour - dChangeTimes * iMinHour;

                        if (sCanUseTime <= 0)
                            continue;

                        if (sCanUseTime >= m_sPlanReportTime)   //如果可用时间大于排产数
                        {
                            iUsedTime = iUsedTime + m_sPlanReportQty;       //已经排产数
                            sRelQty = Pub_Class.ClsPub.isSingle(iUsedTime);

                            sLeftWorkTimes = Pub_Class.ClsPub.isSingle(sCanUseTime - m_sPlanReportTime);
                            //7）剩余换次时间计算
                            dUseChangeTimes = dChangeTimes;
                            dChangeTimes = 0;
                            break;
                        }
                        else
                        {
                            m_sPlanReportQty = m_sPlanReportQty - (sCanUseTime / iMinHour * lWorkQty);  //剩余排产数
                            m_sPlanReportTime = m_sPlanReportTime - sCanUseTime;       //剩余可用时间
                            sLeftWorkTimes = 0;
                            iUsedTime = iUsedTime + (sCanUseTime / iMinHour * lWorkQty); //已经排产数
                            sRelQty = Pub_Class.ClsPub.isSingle(iUsedTime);
                            //8）剩余换次时间归零
                            dUseChangeTimes = dChangeTimes;
                            dChangeTimes = 0;
                        }

                    }
                }
            }

            return true;
        }




        /// <summary>
        /// 求两个日期间的分钟数
        /// </summary>
        /// <param name="bDate"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        public static Int32 DateDiffMin(DateTime bDate, DateTime eDate)
        {

            TimeSpan ts = eDate.Subtract(bDate);

            return ts.Days * 480 + ts.Hours * 60 + ts.Minutes;

        }


        public static void ChangeGridItem(DataGridView grd,int j)
        {
            for (int i = 0; i < grd.ColumnCount; i++)
            {
                grd.Rows[grd.RowCount - 1].Cells[i].Value = grd.Rows[j].Cells[i].Value;
            }
            for (int i = 0; i < grd.ColumnCount; i++)
            {
                grd.Rows[j].Cells[i].Value = grd.Rows[j + 1].Cells[i].Value;
            }
            for (int i = 0; i < grd.ColumnCount; i++)
            {
                grd.Rows[j+1].Cells[i].Value = grd.Rows[grd.RowCount - 1].Cells[i].Value;
            }
        }


        public static void ChangeGridItemUp(DataGridView grd, int j)
        {
            for (int i = 0; i < grd.ColumnCount; i++)
            {
                grd.Rows[grd.RowCount - 1].Cells[i].Value = grd.Rows[j].Cells[i].Value;
            }
            for (int i = 0; i < grd.ColumnCount; i++)
            {
                grd.Rows[j].Cells[i].Value = grd.Rows[j - 1].Cells[i].Value;
            }
            for (int i = 0; i < grd.ColumnCount; i++)
            {
                grd.Rows[j - 1].Cells[i].Value = grd.Rows[grd.RowCount - 1].Cells[i].Value;
            }
        }

        #region  锁定自动排产单
        public static void LockICMOBill(bool b, long HICMOInterID, SQLHelper.ClsCN oCn)
        {
            string strSql;

            if (b)  //锁定
            {
                try
                {
                    strSql = "update Sc_WorkBillAutoSortBillMain set HLocked=1 " +
                         " where HICMOInterID=" + HICMOInterID.ToString();

                    ((Pub_Class.ClsSqlHelper)(oCn)).RunProc(strSql);
                }
                catch (Exception)
                {
                    
                }
            }
            else  //解锁
            {
                try
                {
                    strSql = "update Sc_WorkBillAutoSortBillMain set HLocked=0 " +
                        " where HICMOInterID=" + HICMOInterID.ToString() ;

                    ((Pub_Class.ClsSqlHelper)(oCn)).RunProc(strSql);
                }
                catch (Exception)
                {
                }

            }
            


        }

        #endregion

        /// <summary>
        /// 根据工序订单单位及产量计算每天的排产量
        /// </summary>
        /// <returns></returns>
        public static float GetTodayWorkQty(float sClsQty, DateTime sDate, long iSourceInterID, long iSourceEntryID,
             ref string sReturn)
        {
            try
            {
                System.Data.DataSet oDataSet;
                SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();

                oDataSet = oCn.RunProcReturn("exec  h_p_Sc_GetTodayWorkQty "+ iSourceInterID.ToString()+","+iSourceEntryID.ToString() +",'"+sDate.ToShortDateString()+"'," 
                    +sClsQty.ToString(), "h_p_Sc_GetTodayWorkQty");

                if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
                {
                    return  0;       //为0表示该工序由上道工序分解，不受产能限制
                }
                else
                {
                    return Pub_Class.ClsPub.isSingle(oDataSet.Tables[0].Rows[0][0]);                
                }

            }
            catch (Exception oExce)
            {
                sReturn = oExce.Message;
                return 0;
            }
        }

        /// <summary>
        /// 获取当前工序已经存在已排的数量
        /// </summary>
        /// <param name="iSourceInterID"></param>
        /// <param name="iSourceEntryID"></param>
        /// <param name="sReturn"></param>
        /// <returns></returns>
        public static double GetProcessRelationQty( long iSourceInterID, long iSourceEntryID,
             SQLHelper.ClsCN oCn,  ref string sReturn)
        {
            try
            {
                System.Data.DataSet oDataSet;

                oDataSet = oCn.RunProcReturn("exec  h_p_Sc_GetProcessReportQty " + iSourceInterID.ToString() + "," + iSourceEntryID.ToString() ,
                     "h_p_Sc_GetProcessReportQty");

                if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
                {
                    return 0;       //为0表示没有排产
                }
                else
                {
                    return Pub_Class.ClsPub.isDoule(oDataSet.Tables[0].Rows[0][0]);
                }

            }
            catch (Exception oExce)
            {
                sReturn = oExce.Message;
                return 0;
            }
        }


        /// <summary>
        /// 设置控件的属性
        /// </summary>
        /// <param name="oControl"></param>
        /// <param name="b"></param>
        public static void ForEachControl(Control oControl, bool b)
        {

           
            foreach (Control oChild in oControl.Controls)  //递归函数调用
            {
                if (oChild.HasChildren)
                {
                    ForEachControl(oChild, b);
                }
                else
                {
                    switch (oChild.GetType().Name)
                    {
                        case "AxVSFlexGrid":
                            return;
                      
                    }
                }
            }
                
        }

        public static bool SortData_Proc(DataGridView oGrd,int Col1)
        {
       
            oGrd.RowCount = oGrd.RowCount + 1;
            for (int i = 0; i < oGrd.RowCount - 2; i++)
            {
                for (int j = 0; j < oGrd.RowCount - i - 2; j++)
                {
                    if (Pub_Class.ClsPub.isDate(oGrd.Rows[j].Cells[Col1].Value) > Pub_Class.ClsPub.isDate(oGrd.Rows[j + 1].Cells[Col1].Value))
                    {
                        ChangeGridItem(oGrd, j);
                    }
                }
            }
            oGrd.RowCount = oGrd.RowCount - 1;
            return true;
        } 
     
        public static bool SortData_Proc(DataGridView oGrd, int Col1, int Col2)
        {

            string tDate = Pub_Class.ClsPub.isDate("1900-01-01").ToShortDateString();
            int Iic = 0;
            int Ini = 0;

            for (int i = 0; i <= oGrd.Rows.Count - 1; i++)
            {
                if (Ini == 0)         //得到日期一样的行的起始位置
                {
                    Ini = 1;
                    tDate = Pub_Class.ClsPub.isStrNull(oGrd.Rows[i].Cells[Col1].Value);
                }
                else
                {
                    if (tDate != Pub_Class.ClsPub.isStrNull(oGrd.Rows[i].Cells[Col1].Value))
                    {
                        tDate = Pub_Class.ClsPub.isStrNull(oGrd.Rows[i].Cells[Col1].Value);   //如果比起始位置的日期要大则排序   
                        oGrd.RowCount = oGrd.RowCount + 1;
                        for (int j = Iic; j < Ini; j++)
                        {
                            for (int k = Iic; k < Ini; k++)
                            {
                                if (Pub_Class.ClsPub.isDoule(oGrd.Rows[k].Cells[Col2].Value) >
                                     Pub_Class.ClsPub.isDoule(oGrd.Rows[k + 1].Cells[Col2].Value))
                                {
                                    ChangeGridItem(oGrd, k);
                                }
                            }
                        }
                        oGrd.RowCount = oGrd.RowCount - 1;
                        break;
                    }
                    else
                    {
                        Ini = i;       //日期还没有改变，还在同1天,和起始位置的日期还是一样的 
                        //如果是表完尾部不是同一天就排序
                        if (i == oGrd.Rows.Count - 1)
                        {
                            oGrd.RowCount = oGrd.RowCount + 1;
                            for (int j = Iic; j < Ini; j++)
                            {
                                for (int k = Iic; k < Ini; k++)
                                {
                                    if (Pub_Class.ClsPub.isDoule(oGrd.Rows[k].Cells[Col2].Value)  >
                                         Pub_Class.ClsPub.isDoule(oGrd.Rows[k + 1].Cells[Col2].Value) )
                                    {
                                         ChangeGridItem(oGrd, k);
                                    }
                                }
                            }
                            oGrd.RowCount = oGrd.RowCount - 1;
                        }
                    }
                }
            }

                return true;
        }
    }
}
