/*
 * Static helpers for a production scheduling screen. They lay out one column per day from the
 * server date, move per-day quantities between bill detail collections and grid cells, and call
 * stored procedures to find resources, daily work hours, earliest start times and shift windows.
 * The DataGridView half spreads a remaining quantity over days by walking shifts, with stop
 * periods cut out, at a given hourly rate. The flex grid half keeps per-grid state (lock flag,
 * hand-edited cells, a cleared-schedule backup) in the grid's Tag and packs each row's open
 * quantity into the days left on its resource. In both halves, columns below FixCols are fixed
 * fields and day columns start at FixCols.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlanM;
using System.Windows.Forms;

namespace APSM
{
    /// <summary>
    /// Has no static fields, only constants, so nothing is shared between calls except the grids
    /// and bill objects passed in. Per-grid state for the flex grid methods lives on the grid
    /// itself, through GetDays.
    /// </summary>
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
            // Every date in this method is counted from the server's date, not the client clock,
            // so all users get the same first day column.
            string strServerDate = Pub_Class.ClsPub.GetServerDate();
            string strBBDate;
            string strDate;
            // strBBDate is the server date plus iDates days and acts as the upper bound tested
            // inside the loop.
            strBBDate = Pub_Class.ClsPub.isDate(strServerDate).AddDays(iDates).ToShortDateString();
            strDate = strServerDate;

            //增加一列日期
            grdMain.ColumnCount = grdMain.ColumnCount + 1;
            // The day-0 column is added before the loop and does not depend on iDates, so at least
            // one day column is always added, even when iDates is 0 or negative.
            strDate = Pub_Class.ClsPub.isDate(strServerDate).AddDays(0).ToShortDateString();
            grdMain.Columns[grdMain.ColumnCount - 1].Width = 40;
            grdMain.Columns[grdMain.ColumnCount - 1].HeaderText = Convert.ToDateTime(strDate).ToString("MM-dd");
            // The header shows only MM-dd, while the Tag keeps the full yyyy-MM-dd text.
            // SaveGridSub reads that Tag back as the detail date, and SetSubGrid_t matches it as
            // text against HDate.ToShortDateString().
            grdMain.Columns[grdMain.ColumnCount - 1].Tag = Convert.ToDateTime(strDate).ToString("yyyy-MM-dd");

            // Adds days 1 to iDates-1. With the column added above, that makes iDates columns in
            // total: iDates = 7 gives columns for server day 0 through day 6.
            for (int i = 1; i < iDates; i++)
            {
                // strDate still holds the previous column's date at this point, so the test
                // compares the last added day with the bound before adding the next one.
                if (Pub_Class.ClsPub.isDate(strDate) > Pub_Class.ClsPub.isDate(strBBDate))
                {
                    return;
                }

                //增加一列日期
                grdMain.ColumnCount = grdMain.ColumnCount + 1;
                grdMain.Columns[grdMain.ColumnCount - 1].Width = 40;
                // Each date is rebuilt from the server date plus i, not stepped from the previous
                // column, so one bad parse cannot drift the later columns.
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
            // Same layout as LoadDateCol, for the secondary grid, and again counted from the
            // server date.
            string strServerDate = Pub_Class.ClsPub.GetServerDate();
            string strBBDate;
            string strDate;
            strBBDate = Pub_Class.ClsPub.isDate(strServerDate).AddDays(iDates).ToShortDateString();
            strDate = strServerDate;

            //增加一列日期
            grdMain.ColumnCount = grdMain.ColumnCount + 1;
            // As in LoadDateCol, the day-0 column is always added whatever iDates is.
            strDate = Pub_Class.ClsPub.isDate(strServerDate).AddDays(0).ToShortDateString();
            grdMain.Columns[grdMain.ColumnCount - 1].Width = 40;
            grdMain.Columns[grdMain.ColumnCount - 1].HeaderText = Convert.ToDateTime(strDate).ToString("MM-dd");
            // The Tag is left empty here. Code that takes the date from the Tag finds nothing in
            // these columns; SetSubGrid matches by HeaderText instead and can still fill them.
            grdMain.Columns[grdMain.ColumnCount - 1].Tag ="";

            // Gives iDates columns in total, counting the day-0 column added above.
            for (int i = 1; i < iDates; i++)
            {
                if (Pub_Class.ClsPub.isDate(strDate) > Pub_Class.ClsPub.isDate(strBBDate))
                {
                    return;
                }

                //增加一列日期
                grdMain.ColumnCount = grdMain.ColumnCount + 1;
                grdMain.Columns[grdMain.ColumnCount - 1].Width = 40;
                strDate = Pub_Class.ClsPub.isDate(strServerDate).AddDays(i).ToShortDateString();
                grdMain.Columns[grdMain.ColumnCount - 1].HeaderText = Convert.ToDateTime(strDate).ToString("MM-dd");
                // Every later day column also gets an empty Tag, so these columns carry their date
                // only in the MM-dd header.
                grdMain.Columns[grdMain.ColumnCount - 1].Tag = "";
            }
        }


        /// <summary>
        /// Returns true only for a fixed column (index below FixCols) whose number is not listed in
        /// sAllowCol. sAllowCol must be wrapped in commas: with ",2,5," and FixCols 8, sCol 3 gives
        /// true, sCol 5 gives false, and any sCol of 8 or more gives false.
        /// </summary>
        public static bool AllowEdit(int FixCols, int sCol,string sAllowCol)
        {
          
                if (sCol < FixCols)
                {
                    // The commas around sCol stop a partial match. Column 2 does not match inside
                    // ",12," because the test looks for ",2,".
                    if (!sAllowCol.Contains("," + sCol.ToString()+","))
                    {
                        return true;
                    }

                }
             
            return false;
        }

        /// <summary>
        /// Returns the work hours the procedure gives for one resource on one day. DateSetup uses
        /// it as a day's capacity and GetWorkTimeByID as the hours shown to the user.
        /// </summary>
        public static double GetWorkNumber(string FDate, long SourceID,SQLHelper.ClsCN oCn)
        {
            double dPlanWork = 0d;
            // FDate goes inside a quoted SQL literal, so any apostrophe in it is doubled. A null
            // FDate is sent as an empty string.
            System.Data.DataSet oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetSourceWorkTimes '" + (FDate ?? "").Replace("'", "''") + "'," + SourceID.ToString(), "Gy_PlanShifts");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                // When no calendar row comes back, the day is treated as an 8-hour day, so
                // resources without a set calendar still get capacity.
                dPlanWork = 8;
            }
            else
            {
                // Only the first row's 工时 column is used; any further rows returned are ignored.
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

            // The scan starts at the last fixed column, FixCols-1, not at the first day column. c
            // is set here but never moved forward, so each detail line scans again from the same
            // place.
            c = FixCols - 1;
            // Each detail line is placed independently. Lines whose date has no matching header
            // are dropped without notice.
            foreach (Model.ClsSc_WorkBillAutoSortBillSub oSun in oMain.DetailColl)
            {
                // Returns only when the start column is already past the end of the grid, which
                // happens when the grid has no day columns.
                if (c > grdMain.ColumnCount - 1)
                    return;

                for (int j = c; j < grdMain.ColumnCount; j++)
                {
                    // Compares the 5 characters starting at index 5 of the detail's short date
                    // string with the MM-dd header. A match therefore needs the short date pattern
                    // to put month and day there, in the same form as the header.
                    if (Pub_Class.ClsPub.isStrNull(grdMain.Columns[j].HeaderText) == oSun.HDate.ToShortDateString().Substring(5, 5))
                    { 
                        // A zero quantity is written as an empty cell, not "0", so blank and zero
                        // look the same to the user.
                        if (oSun.HQty != 0)
                        {
                            grdMain.Rows[i].Cells[j].Value = oSun.HQty.ToString();
                        }
                        else
                        {
                            grdMain.Rows[i].Cells[j].Value = "";
                        }
                        // Stops at the first matching column, so if two headers carry the same
                        // MM-dd, only the earlier one is filled.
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

            // c is reset to the last fixed column. i is reset to 0 for the caller but is not used
            // for placement; rows are found by id instead.
            c = FixCols - 1;
            i = 0;
            // For each detail line, every row holding its HInterID is updated. An id that appears
            // on several rows fills all of them.
            foreach (Model.ClsSc_WorkBillAutoSortBillSub oSun in oMain.DetailColl)
            {
                for (int iRow = 0; iRow < grdMain.Rows.Count; iRow++)
                {
                    // The last fixed column, FixCols-1, holds the row's bill id. This is the key
                    // that ties detail lines to rows.
                    if (Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[FixCols - 1].Value) == oSun.HInterID)
                    {
                         // Returns when there are no day columns past the fixed ones, which also
                         // ends the work for all remaining detail lines.
                         if (c > grdMain.ColumnCount - 1)
                            return;

                        for (int j = c; j < grdMain.ColumnCount; j++)
                        {
                            // Matches on the full date held in the column Tag, so this method
                            // needs columns from LoadDateCol; LoadDateCol_Sec leaves the Tag
                            // empty.
                            if (Pub_Class.ClsPub.isStrNull(grdMain.Columns[j].Tag) == oSun.HDate.ToShortDateString())
                            {
                                if (oSun.HQty != 0)
                                {
                                    // Shows the scheduled time window (begin-end, short time
                                    // format) in the cell, not the quantity. The quantity only
                                    // decides whether the cell is filled or blanked.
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
            // A negative row index means no row is selected, and nothing is added to the bill.
            if (i <0)
                return;

     
            // Walks every day column of row i. Each nonzero cell becomes one detail line, so empty
            // and zero days make no line.
            for (int j = FixCols; j <=  grdMain.ColumnCount - 1; j++)
            {
                if (Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[j].Value) != 0)
                {
                    Model.ClsSc_WorkBillAutoSortBillSub oSub = new Model.ClsSc_WorkBillAutoSortBillSub();

                    // The entry id is the grid column index, not a running count. It stays unique
                    // within one row's detail lines.
                    oSub.HEntryID = j;
                    oSub.HMasterDate = sDate;
                    // The detail date comes from the column Tag, so the grid must have been built
                    // by LoadDateCol; LoadDateCol_Sec columns carry no date here.
                    oSub.HDate = Pub_Class.ClsPub.isDate(grdMain.Columns[j].Tag);
                    oSub.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[j].Value);
                    oSub.HTimes = 0;
                    // Used hours are quantity divided by hourly output: 120 units at 40 per hour
                    // gives 3 hours. A zero rate stores 0 hours instead of dividing.
                    if (dWorkQty != 0)
                    {
                        oSub.HUseTimes =oSub.HQty/ dWorkQty;
                    }
                    else
                    {
                        oSub.HUseTimes = 0;
                    }
                    oSub.HStatusTag = 0;

                    // Copies shift details recorded while scheduling (remaining hours, begin/end
                    // times, changeover, stock days) for this exact cell. The loop does not stop
                    // at the first match, so the last matching record wins.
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
                    // Appends to the bill's existing DetailColl. Callers that save several rows
                    // call this once per row with the same bill.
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
            // Same save as the overload above, for the month bill type, and again does nothing
            // when i is negative.
            if (i < 0)
                return;


            for (int j = FixCols; j <= grdMain.ColumnCount - 1; j++)
            {
                if (Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[j].Value) != 0)
                {
                    Model.ClsSc_WorkBillMonthSortBillSub oSub = new Model.ClsSc_WorkBillMonthSortBillSub();

                    oSub.HEntryID = j;
                    oSub.HMasterDate = sDate;
                    // The date is taken from the column's offset from sDate, not from a Tag. With
                    // FixCols 8, column 10 becomes sDate plus 2 days, so sDate must be the date of
                    // the first day column.
                    oSub.HDate = sDate.AddDays(j - FixCols);
                    oSub.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[j].Value);
                    oSub.HTimes = 0;
                    if (dWorkQty != 0)
                    {
                        // Hours used are quantity divided by rate, with 0 when the rate is 0, as
                        // in the other overload.
                        oSub.HUseTimes = oSub.HQty / dWorkQty;
                    }
                    else
                    {
                        oSub.HUseTimes = 0;
                    }
                    oSub.HStatusTag = 0;

                    // Only remaining hours and begin/end times are copied from the scheduling
                    // records here. Changeover time and stock days are not carried onto month bill
                    // lines.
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
    
            // Looks up the hourly output of this row's material on this row's resource for process
            // HProcID, and writes it into the row's rate column as text.
            float dWorkQty = 0;
          
            // Material and resource ids are read from the row's own cells, so both columns must be
            // filled before this is called.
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
            // Same as SetSourceWorkQty but asks the bill object for the line-resource rate
            // (GetLineSourceWorkQty).
            float dWorkQty = 0;

            dWorkQty = oMain.GetLineSourceWorkQty(Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HMaterIDCol].Value), HProcID, Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceIDCol].Value), true);

            grdMain.Rows[iRow].Cells[HWorkQtyCol].Value = dWorkQty.ToString();

            return;
        }

        public static void SetSourceRelationQty(DataGridView grdMain,  int iRow,int HICMOInterIDCol, int HSourceIDCol, int HRelationQtyCol,int HSplitRelationQtyCol, DAL.ClsSc_WorkBillAutoSortBill oMain)
        {

            float dWorkQty = 0;
            float iSplitingQty = 0;
            // The bill object fills both quantities through ref parameters for this order and
            // resource. Both start at 0 in case nothing is found.
            oMain.GetSourceRelationQty(Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HICMOInterIDCol].Value), Pub_Class.ClsPub.isLong(grdMain.Rows[iRow].Cells[HSourceIDCol].Value),ref dWorkQty,ref iSplitingQty);

            // Only the first returned quantity is written to the grid, into the column named by
            // HRelationQtyCol.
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


            // Lists the resources set up for one material. The default flag becomes 'Y' when
            // HStandard is 1, and the column aliases become the grid captions.
            string strSql = "select 默认标记=case HStandard when 1 then 'Y' else '' end,生产资源代码=Hnumber,生产资源=Hname,类型=HType," +
                         "[产能(小时)]=HWorkQty,备注=HRemark from h_v_Sc_GetSource2 where Hmaterid=" + sMaterID.ToString();

            System.Data.DataSet oDataSet = oCn.RunProcReturn(strSql, "h_v_Sc_GetSource2");

            // When nothing is found the grid is unbound, not left showing a previous material's
            // resources.
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                grd.DataSource = null;
            }
            else
            {
                // Binds to the table's DefaultView, so the user can sort the result in the grid.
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
            // Reads one production order's header fields from a view keyed on finterid, for
            // display as a one-row grid.
            string strSql = "select 状态,工作中心,销售订单号,业务员,任务单号,生产车间,产品代码,产品名称  "+
                            ",规格型号,计量单位,任务单数量,计划开工,计划完工,最迟开工日期,最迟完工日期  "+
                            "from h_v_Sc_ICMOBillInfo Where finterid="+sHInterID.ToString();

                System.Data.DataSet oDataSet = oCn.RunProcReturn(strSql, "h_v_Sc_ICMOBillInfo");

            // No match unbinds the grid, so a stale order is never left on screen.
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
            // Sends order id, end date (as a quoted short date string) and production time to the
            // procedure. The new DataSet made above is replaced by the call's result.
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_ICMOGetWorkSource  " + lMainID.ToString() + ",'" + EndDate.ToShortDateString() + "'," + SProdTimes.ToString(), "h_p_Sc_ICMOGetWorkSource");
            // Returns null, not an empty set, when no rows come back, so callers only need to test
            // for null.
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
            // Same call shape as GetWorkSourceByICMO, with the process plan's bill and entry ids
            // added at the end. Null again means nothing found.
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
            // First choice: a resource already used for the same product. When it returns a row,
            // that resource's name, code and HItemID are used at once.
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetWorkSourceBySameProd  " + lMainID.ToString() + ",'" + EndDate.ToShortDateString() + "'," + lProcPlanInterID.ToString() + "," + lProcPlanEntryID.ToString(), "h_p_Sc_GetWorkSourceByFree");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
               
            }
            else
            {
                // The name and code go back through ref parameters. If neither query finds a row,
                // these stay as the caller passed them.
                sSourceName = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["资源名称"]));
                sSourceNumber = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["资源代码"]));
                return Pub_Class.ClsPub.isLong(oDataSet.Tables[0].Rows[0]["HItemID"]);
                
            }

            // Fallback when no same-product resource exists: ask for a free resource with the same
            // arguments.
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetWorkSourceByFree  " + lMainID.ToString() + ",'" + EndDate.ToShortDateString() + "'," + lProcPlanInterID.ToString() + "," + lProcPlanEntryID.ToString(), "h_p_Sc_GetWorkSourceByFree");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                // A return of 0 means no resource was found by either query.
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
            // Argument order differs from the other lookups: process plan bill id, entry id, then
            // order id. EndDate is accepted but not sent.
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetWorkSourceByFix  " + lProcPlanInterID.ToString() + "," + lProcPlanEntryID.ToString()+","+lMainID.ToString(), "h_p_Sc_GetWorkSourceByFix");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                // As in GetWorkSourceByInfo, 0 means no fixed resource and the ref strings are
                // left untouched.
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
            // Line-resource version of GetFixWorkSourceByInfo, with the same argument order and
            // the same 0-on-miss return.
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
            // Overload that also passes a specific resource id, appended after the production
            // time.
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
            // Fetches the working-time rows for one resource and returns null when there are none.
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
            // Looks up resource time use for one process plan entry, returning null when the
            // procedure returns no rows.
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



        /// <summary>
        /// Opens its own connection instead of taking one from the caller.
        /// </summary>
        public static void GetMouldNumber(ref string sMouldPreNumber, ref string sMouldNumber, ref double sChangeTimes,long HMaterID,long HSourceID)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            System.Data.DataSet oDataSet = new System.Data.DataSet();
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetMouldNumber  " + HMaterID.ToString()+","+HSourceID.ToString(), "h_p_Sc_GetMouldNumber");
            // Unlike the resource lookups above, a miss resets all three outputs to empty or 0, so
            // the caller never keeps values from an earlier material.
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
            // Process-plan version of GetWorkSourceTimeBySource, keyed by resource and the plan's
            // bill and entry ids.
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
            // Returns the latest of three times: when the resource becomes free, when the earlier
            // production order ends, and when the previous process ends on this resource.
            System.DateTime sMaxDate;
            System.Data.DataSet oDataSet;
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetSourceFreeBTime  " + lSourceID.ToString(), "h_p_Sc_GetSourceFreeBTime");
            // If the resource's free time cannot be found, a fixed early sentinel date is returned
            // and the other two queries are not run.
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return Convert.ToDateTime("1900-01-01");
            }
            else
            {
                sMaxDate = Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[0][0]);


                 oDataSet = oCn.RunProcReturn("exec h_p_K3_Sc_GetPreICMOEndTime  " + lProcPlanInterID.ToString()+","+lProcPlanEntryID.ToString(), "h_p_Sc_GetSourceFreeBTime");

                 System.DateTime sMaxDate_ICMO;
                 // A missing order end time is replaced by a fixed early date, so it loses every
                 // later comparison.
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

                // With no previous-process time, the resource free time is returned directly,
                // without comparing it to the order end time.
                if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
                 {
                     sPreProcTime = sMaxDate;
                     return sMaxDate;
                 }
                 else
                 {
                     sPreProcTime = Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[0][0]);

                     // Picks the maximum by pairs. Free at 08:00, previous process ending 09:00
                     // and order ending 10:00 returns 10:00; with the order ending 07:00 it
                     // returns 09:00.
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
            // Line-resource version. It takes the later of the resource free time and the previous
            // process end time, and leaves out the order end time.
            System.DateTime sMaxDate;
            System.Data.DataSet oDataSet;
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetLineSourceFreeBTime  " + lSourceID.ToString(), "h_p_Sc_GetSourceFreeBTime");
            // Returns the same early sentinel as the machine version when the line's free time is
            // missing.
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

                    // Later of the two: free at 08:00 with the previous process ending 11:00
                    // returns 11:00.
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
            // Finds the earliest free time over the resources that can make this material for the
            // given process plan entry.
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetSourceFreeBTimeByMater  " + lMaterID.ToString()+","+lProcPlanInterID.ToString()+","+lProcPlanEntryID.ToString(), "h_p_Sc_GetSourceFreeBTimeByMater");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                // A fixed sentinel date is returned when the procedure finds nothing; callers that
                // clamp to today's date move it forward.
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
            // Shows the process route of one material, unbinding the grid when none exists.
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
            // The column Tag holds the quantity still open on that day, not a date. The method
            // pours sLeftQty into the row from the first day column on, lowering each Tag as it
            // goes. With Tags 30 and 50 and sLeftQty 60, day one gets 30 (Tag becomes "0") and day
            // two gets 30 (Tag becomes 20).
            for (int j = FixCols; j < grd.ColumnCount; j++)  //月冲不需遵循团休
            {
                if (sLeftQty > 0)  //还有未排产的数量
                {

                    // Days whose open quantity is already 0 are skipped, so several rows filled
                    // one after another share the same daily amount.
                    if (Pub_Class.ClsPub.isSingle(grd.Columns[j].Tag) > 0)  //如果此订单的需求量在此天还有剩余
                    {
                        if (Pub_Class.ClsPub.isSingle(grd.Columns[j].Tag) > sLeftQty)//如果超出剩余订单量       
                        {
                            // The day has more than the row still needs. The rest is left in the
                            // Tag for later rows, and the method returns since nothing is left to
                            // place.
                            grd.Columns[j].Tag = Pub_Class.ClsPub.isSingle(grd.Columns[j].Tag) - sLeftQty;
                            grd.Rows[iRow].Cells[j].Value = sLeftQty.ToString();       //大余量可排产，直接填写
                            sLeftQty = 0;
                            return;
                        }
                        else
                        {
                            // The day is fully used. sLeftQty falls by the whole open amount and
                            // the Tag is zeroed, so this day gives nothing to later rows.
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
            // Places sLeftQty on days listed in ds, which gives each date's free hours, and only
            // on days not earlier than any date in dsPre, the previous step's schedule. Each
            // placed cell is recorded in oClsGridValues with the hours it uses; SaveGridSub later
            // copies them to the bill.
            bool bUseFlag = false;        //是否可用标记
            ClsGridValues oGridValues ;
            // The two branches match except for the hours column: adding (bAddFlag) reads 最大剩余工时,
            // normal scheduling reads 剩余工时.
            if (bAddFlag)   //追加不受排产量限制
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Day columns are assumed to start at column 8 here; FixCols is not passed to
                    // this method.
                    for (int j = 8; j < grd.ColumnCount; j++)
                    {
                        if (sLeftQty > 0)
                        {
                            // A ds row is used only in the column whose Tag holds the same date,
                            // so the grid must have columns from LoadDateCol.
                            if (Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[i]["日期"]) == Pub_Class.ClsPub.isDate(grd.Columns[j].Tag))
                            {
                                bUseFlag = false;
                                if (dsPre != null && dsPre.Tables[0].Rows.Count > 0)
                                {
                                    // bUseFlag turns true if any previous-step date is later than
                                    // this day. Such a day is skipped so this step never runs
                                    // ahead of the one before it.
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
                                      // When this day is the previous step's first day, capacity
                                      // is limited by that step's HUseTimes as long as the day has
                                      // more free hours than that.
                                      if (dsPre != null && Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[i]["日期"]) == Pub_Class.ClsPub.isDate(dsPre.Tables[0].Rows[0]["日期"]))  //当工序时同一天特殊处理
                                      {
                                          if (Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[i]["最大剩余工时"]) > Pub_Class.ClsPub.isSingle(dsPre.Tables[0].Rows[0]["HUseTimes"]))
                                          {
                                              // Quantity for the day is rate times hours, made
                                              // whole with isLong: 50 per hour for 3.5 hours gives
                                              // 175. If more than that remains, 175 is placed and
                                              // the rest carries on to later days.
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
                                                  // What remains fits in this day, so all of it is
                                                  // placed and sLeftQty becomes 0, which stops all
                                                  // further placement.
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
                                              // Ordinary case: the cap is rate times the day's
                                              // free hours. At 50 per hour with 6 hours, up to 300
                                              // is placed and 420 would leave 120 for the next
                                              // date.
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

                // Normal scheduling uses each day's remaining hours (剩余工时) instead of the maximum;
                // the rest of the logic matches the adding branch above.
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
                                        // Same rule as above: a day earlier than any date the
                                        // previous step uses is not available.
                                        if (Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[i]["日期"]) < Pub_Class.ClsPub.isDate(dsPre.Tables[0].Rows[x]["日期"]))
                                        {
                                            bUseFlag = true;
                                        }
                                    }
                                }
                                
                                    if (bUseFlag == false)
                                    {
                                        // Same-day case: the previous step's used hours, when
                                        // smaller than the day's remaining hours, limit how much
                                        // is placed.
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
                                                // The cap is rate times remaining hours, made whole
                                                // with isLong when more than that remains.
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
                                        else
                                        {
                                            // Days not shared with the previous step are limited
                                            // only by the day's remaining hours.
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

            // Schedules sLeftQty day by day from dWorkBeginTime. On each day it asks
            // GetEndTimeByShift how much fits in that day's shifts, writes that amount into the
            // matching day column, and records the time window. The next start time comes from
            // h_p_Sc_GetNextDayBeginTime.
            DateTime dWorkEndTime = Convert.ToDateTime("2000-01-01");
            ClsGridValues oGridValues;
            System.Data.DataSet sDataSet;
            int iDays = 0;   //计算天数
            // Ends when nothing is left, or earlier through one of the returns below. sLeftQty is
            // ref, so the caller sees what could not be placed.
            while (sLeftQty > 0)
            {  
                // iDays is tested before it is raised, so at most 101 days are tried before giving
                // up with quantity still open.
                if (iDays > 100) //防止死循环
                {
                    return;
                }
                iDays++;
                // On the first pass dWorkEndTime still holds its early starting value, so it
                // always takes dWorkBeginTime here.
                if (dWorkEndTime < dWorkBeginTime)     //如果最晚结束时间小于最早开始时间
                    dWorkEndTime = dWorkBeginTime;      //转变为最早时间

                // Scheduling never starts in the past: any earlier start is moved to today at
                // midnight.
                if (dWorkEndTime < DateTime.Today)     //如果小于当前时间
                    dWorkEndTime = DateTime.Today;      //转变为当前时间

                DateTime dTempEndTime = Convert.ToDateTime("2000-01-01");
                float fRelWorkQty = 0;
                // GetEndTimeByShift may move dWorkEndTime forward to the first shift's real start.
                // It sets dTempEndTime to where the work ends and fRelWorkQty to how much fits.
                if (GetEndTimeByShift(sSourceID, sLeftQty, sWorkQty, ref dWorkEndTime, ref dTempEndTime, ref fRelWorkQty)) //得到结束时间
                {
                    // If no shift time was found, dTempEndTime keeps its early value, falls before
                    // today, and ends the scheduling here.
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
                // iCol stays 0 when the day has no column in the grid. The time window is still
                // recorded, but no cell shows it.
                oGridValues.iCol = 0;

                for (int i = FixCols; i < grd.ColumnCount; i++)
                {
                    // Compares only the date part, because ToShortDateString drops the time of the
                    // shift start.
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
                // A day that fitted nothing leaves sLeftQty as it was. The loop goes on to the
                // next working day and the 101-day bound still applies.
                sLeftQty = sLeftQty - fRelWorkQty;

                // Asks for the next working start after this day on the same resource, using the
                // caller's connection.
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

            // Line-resource version of SetInfoToGridForEndDate. Each day's amount can be capped by
            // GetTodayWorkQty, changeover time is charged on the first day used, and it always
            // moves one calendar day at a time instead of asking for the next working day.
            DateTime dWorkEndTime = Convert.ToDateTime("2000-01-01");
            ClsGridValues oGridValues;
            float fLeftWork = 0;
            float dToDayWorkQty = 0;
            int iDays = 0;   //计算天数
            while (sLeftQty > 0)
            {
                // Same bound of 101 passes. Days that fit nothing still count toward it.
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
                    // Adds up the quantity of all recorded entries that started at least one day
                    // before the current day, for every row in the list, and passes it to
                    // GetTodayWorkQty as work already placed.
                    foreach (ClsGridValues oClsValues in oClsGridValues)
                    {
                        if (oClsValues.HBeginTime.AddDays(1) <= dWorkEndTime)
                        {
                            iWorkedQty = iWorkedQty + oClsValues.HQty;      //获取其它已经安排的数量
                        }
                    }


                    // Any error text from the query goes into the shared sExeReturnInfo, and a
                    // failed query returns 0.
                    dToDayWorkQty = GetTodayWorkQty(iWorkedQty, dWorkEndTime, iProcPlanInterID, iProcPlanEntryID, ref Pub_Class.ClsPub.sExeReturnInfo);
                    // A cap of 0 or less, whether from a failed query or from no limit, lets the
                    // whole remaining quantity be tried today.
                    if (dToDayWorkQty <= 0) //数据异常或不受产能限制
                    {
                        dToDayWorkQty = sLeftQty;
                    }
                    else
                    {
                        // The cap is never more than what remains: cap 500 with 320 left tries
                        // 320.
                        if (sLeftQty < dToDayWorkQty)  //不能超量生产
                        {
                            dToDayWorkQty = sLeftQty;
                        }
                    }
                }
                else
                {
                    // With no process plan entry (month scheduling), the whole remainder is tried
                    // each day.
                    dToDayWorkQty = sLeftQty;            //月冲时
                }

                double dNowChangeTimes = 0;

                // dChangeTimes is ref. Once a day uses changeover time it is set to 0, so only the
                // first producing day pays it, and dNowChangeTimes records how much that day used.
                if (GetEndTimeByShift_Line(sSourceID, ref dToDayWorkQty, ref fLeftWork, sWorkQty, ref dWorkEndTime, ref dTempEndTime, ref fRelWorkQty,ref dChangeTimes,ref dNowChangeTimes)) //得到结束时间
                {
                    // Nothing fitted today. The next calendar day is tried, and the changeover
                    // time is still owed if it was not used.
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
                    // Writes the amount in the day column whose Tag equals the day's short date.
                    // The record keeps iCol 0 when there is no such column.
                    if (Pub_Class.ClsPub.isStrNull(grd.Columns[i].Tag) == dWorkEndTime.ToShortDateString())
                    {
                        oGridValues.iCol = i;
                        grd.Rows[iRow].Cells[i].Value = fRelWorkQty;
                    }


                }

                // HQty is recorded here, unlike the machine version, because later passes add
                // these amounts up for the daily cap.
                oGridValues.HQty = fRelWorkQty;
                oGridValues.HBeginTime = dWorkEndTime;
                oGridValues.HInStockDays = iInStockDays;
                oGridValues.HChangeTimes = dNowChangeTimes;

                oClsGridValues.Add(oGridValues);
                sLeftQty = sLeftQty - fRelWorkQty;
                // Always moves a whole calendar day forward from the day just used.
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
            // Opens its own connection. Both queries below start from the same dBTime.
            System.Data.DataSet oDataSet;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // The procedure returns the shift windows from dBTime onward, each with overtime,
            // start, end and remaining hours, for the given quantity and rate.
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetProcPlanAutoEndTime_new '" + Pub_Class.ClsPub.isDate(dBTime, -1) + "'," + lLeftQty.ToString() + "," + lWorkQty.ToString() + "," + lSourceID.ToString(), "h_p_Sc_GetProcPlanAutoEndTime_new");
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
            {
                return false;
            }


            // oClsShiftValues holds the current windows. oClsShiftValues_t is scratch space used
            // while each stop period is cut out.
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
            // Stop periods for the resource from dBTime onward are cut out of the windows below. A
            // null result fails the whole call, but an empty table leaves the windows as loaded.
            oDataSet = oCn.RunProcReturn("exec h_p_Sc_GetWorkStopBill '" + Pub_Class.ClsPub.isDate(dBTime, -1) + "'," + lSourceID.ToString(), "h_p_Sc_GetProcPlanAutoEndTime_new");
            //扣减停工时间
            if (oDataSet == null)
            {
                return false;
            }

            // For each stop period, every window is rebuilt into oClsShiftValues_t, and then the
            // list is replaced by copies of the rebuilt windows.
            for (int i = 0; i < oDataSet.Tables[0].Rows.Count; i++)
            {
                oClsShiftValues_t.Clear();
                foreach (ClsShiftValues oClsShift in oClsShiftValues)
                {
                    ClsShiftValues oClsShift1 = new ClsShiftValues();
                    ClsShiftValues oClsShift2 = new ClsShiftValues();
                    if (!oClsShift.HRemoveFlag)
                    {
                        // A window lying wholly inside the stop is flagged and not copied, so it
                        // drops out of the list.
                        if ((Pub_Class.ClsPub.TwoDateCompare (oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HBeginTime"])  == 1 || Pub_Class.ClsPub.TwoDateCompare(oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HBeginTime"]) == 0) && (Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == -1 || Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == 0))
                        {
                            oClsShift.HRemoveFlag = true;
                        }
                        else if ((Pub_Class.ClsPub.TwoDateCompare(oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HBeginTime"]) == 1 || Pub_Class.ClsPub.TwoDateCompare(oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HBeginTime"]) == 0) && Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == 1 && Pub_Class.ClsPub.TwoDateCompare(oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == -1)
                        {
                            // A window that starts inside the stop and ends after it keeps only
                            // the part after the stop ends.
                            oClsShift.HBeginTime = Convert.ToDateTime(Pub_Class.ClsPub.isDate(oDataSet.Tables[0].Rows[i]["HEndTime"]));
                            oClsShift1.HAddTime = oClsShift.HAddTime;
                            oClsShift1.HBeginTime = oClsShift.HBeginTime;
                            oClsShift1.HEndTime = oClsShift.HEndTime;
                            oClsShift1.HLeftTimes = oClsShift.HLeftTimes;
                            oClsShift1.HRemoveFlag = oClsShift.HRemoveFlag;

                            oClsShiftValues_t.Add(oClsShift1);
                        }
                        else if (Pub_Class.ClsPub.TwoDateCompare(oClsShift.HBeginTime, oDataSet.Tables[0].Rows[i]["HBeginTime"]) == -1 && (Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == -1 || Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HEndTime"]) == 0) && Pub_Class.ClsPub.TwoDateCompare(oClsShift.HEndTime, oDataSet.Tables[0].Rows[i]["HBeginTime"]) == 1)
                        {
                            // A window that starts before the stop and ends inside it keeps only
                            // the part before the stop begins.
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
                            // A window that covers the whole stop is split in two. A 08:00-17:00
                            // shift with a 12:00-13:00 stop becomes 08:00-12:00 and 13:00-17:00.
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
                            // Windows that do not overlap the stop, including ones that only touch
                            // its edge, are copied unchanged.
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
                // Copies into fresh objects, so the next stop period works on a list that does not
                // share objects with the scratch list.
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
            // The time needed is quantity divided by hourly rate, in minutes: 300 units at 60 per
            // hour needs 300 minutes.
            float m_sPlanReportTime = m_sPlanReportQty / lWorkQty * iMinHour;


            float iRelWorkTime = 0; //本次的工作时间
            int iFlag = 0;

            // Uses windows in order until the needed minutes are used up. Windows before dBTime
            // are cut to start at dBTime.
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
                        // If the first window starts at or after dBTime, dBTime, which is the
                        // caller's variable, moves to that start. The caller then files the day
                        // under the real start.
                        if (iFlag == 0)
                        {
                            dBTime = oClsShift.HBeginTime;
                        }
                    }
                    // Minutes come from DateDiffMin, so windows that run past midnight count a
                    // whole day as 480 minutes.
                    iRelWorkTime = DateDiffMin(oClsShift.HBeginTime, oClsShift.HEndTime);

                    // Windows cut down to nothing, or lying wholly before dBTime, add no time and
                    // are skipped.
                    if (iRelWorkTime <= 0)
                        continue;

                    // This window holds the rest of the work. The end time is the window start
                    // plus the remaining minutes, and the full quantity counts as placed.
                    if (iRelWorkTime >= m_sPlanReportTime)
                    {
                        dEndTime = (oClsShift.HBeginTime.AddMinutes((double)m_sPlanReportTime));
                        iUsedTime = iUsedTime + m_sPlanReportQty;
                        sRelQty = iUsedTime;
                        break;
                    }
                    else
                    {
                        // The whole window is used. With windows 08:00-12:00 and 13:00-17:00 and
                        // 300 minutes needed at 60 per hour, the first gives 240 units and the
                        // second ends at 14:00 with 300 placed in total.
                        m_sPlanReportQty = m_sPlanReportQty - (iRelWorkTime / iMinHour *lWorkQty);
                        m_sPlanReportTime = m_sPlanReportTime - iRelWorkTime;
                        dEndTime = oClsShift.HEndTime;
                        iUsedTime = iUsedTime + (iRelWorkTime / iMinHour * lWorkQty);
                        sRelQty = iUsedTime;
                    }

                }

                iFlag++;
            }

            // Also returns true when no window had time. dEndTime and sRelQty then keep the values
            // the caller passed in.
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
            // Line version. It uses only the day row whose start equals dBTime exactly and takes
            // that day's remaining hours minus any changeover still owed. lLeftQty is ref but is
            // not changed.
            System.Data.DataSet oDataSet;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();

            List<ClsShiftValues> oClsShiftValues = new List<ClsShiftValues>();


            // Returns day rows for the line with a start time and remaining hours but no end time,
            // so dEndTime is never set here.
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
                // Needs an exact match with the caller's time. The caller moves by whole days from
                // midnight, so the rows must start at midnight to match.
                if (dBTime == oClsShift.HBeginTime)
                {

                    if (m_sPlanReportTime > 0)
                    {

                        //1）首先计算当天可以使用的时间
                        sCanUseTime = oClsShift.HLeftTimes * iMinHour - dChangeTimes * iMinHour;

                        // When the changeover uses up the whole day, the row is skipped and
                        // dChangeTimes stays owed for the next call.
                        if (sCanUseTime <= 0)
                            continue;

                        // Fits today: 300 units at 50 per hour need 360 of the 450 minutes, so all
                        // 300 are placed and 90 minutes are reported back in sLeftWorkTimes.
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
                            // Partial day: all usable minutes are spent. 450 minutes at 50 per
                            // hour places 375 units, and sRelQty reports that amount.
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

            // Returns true even when no row matched dBTime. sRelQty then stays at the caller's 0
            // and the caller moves to the next day.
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

            // A negative span, where eDate is before bDate, gives a negative count. The shift walk
            // above treats that like a window with no time.
            TimeSpan ts = eDate.Subtract(bDate);

            // Each whole day counts as 480 minutes, and hours and minutes as usual: 1 day, 2 hours
            // and 5 minutes gives 480 + 120 + 5 = 605.
            return ts.Days * 480 + ts.Hours * 60 + ts.Minutes;

        }


        /// <summary>
        /// Swaps rows j and j+1 cell by cell, using the grid's last row as scratch. Whatever was in
        /// the last row is overwritten, so callers add a spare row first.
        /// </summary>
        public static void ChangeGridItem(DataGridView grd,int j)
        {
            for (int i = 0; i < grd.ColumnCount; i++)
            {
                // Copies row j into the scratch row before row j is overwritten with row j+1.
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


        /// <summary>
        /// Same swap with the row above (j-1). j must be at least 1 and the last row must be free
        /// scratch space.
        /// </summary>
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
        /// <summary>
        /// Sets or clears HLocked on every auto-sort bill header for this production order.
        /// </summary>
        public static void LockICMOBill(bool b, long HICMOInterID, SQLHelper.ClsCN oCn)
        {
            string strSql;

            if (b)  //锁定
            {
                // The connection is cast to ClsSqlHelper to reach RunProc, so oCn must be that
                // type at run time.
                try
                {
                    // Any error, including a failed cast, is caught and ignored, so the caller
                    // gets no sign that locking failed.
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
            // Asks how much of this process plan entry may be made on sDate, given the amount
            // already placed (sClsQty). Opens its own connection.
            try
            {
                System.Data.DataSet oDataSet;
                SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();

                oDataSet = oCn.RunProcReturn("exec  h_p_Sc_GetTodayWorkQty "+ iSourceInterID.ToString()+","+iSourceEntryID.ToString() +",'"+sDate.ToShortDateString()+"'," 
                    +sClsQty.ToString(), "h_p_Sc_GetTodayWorkQty");

                if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
                {
                    // An empty result gives 0. SetInfoToGridForEndDate_Line treats 0 or less as no
                    // daily limit.
                    return  0;       //为0表示该工序由上道工序分解，不受产能限制
                }
                else
                {
                    return Pub_Class.ClsPub.isSingle(oDataSet.Tables[0].Rows[0][0]);                
                }

            }
            catch (Exception oExce)
            {
                // On error the message goes into sReturn and 0 is returned, which callers also
                // read as no limit.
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
            // Uses the caller's connection, unlike GetTodayWorkQty, and returns the amount already
            // reported for the process entry.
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
                // Errors give 0, the same value as nothing scheduled, with the message left in
                // sReturn.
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

           
            // Recurses into every control that has children and only checks the type name of leaf
            // controls.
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
                            // Leaving at a flex grid ends the loop at this level of the tree only.
                            // Outer levels go on with their next sibling.
                            return;
                      
                    }
                }
            }
                
        }

        public static bool SortData_Proc(DataGridView oGrd,int Col1)
        {
       
            // Adds a spare row as scratch for ChangeGridItem and removes it at the end, so the
            // data rows keep their number.
            oGrd.RowCount = oGrd.RowCount + 1;
            // Bubble sort, ascending by the date in Col1. The limits leave out the spare row: with
            // 3 data rows, RowCount is 4 and the first pass compares rows 0-1 and 1-2.
            for (int i = 0; i < oGrd.RowCount - 2; i++)
            {
                for (int j = 0; j < oGrd.RowCount - i - 2; j++)
                {
                    // Swaps only when strictly later, so rows with equal dates keep their relative
                    // order.
                    if (Pub_Class.ClsPub.isDate(oGrd.Rows[j].Cells[Col1].Value) > Pub_Class.ClsPub.isDate(oGrd.Rows[j + 1].Cells[Col1].Value))
                    {
                        ChangeGridItem(oGrd, j);
                    }
                }
            }
            // Removes the scratch row, which after the last swap holds a copy of a data row.
            oGrd.RowCount = oGrd.RowCount - 1;
            return true;
        } 
     
        /// <summary>
        /// Sorts each run of consecutive rows that share the same Col1 text by the number in Col2.
        /// Rows are not regrouped first, so the grid should already be ordered by Col1 (see the
        /// one-column overload).
        /// </summary>
        public static bool SortData_Proc(DataGridView oGrd, int Col1, int Col2)
        {

            string tDate = Pub_Class.ClsPub.isDate("1900-01-01").ToShortDateString();
            int Iic = 0;
            int Ini = 0;

            for (int i = 0; i <= oGrd.Rows.Count - 1; i++)
            {
                // Ini is 0 only for the first row, where the run's date is taken. After that it
                // holds the index of the last row seen in the current run.
                if (Ini == 0)         //得到日期一样的行的起始位置
                {
                    Ini = 1;
                    tDate = Pub_Class.ClsPub.isStrNull(oGrd.Rows[i].Cells[Col1].Value);
                }
                else
                {
                    // A new date ends the run that began at Iic and ran up to row i-1, which is
                    // sorted before the new run starts.
                    if (tDate != Pub_Class.ClsPub.isStrNull(oGrd.Rows[i].Cells[Col1].Value))
                    {
                        tDate = Pub_Class.ClsPub.isStrNull(oGrd.Rows[i].Cells[Col1].Value);   //如果比起始位置的日期要大则排序   
                        oGrd.RowCount = oGrd.RowCount + 1;
                        // Bubble passes over rows Iic to i-1. k+1 stays inside the run because k
                        // stops below i-1.
                        for (int j = Iic; j < i - 1; j++)
                        {
                            for (int k = Iic; k < i - 1; k++)
                            {
                                if (Pub_Class.ClsPub.isDoule(oGrd.Rows[k].Cells[Col2].Value) >
                                     Pub_Class.ClsPub.isDoule(oGrd.Rows[k + 1].Cells[Col2].Value))
                                {
                                    ChangeGridItem(oGrd, k);
                                }
                            }
                        }
                        oGrd.RowCount = oGrd.RowCount - 1;
                        // The next run starts at the row where the date changed.
                        Iic = i;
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

                // Always returns true; there is no failure path.
                return true;
        }

        #region VSFlexGrid 版本(生产计划排程 Sc_ICMOSortBill、车间缺料分析、生产计划单查询)
        //排程表格(AxVSFlexGrid): 固定列 0..FixCols-1, 从 FixCols 起每天一列; 表头两行, 第 0 行 MM-dd, 第 FixedRows-1 行(隐藏) yyyy-MM-dd

        private const int HLockColor = 0xE0E0E0;    //锁定的排程(灰)
        /// <summary>
        /// These are the colour values passed to set_Cell for background and text. 0 is used for
        /// plain, unbanded rows and unmarked cells.
        /// </summary>
        private const int HBandColor = 0xE6F5FA;    //资源分组底色
        private const int HHandColor = 0xFF0000;    //手工修改的数量(蓝)
        private const int HLateColor = 0x0000FF;    //超过计划完工日期(红)

        //表格的排程状态: 锁定、手工修改的单元格、清空前的排程(恢复用); 按行号记, 行数变了即作废
        private class FlexDays
        {
            /// <summary>
            /// -1 until a method that takes FixCols records it. PaintDays does nothing while it is
            /// unknown.
            /// </summary>
            public int FixCols = -1;
            /// <summary>
            /// Column compared between neighbouring rows to alternate the band colour. -1 turns
            /// banding off.
            /// </summary>
            public int SourceCol = -1;
            /// <summary>
            /// Row count at the time Hand and Backup were valid. Any change clears both, because
            /// their keys are row positions.
            /// </summary>
            public int Rows;
            public bool Locked;
            /// <summary>
            /// Makes sure the BeforeEdit handler is attached only once, however often locking is
            /// toggled.
            /// </summary>
            public bool Hooked;
            /// <summary>
            /// Hand-edited day cells, keyed by CellKey. SortData remaps them when rows move; any
            /// change in row count drops them.
            /// </summary>
            public HashSet<long> Hand = new HashSet<long>();
            /// <summary>
            /// Copy of the whole grid's text taken by ClearDateCol, indexed [row, column]. Only day
            /// columns are filled and restored.
            /// </summary>
            public string[,] Backup;
        }

        /// <summary>
        /// The state object is kept in the grid's Tag. Anything else the caller had put in Tag is
        /// replaced on first use.
        /// </summary>
        private static FlexDays GetDays(AxVSFlex7.AxVSFlexGrid grd)
        {
            FlexDays oDays = grd.Tag as FlexDays;
            if (oDays == null)
            {
                oDays = new FlexDays();
                oDays.Rows = grd.Rows;
                grd.Tag = oDays;
            }
            // Rows were added or removed, for example by HBData's RemoveItem, so hand marks and
            // the backup no longer point at the right rows and are dropped. Lock, FixCols and
            // SourceCol stay.
            if (oDays.Rows != grd.Rows)
            {
                oDays.Rows = grd.Rows;
                oDays.Hand.Clear();
                oDays.Backup = null;
            }
            return oDays;
        }

        private static long CellKey(int iRow, int iCol)
        {
            // Packs row and column into one number: row 3, column 12 gives 300012. Keys stay
            // distinct while column indexes are below 100000.
            return (long)iRow * 100000 + iCol;
        }

        private static string Txt(AxVSFlex7.AxVSFlexGrid grd, int iRow, int iCol)
        {
            // Trimmed text, so cells differing only by surrounding spaces compare equal in every
            // grouping and matching test.
            return Pub_Class.ClsPub.isStrNull(grd.get_TextMatrix(iRow, iCol)).Trim();
        }

        //日期列的日期
        private static DateTime DayOfCol(AxVSFlex7.AxVSFlexGrid grd, int iCol)
        {
            // The date sits in the hidden header row (FixedRows-1), written by the flex
            // LoadDateCol; the visible row shows only MM-dd.
            return Pub_Class.ClsPub.isDate(grd.get_TextMatrix(grd.FixedRows - 1, iCol)).Date;
        }

        //一行在某天用掉的工时 = 数量/单位产能(+ 该行第一天的准备时间)
        private static double RowHours(AxVSFlex7.AxVSFlexGrid grd, int iRow, int iCol, double dWorkQty, int HReadyTimesCol, int FixCols)
        {
            // Hours a row's quantity in column iCol uses on its resource. Setup time is added only
            // on the row's first nonzero day.
            double dQty = Pub_Class.ClsPub.isDoule(grd.get_TextMatrix(iRow, iCol));
            if (dQty == 0)
            {
                return 0;
            }
            // A rate of 0 or less counts as 0 hours, though setup time can still be added below.
            double dHours = dWorkQty > 0 ? dQty / dWorkQty : 0;
            if (HReadyTimesCol >= 0)
            {
                // Any nonzero day before iCol means the row already started, so only run time is
                // counted. Rate 50, quantity 200, setup 1.5: 5.5 hours on the first day, 4 on
                // later days.
                for (int j = FixCols; j < iCol; j++)
                {
                    if (Pub_Class.ClsPub.isDoule(grd.get_TextMatrix(iRow, j)) != 0)
                    {
                        return dHours;
                    }
                }
                // Passing HReadyTimesCol below 0 leaves setup time out, as GetWorkTimeByID does
                // through CountDayHours.
                dHours = dHours + Pub_Class.ClsPub.isDoule(grd.get_TextMatrix(iRow, HReadyTimesCol));
            }
            return dHours;
        }

        //日期列底色: 按资源分组交替(资源变化线), 锁定时为灰色
        private static void PaintDays(AxVSFlex7.AxVSFlexGrid grd)
        {
            // Colours the day-column background of every data row. Lock colour overrides banding.
            FlexDays oDays = GetDays(grd);
            if (oDays.FixCols < 0 || oDays.FixCols >= grd.Cols)
            {
                return;
            }
            bool bBand = false;
            for (int i = grd.FixedRows; i < grd.Rows; i++)
            {
                // The band flips each time the resource column differs from the row above, so
                // consecutive rows of one resource share a shade.
                if (oDays.SourceCol >= 0 && i > grd.FixedRows && Txt(grd, i, oDays.SourceCol) != Txt(grd, i - 1, oDays.SourceCol))
                {
                    bBand = !bBand;
                }
                grd.set_Cell(VSFlex7.CellPropertySettings.flexcpBackColor, i, oDays.FixCols, i, grd.Cols - 1, oDays.Locked ? HLockColor : (bBand ? HBandColor : 0));
            }
        }

        /// <summary>
        /// 初始化排程表格: FixCols 个固定列, 两行表头(第二行隐藏, 放日期), 可编辑
        /// </summary>
        public static void initGrid(AxVSFlex7.AxVSFlexGrid grdMain, int FixCols)
        {
            // Resets the grid to its two header rows. All data rows are discarded, and GetDays
            // below then sees the new row count and clears hand marks and backup.
            grdMain.Rows = 2;
            grdMain.Cols = FixCols;
            grdMain.FixedRows = 2;
            grdMain.FixedCols = 0;
            // Header row 1 stays hidden; it holds the full yyyy-MM-dd date that DayOfCol reads.
            grdMain.set_RowHidden(1, true);
            grdMain.Editable = VSFlex7.EditableSettings.flexEDKbdMouse;
            grdMain.AllowBigSelection = true;
            grdMain.AllowSelection = true;
            grdMain.SelectionMode = VSFlex7.SelModeSettings.flexSelectionFree;
            grdMain.AllowUserResizing = VSFlex7.AllowUserResizeSettings.flexResizeColumns;
            grdMain.ScrollTrack = true;
            grdMain.set_ColWidth(-1, 1000);
            grdMain.set_FixedAlignment(-1, VSFlex7.AlignmentSettings.flexAlignCenterCenter);
            // Records FixCols and unlocks, so a grid left locked before being set up again can be
            // edited again.
            FlexDays oDays = GetDays(grdMain);
            oDays.FixCols = FixCols;
            oDays.Locked = false;
        }

        /// <summary>
        /// 从 FixCols 起增加 iDates 个日期列(从服务器日期起)
        /// </summary>
        public static void LoadDateCol(AxVSFlex7.AxVSFlexGrid grdMain, int FixCols, int iDates)
        {
            // Flex version: the first day column is the server's date, with the time part dropped.
            DateTime dDate = Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.GetServerDate()).Date;
            // Setting Cols to FixCols + iDates removes any older day columns beyond that and adds
            // the new ones in one step.
            grdMain.Cols = FixCols + iDates;
            for (int i = 0; i < iDates; i++)
            {
                grdMain.set_TextMatrix(0, FixCols + i, dDate.AddDays(i).ToString("MM-dd"));
                // Writes the full date into the last fixed row. After initGrid that is hidden row
                // 1; with a single header row it would overwrite the MM-dd text in row 0.
                grdMain.set_TextMatrix(grdMain.FixedRows - 1, FixCols + i, dDate.AddDays(i).ToString("yyyy-MM-dd"));
                grdMain.set_ColWidth(FixCols + i, 800);
                grdMain.set_ColAlignment(FixCols + i, VSFlex7.AlignmentSettings.flexAlignRightCenter);
            }
        }

        //拆分后的拆分单号: 同一任务单的行, 没有或重复的拆分单号取下一个未用的字母
        public static void RefreshCfBillNo(AxVSFlex7.AxVSFlexGrid grdMain, int HICMoBillNoCol, int HSplitNOCol)
        {
            // First pass: all split numbers per bill, including blanks and repeats, so new numbers
            // never clash with any existing one.
            Dictionary<string, List<string>> oUsed = new Dictionary<string, List<string>>();
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                string sBillNo = Txt(grdMain, i, HICMoBillNoCol);
                if (!oUsed.ContainsKey(sBillNo))
                {
                    oUsed[sBillNo] = new List<string>();
                }
                oUsed[sBillNo].Add(Txt(grdMain, i, HSplitNOCol));
            }
            Dictionary<string, List<string>> oSeen = new Dictionary<string, List<string>>();
            // Second pass, in row order: the first row to use a split number keeps it, and later
            // repeats or blanks get a new one.
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                string sBillNo = Txt(grdMain, i, HICMoBillNoCol);
                string sNo = Txt(grdMain, i, HSplitNOCol);
                // Rows with no bill number are left alone.
                if (sBillNo == "")
                {
                    continue;
                }
                if (!oSeen.ContainsKey(sBillNo))
                {
                    oSeen[sBillNo] = new List<string>();
                }
                if (sNo == "" || oSeen[sBillNo].Contains(sNo))
                {
                    int n = 0;
                    do
                    {
                        // Candidates run A to Z, then A1 to Z1, A2 and so on: n = 26 gives "A1"
                        // and n = 53 gives "B2". For a bill with "A", "A" and blank, the second
                        // row becomes B and the third C.
                        sNo = ((char)('A' + n % 26)).ToString() + (n >= 26 ? (n / 26).ToString() : "");
                        n++;
                    } while (oUsed[sBillNo].Contains(sNo));
                    // Marks the new number as used so a later blank row of the same bill gets a
                    // different one.
                    oUsed[sBillNo].Add(sNo);
                    grdMain.set_TextMatrix(i, HSplitNOCol, sNo);
                }
                oSeen[sBillNo].Add(sNo);
            }
        }

        //单元格在当前选择范围内
        public static bool IsSelectCell(AxVSFlex7.AxVSFlexGrid grdMain, int iRow, int iCol)
        {
            // Row/RowSel and Col/ColSel can be in either order depending on the drag direction, so
            // Min/Max give the true range.
            return iRow >= Math.Min(grdMain.Row, grdMain.RowSel) && iRow <= Math.Max(grdMain.Row, grdMain.RowSel)
                && iCol >= Math.Min(grdMain.Col, grdMain.ColSel) && iCol <= Math.Max(grdMain.Col, grdMain.ColSel);
        }

        //只有未锁定、未完工行的日期列可以编辑
        public static bool IsAllowEdit(AxVSFlex7.AxVSFlexGrid grdMain, int FixCols, int iRow, int iCol)
        {
            // Only visible data rows in day columns can be edited, and nothing can be edited while
            // the grid is locked.
            return iRow >= grdMain.FixedRows && iRow < grdMain.Rows && iCol >= FixCols && iCol < grdMain.Cols
                && !grdMain.get_RowHidden(iRow) && !GetDays(grdMain).Locked;
        }

        //同一任务单的拆分计划数合计不能大于计划数
        public static bool CheckJHS(AxVSFlex7.AxVSFlexGrid grdMain, int HICMoBillNoCol, int HSplitPlanQtyCol, int HPlanQtyCol, int iRow)
        {
            // A row without a bill number always passes.
            string sBillNo = Txt(grdMain, iRow, HICMoBillNoCol);
            if (sBillNo == "")
            {
                return true;
            }
            double dSum = 0;
            // Adds split plan quantities over every row of the bill, hidden rows included, and
            // compares the sum with the plan quantity on iRow.
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                if (Txt(grdMain, i, HICMoBillNoCol) == sBillNo)
                {
                    dSum = dSum + Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(i, HSplitPlanQtyCol));
                }
            }
            // A tolerance of 0.000001 stops rounding from failing an exact split: 60 + 40.0000005
            // against 100 passes.
            return dSum <= Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(iRow, HPlanQtyCol)) + 0.000001;
        }

        //每一行都选好了资源
        public static bool IsSelectZY(AxVSFlex7.AxVSFlexGrid grdMain, int HSourceIDCol)
        {
            // Hidden rows are checked too. A single row without a resource fails the whole grid.
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(i, HSourceIDCol)) == 0)
                {
                    return false;
                }
            }
            // An empty grid, with header rows only, also returns false.
            return grdMain.Rows > grdMain.FixedRows;
        }

        //日期列的字色: 超过计划完工日期的数量红色, 手工修改的蓝色
        public static void AddColor(AxVSFlex7.AxVSFlexGrid grdMain, int HPlanEndDateCol, int FixCols)
        {
            FlexDays oDays = GetDays(grdMain);
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                DateTime dEnd = Pub_Class.ClsPub.isDate(grdMain.get_TextMatrix(i, HPlanEndDateCol)).Date;
                for (int j = FixCols; j < grdMain.Cols; j++)
                {
                    // Hand-edited cells start with the hand colour. Other cells start at 0
                    // (plain).
                    int iColor = oDays.Hand.Contains(CellKey(i, j)) ? HHandColor : 0;
                    // Late colour wins over hand colour for a nonzero quantity on a day after the
                    // planned end. It applies only when the end date parses to a year after 1900.
                    if (dEnd.Year > 1900 && Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(i, j)) != 0 && DayOfCol(grdMain, j) > dEnd)
                    {
                        iColor = HLateColor;
                    }
                    grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpForeColor, i, j, i, j, iColor);
                }
            }
        }

        /// <summary>
        /// 保存表身: 一行的每个有数量的日期列是一条 ClsSc_ICMOSortBillSub
        /// </summary>
        public static void SaveGridSub(AxVSFlex7.AxVSFlexGrid grdMain, int FixCols, Model.ClsSc_ICMOSortBillMain oItem, DateTime sDate, ref int i)
        {
            // Header rows and negative indexes are ignored, so nothing is added.
            if (i < grdMain.FixedRows)
                return;

            for (int j = FixCols; j < grdMain.Cols; j++)
            {
                double dQty = Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(i, j));
                if (dQty != 0)
                {
                    Model.ClsSc_ICMOSortBillSub oSub = new Model.ClsSc_ICMOSortBillSub();
                    // As in the DataGridView version, the entry id is the column index. The date
                    // comes from the hidden header row.
                    oSub.HEntryID = j;
                    oSub.HMasterDate = sDate;
                    oSub.HDate = DayOfCol(grdMain, j);
                    oSub.HQty = dQty;
                    // Hours come from the item's HWorkQty, which must be set before the call: 120
                    // units at 40 per hour is 3 hours, and a rate of 0 gives 0.
                    oSub.HUseTimes = oItem.HWorkQty != 0 ? dQty / oItem.HWorkQty : 0;
                    oSub.HTimes = oSub.HUseTimes;
                    // Begin and end times are set to the day itself, with no time of day, since
                    // this grid schedules whole days.
                    oSub.HBTimes = oSub.HDate;
                    oSub.HETimes = oSub.HDate;
                    oSub.HStatusTag = 0;
                    oSub.HRemark = "";
                    oItem.DetailColl.Add(oSub);
                }
            }
        }

        /// <summary>
        /// 填充表身: 一行排程的每天数量写到对应日期列
        /// </summary>
        public static void SetSubGrid(AxVSFlex7.AxVSFlexGrid grdMain, Model.ClsSc_ICMOSortBillMain oItem, ref int c, ref int i, int FixCols)
        {
            // c is set for the caller but not used for placement; row i is the row to fill.
            c = FixCols - 1;
            foreach (Model.ClsSc_ICMOSortBillSub oSub in oItem.DetailColl)
            {
                for (int j = FixCols; j < grdMain.Cols; j++)
                {
                    // Matches on the date part only. Detail lines dated outside the shown columns
                    // are skipped without notice.
                    if (DayOfCol(grdMain, j) == oSub.HDate.Date)
                    {
                        grdMain.set_TextMatrix(i, j, oSub.HQty != 0 ? oSub.HQty.ToString() : "");
                        break;
                    }
                }
            }
        }

        //单位产能(同 DataGridView 版本, 取物料在资源上的产能)
        public static void SetSourceWorkQty(AxVSFlex7.AxVSFlexGrid grdMain, int HMaterIDCol, int HSourceIDCol, long HProcID, int HWorkQtyCol, int iRow, DAL.ClsSc_ICMOSortBill oMain)
        {
            // Makes a fresh ClsSc_WorkBillAutoSortBill to look up the rate. The rate is for this
            // row's material and resource under process HProcID.
            float dWorkQty = new DAL.ClsSc_WorkBillAutoSortBill().GetSourceWorkQty(Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(iRow, HMaterIDCol)), HProcID, Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(iRow, HSourceIDCol)), true);
            grdMain.set_TextMatrix(iRow, HWorkQtyCol, dWorkQty.ToString());
        }

        //累计汇报数(任务单)和拆分汇报数(该资源)
        public static void SetSourceRelationQty(AxVSFlex7.AxVSFlexGrid grdMain, int iRow, int HICMOInterIDCol, int HSourceIDCol, int HRelationQtyCol, int HSplitRelationQtyCol, DAL.ClsSc_ICMOSortBill oMain)
        {
            float dWorkQty = 0;
            float iSplitingQty = 0;
            // Both quantities come back from the auto-sort bill object. Both are written here,
            // unlike the DataGridView version.
            new DAL.ClsSc_WorkBillAutoSortBill().GetSourceRelationQty(Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(iRow, HICMOInterIDCol)), Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(iRow, HSourceIDCol)), ref dWorkQty, ref iSplitingQty);
            grdMain.set_TextMatrix(iRow, HRelationQtyCol, dWorkQty.ToString());
            grdMain.set_TextMatrix(iRow, HSplitRelationQtyCol, iSplitingQty.ToString());
        }

        //当前行是数据行
        public static bool AllowRow(AxVSFlex7.AxVSFlexGrid grdMain)
        {
            // False while the current cell is in a header row.
            return grdMain.Row >= grdMain.FixedRows && grdMain.Row < grdMain.Rows;
        }

        /// <summary>
        /// 排程: 按已排好的顺序(资源、优先级、日期), 把每行未排数量(拆分计划数-拆分汇报数-已有数量)
        /// 从开工日(可提前的从第一天)起逐日排入, 每天不超过资源当天的工时(h_p_Sc_GetSourceWorkTimes)减去已排工时
        /// </summary>
        public static void DateSetup(AxVSFlex7.AxVSFlexGrid grdMain, bool bAuto, ref int iSetupDays, ref bool bNeedSetup, ref long HCounter, ref int iSetupHours, ref bool bEdit,
            int FixCols, int HSourceIDCol, int HWorkQtyCol, int HSplitPlanQtyCol, int HSplitRelationQtyCol, int HPlanQtyCol, int HRelationQtyCol, int HICMoBillNoCol,
            int HPlanBeginDateCol, int HKTQCol, int HYXCol, int HPlanEndDateCol, int HMaterIDCol, int HReadyTimesCol, SQLHelper.ClsCN oCn)
        {
            // Fills open quantities into day columns in row order, so sorting decides which rows
            // take a resource's hours first. The counters passed by ref are only raised or set,
            // never reset here, so callers reset them between runs.
            FlexDays oDays = GetDays(grdMain);
            oDays.FixCols = FixCols;
            // A locked grid is left untouched, with a message instead of a schedule.
            if (oDays.Locked)
            {
                MessageBox.Show("排程已锁定，请先解锁！", "提示");
                return;
            }
            // Remaining hours per resource and day, keyed "source|column". Each entry is built
            // once per run and then lowered as rows are placed, so later rows see what earlier
            // rows took.
            Dictionary<string, double> oFree = new Dictionary<string, double>();   //资源|列 -> 剩余工时
            double dHours = 0;
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                long lSourceID = Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(i, HSourceIDCol));
                // Rows without a resource and hidden rows are not scheduled. Their existing
                // quantities still count against capacity below.
                if (lSourceID == 0 || grdMain.get_RowHidden(i))
                {
                    continue;
                }
                double dWorkQty = Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(i, HWorkQtyCol));
                double dReady = Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(i, HReadyTimesCol));
                // Open quantity is split plan minus split reported minus what is already in the
                // day columns: 500 - 100 - 150 leaves 250 to place.
                double dLeft = Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(i, HSplitPlanQtyCol)) - Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(i, HSplitRelationQtyCol));
                bool bStarted = false;
                for (int j = FixCols; j < grdMain.Cols; j++)
                {
                    double dQty = Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(i, j));
                    dLeft = dLeft - dQty;
                    // A row with any quantity already placed counts as started and is not charged
                    // setup time again.
                    bStarted = bStarted || dQty != 0;
                }
                // Rows already fully placed, within rounding, are skipped.
                if (dLeft <= 0.000001)
                {
                    continue;
                }
                // Without an hourly rate the row cannot be turned into hours. It is skipped and
                // the run is marked as needing attention.
                if (dWorkQty <= 0)
                {
                    bNeedSetup = true;
                    continue;
                }
                // When the HKTQCol cell reads as true, the row may start from the first shown day.
                // Otherwise days before its planned begin date are skipped.
                DateTime dBegin = Pub_Class.ClsPub.isBool(grdMain.get_TextMatrix(i, HKTQCol)) ? DateTime.MinValue : Pub_Class.ClsPub.isDate(grdMain.get_TextMatrix(i, HPlanBeginDateCol)).Date;
                for (int j = FixCols; j < grdMain.Cols && dLeft > 0.000001; j++)
                {
                    if (DayOfCol(grdMain, j) < dBegin)
                    {
                        continue;
                    }
                    string sKey = lSourceID.ToString() + "|" + j.ToString();
                    if (!oFree.ContainsKey(sKey))
                    {
                        // Capacity for this resource and day is the calendar hours from
                        // GetWorkNumber minus the hours every row of the resource already holds on
                        // that day, setup included.
                        double dUsed = 0;
                        for (int k = grdMain.FixedRows; k < grdMain.Rows; k++)
                        {
                            if (Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(k, HSourceIDCol)) == lSourceID)
                            {
                                dUsed = dUsed + RowHours(grdMain, k, j, Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(k, HWorkQtyCol)), HReadyTimesCol, FixCols);
                            }
                        }
                        oFree[sKey] = GetWorkNumber(DayOfCol(grdMain, j).ToString("yyyy-MM-dd"), lSourceID, oCn) - dUsed;
                    }
                    // A row's first day must also cover its setup time.
                    double dFree = oFree[sKey] - (bStarted ? 0 : dReady);
                    // Places everything if it fits, or else the whole number of units the free
                    // hours allow. With 5 free hours at 40 per hour, 250 open places 200, and 50
                    // goes to the next day.
                    double dPut = dLeft <= dFree * dWorkQty + 0.000001 ? dLeft : Math.Floor(dFree * dWorkQty + 0.000001);
                    // A day with no free hours left for this row is skipped, and the next day is
                    // tried.
                    if (dPut <= 0)
                    {
                        continue;
                    }
                    // Hours taken include setup on the first day: 200 units at 40 per hour plus 1
                    // hour of setup uses 6 hours.
                    double dUse = dPut / dWorkQty + (bStarted ? 0 : dReady);
                    oFree[sKey] = oFree[sKey] - dUse;
                    dHours = dHours + dUse;
                    bStarted = true;
                    // Quantities are written rounded to 4 decimals.
                    grdMain.set_TextMatrix(i, j, Math.Round(dPut, 4).ToString());
                    dLeft = dLeft - dPut;
                    HCounter++;
                    // Records the furthest day used in any row, counted from 1: filling up to the
                    // third day column gives at least 3.
                    iSetupDays = Math.Max(iSetupDays, j - FixCols + 1);
                }
                // Quantity still open after the last shown day is reported through bNeedSetup and
                // the message below.
                if (dLeft > 0.000001)
                {
                    bNeedSetup = true;
                }
            }
            // Total hours placed in this run, rounded up: 12.2 becomes 13.
            iSetupHours = (int)Math.Ceiling(dHours);
            bEdit = false;
            // Recolours so late quantities written by this run show at once.
            AddColor(grdMain, HPlanEndDateCol, FixCols);
            if (bNeedSetup)
            {
                MessageBox.Show("有任务单在显示的日期内排不完(或没有单位产能)，请检查！", "提示");
            }
        }

        /// <summary>
        /// 排序: 资源、优先级(空的最后)、计划完工日期、计划开工日期、任务单号、拆分单号
        /// </summary>
        public static bool SortData(AxVSFlex7.AxVSFlexGrid grdMain, int HSplitNOCol, int HICMoBillNoCol, int HPlanEndDateCol, int HPlanBeginDateCol, int HYXCol, int HSourceIDCol)
        {
            // Fewer than two data rows need no sorting, and the state and colours are left as they
            // are.
            int iFirst = grdMain.FixedRows;
            int iCount = grdMain.Rows - iFirst;
            if (iCount < 2)
            {
                return true;
            }
            FlexDays oDays = GetDays(grdMain);
            // Sorts row indexes, not rows. A priority of 0 or less, including blank, sorts last.
            // OrderBy/ThenBy are stable, so rows equal on every key keep their current order.
            List<int> oOrder = Enumerable.Range(iFirst, iCount)
                .OrderBy(r => Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(r, HSourceIDCol)))
                .ThenBy(r => Pub_Class.ClsPub.isInt(grdMain.get_ValueMatrix(r, HYXCol)) <= 0 ? int.MaxValue : Pub_Class.ClsPub.isInt(grdMain.get_ValueMatrix(r, HYXCol)))
                .ThenBy(r => Pub_Class.ClsPub.isDate(grdMain.get_TextMatrix(r, HPlanEndDateCol)))
                .ThenBy(r => Pub_Class.ClsPub.isDate(grdMain.get_TextMatrix(r, HPlanBeginDateCol)))
                .ThenBy(r => Txt(grdMain, r, HICMoBillNoCol), StringComparer.Ordinal)
                .ThenBy(r => Txt(grdMain, r, HSplitNOCol), StringComparer.Ordinal).ToList();
            // Every data row's text and hidden flag are copied first, because rows are then
            // rewritten in place and a source row could already be overwritten.
            string[,] sText = new string[grdMain.Rows, grdMain.Cols];
            bool[] bHidden = new bool[grdMain.Rows];
            for (int i = iFirst; i < grdMain.Rows; i++)
            {
                bHidden[i] = grdMain.get_RowHidden(i);
                for (int j = 0; j < grdMain.Cols; j++)
                {
                    sText[i, j] = grdMain.get_TextMatrix(i, j);
                }
            }
            HashSet<long> oHand = new HashSet<long>();
            for (int k = 0; k < iCount; k++)
            {
                int iOld = oOrder[k], iNew = iFirst + k;
                grdMain.set_RowHidden(iNew, bHidden[iOld]);
                for (int j = 0; j < grdMain.Cols; j++)
                {
                    grdMain.set_TextMatrix(iNew, j, sText[iOld, j]);
                    // Hand marks move with their rows, so a hand-edited cell keeps its mark after
                    // sorting.
                    if (oDays.Hand.Contains(CellKey(iOld, j)))
                    {
                        oHand.Add(CellKey(iNew, j));
                    }
                }
                // Fixed-column background is reset on the moved row. When FixCols is still
                // unknown, the whole row is coloured.
                int iLast = oDays.FixCols > 0 ? oDays.FixCols - 1 : grdMain.Cols - 1;
                if (iLast >= grdMain.FixedCols)
                {
                    grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpBackColor, iNew, grdMain.FixedCols, iNew, iLast,
                        bHidden[iOld] ? Pub_Class.ClsPub.Enum_Color.HClolr_Row2 : Pub_Class.ClsPub.Enum_Color.HColor_Edit);
                }
            }
            oDays.Hand = oHand;
            // The backup is dropped because its rows no longer line up with the sorted grid.
            oDays.Backup = null;
            PaintDays(grdMain);
            if (oDays.FixCols >= 0)
            {
                AddColor(grdMain, HPlanEndDateCol, oDays.FixCols);
            }
            return true;
        }

        //资源某天的负荷(工时): 该资源各行当天数量/单位产能(物料在资源上的产能) + 准备时间
        public static double CountDayHours(AxVSFlex7.AxVSFlexGrid grdMain, int iRow, int iCol, int HMaterIDCol, int HSourceIDCol, int HYXCol, int HReadyTimesCol, SQLHelper.ClsCN oCn)
        {
            // A resource's load on one day: the summed hours of every row of that resource with a
            // quantity in iCol.
            DAL.ClsSc_WorkBillAutoSortBill oWork = new DAL.ClsSc_WorkBillAutoSortBill();
            long lSourceID = Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(iRow, HSourceIDCol));
            // Setup detection needs the first day column. An unknown FixCols (-1) is treated as 0.
            int iFixCols = Math.Max(GetDays(grdMain).FixCols, 0);
            double dHours = 0;
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(i, HSourceIDCol)) == lSourceID && Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(i, iCol)) != 0)
                {
                    // The rate is looked up fresh for each row's material on this resource with
                    // process 0, not read from the grid's rate column as DateSetup does, so the
                    // two can give different hours.
                    float dWorkQty = oWork.GetSourceWorkQty(Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(i, HMaterIDCol)), 0, lSourceID, true);
                    dHours = dHours + RowHours(grdMain, i, iCol, dWorkQty, HReadyTimesCol, iFixCols);
                }
            }
            return dHours;
        }

        //资源变化线: 日期列按资源分组交替底色
        public static void GraphLine(AxVSFlex7.AxVSFlexGrid grdMain, int HSourceIDCol)
        {
            // Stores the resource column so the band colouring survives later repaints from
            // SortData and LockDateCol.
            GetDays(grdMain).SourceCol = HSourceIDCol;
            PaintDays(grdMain);
        }

        //排程前清空日期列(锁定时不清); bAuto=false 时保留手工修改的数量
        public static void ClearCol(AxVSFlex7.AxVSFlexGrid grdMain, int FixCols, bool bAuto)
        {
            // Records FixCols even when locked, so later painting knows where the day columns
            // start.
            FlexDays oDays = GetDays(grdMain);
            oDays.FixCols = FixCols;
            if (oDays.Locked)
            {
                return;
            }
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                for (int j = FixCols; j < grdMain.Cols; j++)
                {
                    // A full automatic clear (bAuto) also wipes hand-edited cells and their marks.
                    // Otherwise those cells keep both their value and their mark.
                    if (bAuto || !oDays.Hand.Contains(CellKey(i, j)))
                    {
                        grdMain.set_TextMatrix(i, j, "");
                        oDays.Hand.Remove(CellKey(i, j));
                    }
                }
            }
        }

        //清空(bClear=true, 先留底)/恢复(bClear=false)日期列的排程
        public static void ClearDateCol(AxVSFlex7.AxVSFlexGrid grdMain, int FixCols, bool bClear)
        {
            FlexDays oDays = GetDays(grdMain);
            oDays.FixCols = FixCols;
            if (oDays.Locked)
            {
                MessageBox.Show("排程已锁定，请先解锁！", "提示");
                return;
            }
            if (bClear)
            {
                // Snapshot the size of the whole grid. Only day-column cells are filled, and the
                // others stay null.
                string[,] sBackup = new string[grdMain.Rows, grdMain.Cols];
                bool bAny = false;
                for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
                {
                    for (int j = FixCols; j < grdMain.Cols; j++)
                    {
                        sBackup[i, j] = grdMain.get_TextMatrix(i, j);
                        bAny = bAny || sBackup[i, j] != "";
                        grdMain.set_TextMatrix(i, j, "");
                    }
                }
                // Clearing an already empty schedule keeps the earlier backup, so a second clear
                // does not destroy what could be restored.
                if (bAny)
                {
                    oDays.Backup = sBackup;
                }
                // Hand marks are dropped on clear and are not brought back by a restore.
                oDays.Hand.Clear();
            }
            else if (oDays.Backup != null && oDays.Backup.GetLength(1) == grdMain.Cols)
            {
                // Restore only when the column count still matches. A change in row count would
                // already have dropped the backup in GetDays.
                for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
                {
                    for (int j = FixCols; j < grdMain.Cols; j++)
                    {
                        // Cells that were null in the snapshot come back as empty text.
                        grdMain.set_TextMatrix(i, j, oDays.Backup[i, j] ?? "");
                    }
                }
            }
            else
            {
                MessageBox.Show("没有可以恢复的排程！", "提示");
            }
        }

        //锁定(bLock=true)/解锁日期列: 锁定后日期列不能编辑, 排程、清空不改它
        public static void LockDateCol(AxVSFlex7.AxVSFlexGrid grdMain, int FixCols, bool bLock)
        {
            FlexDays oDays = GetDays(grdMain);
            oDays.FixCols = FixCols;
            // The lock stays after the call and is only cleared by another call with false, or by
            // initGrid.
            oDays.Locked = bLock;
            if (!oDays.Hooked)
            {
                oDays.Hooked = true;
                // The handler reads the state again on every edit, so unlocking takes effect
                // without removing it. It blocks only day columns; fixed columns stay editable
                // while locked.
                grdMain.BeforeEdit += delegate (object sender, AxVSFlex7._IVSFlexGridEvents_BeforeEditEvent e)
                {
                    FlexDays o = GetDays(grdMain);
                    if (o.Locked && e.col >= o.FixCols)
                    {
                        e.cancel = true;
                    }
                };
            }
            // Repaints so the lock colour shows, or banding comes back after unlocking.
            PaintDays(grdMain);
        }

        //有勾选的行
        public static bool ExistCell(AxVSFlex7.AxVSFlexGrid grdMain, int HSelectCol)
        {
            return SelectedRows(grdMain, HSelectCol).Count > 0;
        }

        /// <summary>
        /// Visible rows whose select column reads as checked, in ascending row order. HBData
        /// depends on that order.
        /// </summary>
        private static List<int> SelectedRows(AxVSFlex7.AxVSFlexGrid grdMain, int HSelectCol)
        {
            List<int> oRows = new List<int>();
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                if (Pub_Class.ClsPub.GridToBool(grdMain.get_TextMatrix(i, HSelectCol)) && !grdMain.get_RowHidden(i))
                {
                    oRows.Add(i);
                }
            }
            return oRows;
        }

        //拆分: 只能勾选一行
        public static bool AllowCF(AxVSFlex7.AxVSFlexGrid grdMain, int HSelectCol)
        {
            // Exactly one checked row is needed.
            return SelectedRows(grdMain, HSelectCol).Count == 1;
        }

        //合并: 勾选两行以上, 且是同一任务单
        public static bool AllowHB(AxVSFlex7.AxVSFlexGrid grdMain, int HSelectCol, int HICMoBillNoCol)
        {
            // Needs two or more checked rows that all share one non-blank bill number.
            List<int> oRows = SelectedRows(grdMain, HSelectCol);
            if (oRows.Count < 2 || Txt(grdMain, oRows[0], HICMoBillNoCol) == "")
            {
                return false;
            }
            foreach (int i in oRows)
            {
                if (Txt(grdMain, i, HICMoBillNoCol) != Txt(grdMain, oRows[0], HICMoBillNoCol))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 合并勾选的行到第一行: lngCol 为累计汇报数列, 其后两列(拆分计划数、拆分汇报数)相加, 其余行(及其排程)删除;
        /// 第一行的排程不变, 多出的数量由下次排程排入(不超出资源能力)
        /// </summary>
        public static void HBData(AxVSFlex7.AxVSFlexGrid grdMain, int HSelectCol, int lngCol, int HMaterIDCol, int HSourceIDCol, long HProcID, int HWorkQtyCol, DAL.ClsSc_ICMOSortBill oMain)
        {
            // Row k, the lowest checked row, keeps its identity and day-column schedule. The two
            // columns right after lngCol are summed into it from each other checked row.
            List<int> oRows = SelectedRows(grdMain, HSelectCol);
            if (oRows.Count < 2)
            {
                return;
            }
            int k = oRows[0];
            // Goes from the highest checked row down, so removing row i never shifts k or the rows
            // still to be merged. Merging rows 3, 5 and 7 with 40, 30 and 30 gives row 3 a total
            // of 100.
            for (int n = oRows.Count - 1; n > 0; n--)
            {
                int i = oRows[n];
                for (int j = lngCol + 1; j <= lngCol + 2; j++)
                {
                    grdMain.set_TextMatrix(k, j, (Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(k, j)) + Pub_Class.ClsPub.isDoule(grdMain.get_TextMatrix(i, j))).ToString());
                }
                // The removed row's day-column schedule is dropped. The lower row count makes
                // GetDays clear hand marks and the backup on its next use.
                grdMain.RemoveItem(i);
            }
            // Unchecks the merged row and refreshes its rate from its material and resource.
            grdMain.set_TextMatrix(k, HSelectCol, "0");
            SetSourceWorkQty(grdMain, HMaterIDCol, HSourceIDCol, HProcID, HWorkQtyCol, k, oMain);
        }

        //任务单已拆分(有多行)
        public static bool IsCf(AxVSFlex7.AxVSFlexGrid grdMain, int HICMoBillNoCol, int iRow)
        {
            // Counts iRow itself, and hidden rows too, so any second row with the same bill text
            // makes the bill count as split. Rows with blank bill text are counted together.
            int iCount = 0;
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                if (Txt(grdMain, i, HICMoBillNoCol) == Txt(grdMain, iRow, HICMoBillNoCol))
                {
                    iCount++;
                }
            }
            return iCount > 1;
        }

        //手工修改了日期列的数量: 记下(自动排程时可保留)并标蓝
        public static void Sub_SetHandChangeFlag(AxVSFlex7.AxVSFlexGrid grdMain, int sCol, int sRow)
        {
            // Header rows and rows past the end are ignored. The column is not checked.
            if (sRow < grdMain.FixedRows || sRow >= grdMain.Rows)
            {
                return;
            }
            GetDays(grdMain).Hand.Add(CellKey(sRow, sCol));
            grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpForeColor, sRow, sCol, sRow, sCol, HHandColor);
        }

        //同一任务单的拆分行不能用同一资源; 不符时 iRow 为重复的那一行
        public static bool CheckSource(AxVSFlex7.AxVSFlexGrid grdMain, int HICMoBillNoCol, int HSourceIDCol, ref int iRow)
        {
            // Checks every pair of visible rows. The first pair found in row order with the same
            // non-blank bill and the same nonzero resource fails.
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                for (int j = i + 1; j < grdMain.Rows; j++)
                {
                    if (!grdMain.get_RowHidden(i) && !grdMain.get_RowHidden(j) && Txt(grdMain, i, HICMoBillNoCol) != ""
                        && Txt(grdMain, i, HICMoBillNoCol) == Txt(grdMain, j, HICMoBillNoCol)
                        && Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(i, HSourceIDCol)) != 0
                        && Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(i, HSourceIDCol)) == Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(j, HSourceIDCol)))
                    {
                        // iRow is set to the later row of the pair. It is left unchanged when the
                        // check passes.
                        iRow = j;
                        return false;
                    }
                }
            }
            return true;
        }

        //当前单元格所在资源、日期的可用工时和已排工时
        public static void GetWorkTimeByID(SQLHelper.ClsCN oCn, Label lblWorkTime, AxVSFlex7.AxVSFlexGrid grdMain, int HMaterIDCol, int HSourceIDCol, int FixCols)
        {
            // A selection in a fixed column is treated as the first day column.
            int iRow = grdMain.Row, iCol = grdMain.Col < FixCols ? FixCols : grdMain.Col;
            if (iRow < grdMain.FixedRows || iRow >= grdMain.Rows || iCol >= grdMain.Cols)
            {
                lblWorkTime.Text = "";
                return;
            }
            DateTime dDay = DayOfCol(grdMain, iCol);
            // Available hours come from the calendar (8 when none is set), and used hours come
            // from CountDayHours without setup time (-1).
            double dWork = GetWorkNumber(dDay.ToString("yyyy-MM-dd"), Pub_Class.ClsPub.isLong(grdMain.get_TextMatrix(iRow, HSourceIDCol)), oCn);
            double dUsed = CountDayHours(grdMain, iRow, iCol, HMaterIDCol, HSourceIDCol, -1, -1, oCn);
            lblWorkTime.Text = dDay.ToString("yyyy-MM-dd") + " 工时：" + dWork.ToString() + "  已排：" + Math.Round(dUsed, 2).ToString();
        }

        //按第 0 行的列标题找列, 没有返回 -1
        public static int Fun_GetCol(string sColName, AxVSFlex7.AxVSFlexGrid grdMain)
        {
            // Matches the trimmed row-0 header text with the trimmed name and returns the first
            // matching column.
            for (int j = 0; j < grdMain.Cols; j++)
            {
                if (Txt(grdMain, 0, j) == Pub_Class.ClsPub.isStrNull(sColName).Trim())
                {
                    return j;
                }
            }
            return -1;
        }

        //保存列宽和隐藏列(每列一行: 列号, 宽度, 隐藏, 标题)
        public static void SaveGrid(AxVSFlex7.AxVSFlexGrid grdMain, string sKey, string sAppPath = "")
        {
            // One file per key and grid name, one tab-separated line per column: index, width,
            // hidden flag (1/0) and row-0 title.
            string sFile = Pub_Class.ClsPub.GridViewFile(sKey + grdMain.Name, sAppPath);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int j = 0; j < grdMain.Cols; j++)
            {
                sb.Append(j.ToString() + "\t" + grdMain.get_ColWidth(j).ToString() + "\t" + (grdMain.get_ColHidden(j) ? "1" : "0") + "\t" + Txt(grdMain, 0, j) + "\n");
            }
            // The folder is created if needed. Write errors go to a message box and are not
            // thrown.
            try
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(sFile));
                System.IO.File.WriteAllText(sFile, sb.ToString(), System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                MessageBox.Show("保存列宽失败!原因:" + e.Message, "提示");
            }
        }

        //载入保存的列宽(列号和标题都相同的列)
        public static void GetGrid(AxVSFlex7.AxVSFlexGrid grdMain, string sKey, string sAppPath = "")
        {
            string sFile = Pub_Class.ClsPub.GridViewFile(sKey + grdMain.Name, sAppPath);
            if (!System.IO.File.Exists(sFile))
            {
                return;
            }
            foreach (string sLine in System.IO.File.ReadAllLines(sFile, System.Text.Encoding.UTF8))
            {
                string[] sItem = sLine.Split('\t');
                int j = Pub_Class.ClsPub.isInt(sItem[0]);
                // A saved line applies only when its column still exists and still has the same
                // title, so moved or renamed columns keep their current layout. Lines with fewer
                // than four fields are skipped.
                if (sItem.Length >= 4 && j < grdMain.Cols && Txt(grdMain, 0, j) == sItem[3])
                {
                    grdMain.set_ColWidth(j, Pub_Class.ClsPub.isInt(sItem[1]));
                    grdMain.set_ColHidden(j, sItem[2] == "1");
                }
            }
        }

        //默认列宽: 删除保存的列宽, 按内容自动列宽
        public static void DefaultGrid(AxVSFlex7.AxVSFlexGrid grdMain, string sKey)
        {
            try
            {
                // The delete is done inside a try so any error is ignored; File.Delete does not
                // throw for a missing file anyway.
                System.IO.File.Delete(Pub_Class.ClsPub.GridViewFile(sKey + grdMain.Name, ""));
            }
            catch (Exception)
            {
            }
            // Fits all columns, from the first to the last, to their contents.
            grdMain.AutoSize(0, grdMain.Cols - 1, false, 100);
        }

        //报表表格初始化: 一行表头, 只读, 整行选择
        public static void initGridList(AxVSFlex7.AxVSFlexGrid grdMain, string sKey)
        {
            // One header row and one empty column; DisplayGrid later sets the real size.
            grdMain.Rows = 1;
            grdMain.Cols = 1;
            grdMain.FixedRows = 1;
            grdMain.FixedCols = 0;
            grdMain.set_TextMatrix(0, 0, "");
            grdMain.Editable = VSFlex7.EditableSettings.flexEDNone;
            grdMain.SelectionMode = VSFlex7.SelModeSettings.flexSelectionByRow;
            grdMain.AllowSelection = true;
            // Lets the user sort by clicking a column header.
            grdMain.ExplorerBar = VSFlex7.ExplorerBarSettings.flexExSort;
            grdMain.AllowUserResizing = VSFlex7.AllowUserResizeSettings.flexResizeColumns;
            grdMain.ScrollTrack = true;
            grdMain.set_FixedAlignment(-1, VSFlex7.AlignmentSettings.flexAlignCenterCenter);
        }

        //把结果集显示到表格: 列标题为字段名, 日期显示 yyyy-MM-dd(有时间加 HH:mm), 数量右对齐
        public static void DisplayGrid(AxVSFlex7.AxVSFlexGrid grdMain, System.Data.DataSet res)
        {
            System.Data.DataTable oTable = res.Tables[0];
            // The total column list is wrapped in commas so ",3," cannot match inside ",13,".
            string sSumCols = "," + DBUtility.Gy_BaseFun.GetTotalCols(res) + ",";
            // Keeps at least one column even when the result set has none.
            grdMain.Cols = Math.Max(oTable.Columns.Count, 1);
            // Data rows are placed right after the header rows, whatever FixedRows is.
            grdMain.Rows = grdMain.FixedRows + oTable.Rows.Count;
            for (int j = 0; j < oTable.Columns.Count; j++)
            {
                grdMain.set_TextMatrix(0, j, oTable.Columns[j].ColumnName);
                grdMain.set_ColAlignment(j, sSumCols.Contains("," + j + ",") ? VSFlex7.AlignmentSettings.flexAlignRightCenter : VSFlex7.AlignmentSettings.flexAlignLeftCenter);
                for (int i = 0; i < oTable.Rows.Count; i++)
                {
                    object oValue = oTable.Rows[i][j];
                    string sText = Pub_Class.ClsPub.isStrNull(oValue);
                    if (oValue is DateTime)
                    {
                        // Dates at midnight show only the day; any other time adds HH:mm. Only
                        // values that are DateTime get this format.
                        sText = ((DateTime)oValue).ToString(((DateTime)oValue).TimeOfDay.Ticks == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm");
                    }
                    grdMain.set_TextMatrix(grdMain.FixedRows + i, j, sText);
                }
            }
        }

        //合计行: 第一列写"合计", 合计列(Gy_BaseFun.GetTotalCols)求和
        public static void GridTotal(AxVSFlex7.AxVSFlexGrid grdMain, System.Data.DataSet res)
        {
            // Adds one row after the data. It should follow DisplayGrid with the same result set
            // so column indexes line up.
            System.Data.DataTable oTable = res.Tables[0];
            string sSumCols = "," + DBUtility.Gy_BaseFun.GetTotalCols(res) + ",";
            grdMain.Rows = grdMain.Rows + 1;
            int iRow = grdMain.Rows - 1;
            grdMain.set_TextMatrix(iRow, 0, "合计");
            // Column 0 holds the label, so sums start at column 1 and stop at whichever has fewer
            // columns, the table or the grid.
            for (int j = 1; j < oTable.Columns.Count && j < grdMain.Cols; j++)
            {
                if (sSumCols.Contains("," + j + ","))
                {
                    double dSum = 0;
                    foreach (System.Data.DataRow oRow in oTable.Rows)
                    {
                        dSum = dSum + Pub_Class.ClsPub.isDoule(oRow[j]);
                    }
                    // Sums are rounded to 4 decimals, so float noise does not show.
                    grdMain.set_TextMatrix(iRow, j, Math.Round(dSum, 4).ToString());
                }
            }
            grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpBackColor, iRow, 0, iRow, grdMain.Cols - 1, Pub_Class.ClsPub.Enum_Color.HClolr_Row2);
        }

        #endregion
    }
}
