using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Pub_Class
{
    //公用函数: 类型转换、服务器日期、单据ID/单据号、权限、表格列宽
    public static class ClsPub
    {
        //单据状态(同一状态的几种写法取同一个值)
        public enum Enum_BillStatus
        {
            //未设置(0)为新增: 单据窗体不指定状态打开时新增一张
            eAdd = 0,
            eBrowse = 1,
            eModify = 2,
            /// <summary>
            /// The aliases share the two values, so a status given as Show or Bill_Scan compares
            /// equal to eBrowse, and AddNew or BillStatus_AddNew equal to eAdd.
            /// </summary>
            Show = eBrowse,
            eBill_Show = eBrowse,
            Bill_Scan = eBrowse,
            BillStatus_View = eBrowse,
            Add = eAdd,
            AddNew = eAdd,
            BillStatus_AddNew = eAdd
        }

        //对话框返回(0 = 未确定)
        public enum Enum_OKTag
        {
            OK = 1,
            OKTag_OK = OK,
            Print = 2
        }

        public enum Enum_InputMode
        {
            Brow = 0
        }

        //OLE 颜色(BGR)
        public enum Enum_Color
        {
            clBlack = 0x000000,
            clWhite = 0xFFFFFF,
            clRed = 0x0000FF,
            /// <summary>
            /// Read as BGR, this is red 255, green 255 and blue 225, the same colour as EditColor.
            /// </summary>
            HColor_Edit = 0xE1FFFF,
            HClolr_Row2 = 0xE0E0E0
        }

        public enum Security_Type
        {
            Sys_Update = 1
        }

        /// <summary>
        /// Shared failure text: GetServerDate and the permission query in Security_Log write into
        /// it, and the schedule detail dialog passes it by ref as well.
        /// </summary>
        public static string sExeReturnInfo = "";
        /// <summary>
        /// Receives only the error of Security_Log's log insert, so a logging failure does not
        /// replace the permission query's text.
        /// </summary>
        public static string sErrInfo = "";
        public static string AppPath = "";
        public static string CurUserName = "";
        public static Color EditColor = Color.FromArgb(255, 255, 225);
        public static Color ViewColor = SystemColors.Control;

        #region 类型转换
        private static double ToDouble(object value)
        {
            if (value == null || value is DBNull)
            {
                return 0;
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            double d;
            if (value is string)
            {
                return double.TryParse(((string)value).Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d)
                    || double.TryParse(((string)value).Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
            }
            try
            {
                d = Convert.ToDouble(value);
                return double.IsNaN(d) || double.IsInfinity(d) ? 0 : d;
            }
            catch (Exception)
            {
                return ToDouble(value.ToString());
            }
        }

        public static long isLong(object value)
        {
            long l;
            // Integer text is parsed as long first, so "9007199254740993" keeps every digit, which
            // the double route would round away.
            if (value is string && long.TryParse(((string)value).Trim(), out l))
            {
                return l;
            }
            if (value is long || value is int || value is short || value is byte)
            {
                return Convert.ToInt64(value);
            }
            // Everything else is rounded half away from zero, so "2.5" gives 3 and -2.5 gives -3.
            // Values outside the long range give 0.
            double d = Math.Round(ToDouble(value), MidpointRounding.AwayFromZero);
            return d > long.MaxValue || d < long.MinValue ? 0 : (long)d;
        }

        public static int isInt(object value)
        {
            long l = isLong(value);
            // Out-of-range values give 0 rather than wrapping; for example, 3000000000 gives 0.
            return l > int.MaxValue || l < int.MinValue ? 0 : (int)l;
        }

        public static double isDoule(object value)
        {
            return ToDouble(value);
        }

        //按小数位数四舍五入, 返回文本
        public static string isDoule(object value, int iDecimals)
        {
            // The double is turned into a decimal before rounding, so 2.345 is held exactly and
            // becomes "2.35". iDecimals must be 0 to 28, and the text follows the current culture.
            return Math.Round((decimal)ToDouble(value), iDecimals, MidpointRounding.AwayFromZero).ToString();
        }

        public static float isSingle(object value)
        {
            return (float)ToDouble(value);
        }

        public static bool isBool(object value)
        {
            if (value is bool)
            {
                return (bool)value;
            }
            bool b;
            if (value is string && bool.TryParse(((string)value).Trim(), out b))
            {
                return b;
            }
            // Text other than true or false falls back to the number test: "1" and "-2" give true,
            // while "0", "", null and "yes" give false.
            return ToDouble(value) != 0;
        }

        public static bool GridToBool(object value)
        {
            return isBool(value);
        }

        public static string BoolToString(bool value)
        {
            return value ? "1" : "0";
        }

        public static string isStrNull(object value)
        {
            if (value == null || value is DBNull)
            {
                return "";
            }
            return value.ToString();
        }

        //无效日期返回 1900-01-01
        public static DateTime isDate(object value)
        {
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            DateTime dt;
            string s = isStrNull(value).Trim();
            // Both cultures are tried in turn; null and empty text fail both and give the
            // 1900-01-01 fallback.
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return dt;
            }
            return new DateTime(1900, 1, 1);
        }

        //iFormat = -1: 日期+时间 yyyy-MM-dd HH:mm:ss, 其它: 日期 yyyy-MM-dd
        public static string isDate(object value, int iFormat)
        {
            // The invariant culture keeps the separators as - and : under any regional settings.
            // Any iFormat other than -1 gives the date only.
            return isDate(value).ToString(iFormat == -1 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public static int TwoDateCompare(object d1, object d2)
        {
            // Returns -1, 0 or 1. Unreadable values compare as 1900-01-01, so they come before any
            // later real date.
            return Math.Sign(DateTime.Compare(isDate(d1), isDate(d2)));
        }
        #endregion

        #region 数据库
        //服务器日期: 0 = yyyy-MM-dd, -1 = yyyy-MM-dd HH:mm:ss
        public static string GetServerDate(long lType = 0)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // The date comes from the database server's getdate(), so clients share one clock
            // whatever their local time.
            DataSet ds = oCn.RunProcReturn("select getdate()", "GetDate", ref sExeReturnInfo);
            return ds == null || ds.Tables[0].Rows.Count == 0 ? "" : isDate(ds.Tables[0].Rows[0][0], lType == -1 ? -1 : 0);
        }

        //生成单据内码(Gy_BillID 一个计数, 各模块共用: 手工/自动/月排程表的行按内码查找, 内码不能重), 出错返回0
        public static long CreateBillID(string ModName, ref string sErr)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sModName = "HInterID";
            // The update with OUTPUT raises the counter and returns the new value in a single
            // statement: with HMaxID at 41, this returns 42.
            DataSet ds = oCn.RunProcReturn("update Gy_BillID set HMaxID=HMaxID+1 output inserted.HMaxID where HModName='" + sModName + "'", "Gy_BillID", ref sErr);
            if (ds == null)
            {
                return 0;
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                return isLong(ds.Tables[0].Rows[0]["HMaxID"]);
            }
            // When no counter row matches, the update returns no rows, so the row is created with
            // 1 and 1 is returned as the first ID.
            return oCn.RunProcReturn("insert into Gy_BillID(HModName,HMaxID) values('" + sModName + "',1)", "Gy_BillID", ref sErr) == null ? 0 : 1;
        }

        //生成单据号: 前缀(无则单据类型) + 6位流水号; bUpdate = 占用该号. 出错返回""
        public static string CreateBillCode(string BillType, ref string sErr, bool bUpdate)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sBillType = isStrNull(BillType).Replace("'", "''");
            // With bUpdate, the counter is raised and its new value read back. Without it, the row
            // is only read, so nothing is reserved and the number is a forecast.
            DataSet ds = oCn.RunProcReturn(bUpdate ? "update Gy_BillCode set HMaxNo=HMaxNo+1 output inserted.HPrefix,inserted.HMaxNo where HBillType='" + sBillType + "'" : "select HPrefix,HMaxNo from Gy_BillCode where HBillType='" + sBillType + "'", "Gy_BillCode", ref sErr);
            if (ds == null)
            {
                return "";
            }
            string sPrefix = isStrNull(BillType);
            long lNo = 1;
            string sSql = "insert into Gy_BillCode(HBillType,HPrefix,HMaxNo) values('" + sBillType + "','" + sBillType + "',1)";
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (isStrNull(ds.Tables[0].Rows[0]["HPrefix"]).Trim() != "")
                {
                    sPrefix = isStrNull(ds.Tables[0].Rows[0]["HPrefix"]).Trim();
                }
                // The update already returns the raised value, while the plain read needs 1 added,
                // so both give the same next number: prefix "SC" with HMaxNo 17 yields "SC000018"
                // either way.
                lNo = isLong(ds.Tables[0].Rows[0]["HMaxNo"]) + (bUpdate ? 0 : 1);
            }
            // Only a reserving call creates a missing counter row. A preview with no row returns
            // the bill type plus "000001" and writes nothing.
            if (bUpdate && ds.Tables[0].Rows.Count == 0 && oCn.RunProcReturn(sSql, "Gy_BillCode", ref sErr) == null)
            {
                return "";
            }
            // Pads to at least six digits, so 42 becomes 000042, while numbers past 999999 grow to
            // seven digits.
            return sPrefix + lNo.ToString("000000");
        }

        //权限检查并写日志: 有权限返回 true
        public static bool Security_Log(string sRightName, int iType, bool bMessage, string sUserName)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sUser = isStrNull(sUserName).Replace("'", "''");
            string sRight = isStrNull(sRightName).Replace("'", "''");
            DataSet ds = oCn.RunProcReturn("select count(*) from Gy_UserRight where HUserName='" + sUser + "' and HRightName='" + sRight + "'", "Gy_UserRight", ref sExeReturnInfo);
            bool bRight = ds != null && ds.Tables[0].Rows.Count > 0 && isLong(ds.Tables[0].Rows[0][0]) > 0;
            // Every call logs the attempt with HSuccess 1 or 0. An error in that insert goes to
            // sErrInfo and does not change the result.
            oCn.RunProcReturn("insert into Gy_SecurityLog(HUserName,HRightName,HType,HSuccess,HDate) values('" + sUser + "','" + sRight + "'," + iType.ToString() + "," + (bRight ? "1" : "0") + ",getdate())", "Gy_SecurityLog", ref sErrInfo);
            if (!bRight && bMessage)
            {
                MessageBox.Show("您没有[" + sRightName + "]的权限!" + (ds == null ? "原因:" + sExeReturnInfo : ""), "提示");
            }
            return bRight;
        }

        public static bool Security_Log(string sRightName, Security_Type iType, bool bMessage, string sUserName)
        {
            return Security_Log(sRightName, (int)iType, bMessage, sUserName);
        }
        #endregion

        #region 表格列宽(文件 AppPath/GridView/<用户>/<关键字>.txt, 每列一行: 列名 宽度 可见 显示顺序, 以Tab分隔)
        public static string GridViewFile(string sKey, string sAppPath)
        {
            char[] cBad = Path.GetInvalidFileNameChars();
            string sUser = string.Join("_", isStrNull(CurUserName).Split(cBad));
            // Characters that are invalid in file names become underscores in both the user name
            // and the key, so key "frm:Main" maps to GridView/<user>/frm_Main.txt under the
            // application path.
            return Path.Combine(Path.Combine(Path.Combine(isStrNull(sAppPath) == "" ? AppPath : sAppPath, "GridView"), sUser), string.Join("_", isStrNull(sKey).Split(cBad)) + ".txt");
        }

        public static void SaveGridView(DataGridView grdView, string sKey, string sAppPath)
        {
            string sFile = GridViewFile(sKey, sAppPath);
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewColumn oCol in grdView.Columns)
            {
                sb.Append(oCol.Name + "\t" + oCol.Width + "\t" + (oCol.Visible ? "1" : "0") + "\t" + oCol.DisplayIndex + "\n");
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                File.WriteAllText(sFile, sb.ToString(), Encoding.UTF8);
            }
            catch (Exception e)
            {
                MessageBox.Show("保存列宽失败!原因:" + e.Message, "提示");
            }
        }

        private static void ApplyGridView(DataGridView grdView, string sKey, string sAppPath, bool bAll)
        {
            string sFile = GridViewFile(sKey, sAppPath);
            if (!File.Exists(sFile))
            {
                return;
            }
            SortedDictionary<int, DataGridViewColumn> oOrder = new SortedDictionary<int, DataGridViewColumn>();
            foreach (string sLine in File.ReadAllLines(sFile, Encoding.UTF8))
            {
                string[] sItem = sLine.Split('\t');
                // Lines with fewer than four fields, or naming a column the grid no longer has,
                // are skipped, so old files still load after columns change.
                if (sItem.Length < 4 || !grdView.Columns.Contains(sItem[0]))
                {
                    continue;
                }
                DataGridViewColumn oCol = grdView.Columns[sItem[0]];
                try
                {
                    // Visibility is applied in both modes; the width only in full mode, and only
                    // when the saved width is positive.
                    oCol.Visible = sItem[2] == "1";
                    if (bAll && isInt(sItem[1]) > 0)
                    {
                        oCol.Width = isInt(sItem[1]);
                    }
                }
                catch (Exception)
                {
                }
                // Keyed by saved position, so positions are applied in ascending order; when two
                // lines share a position, the later column wins.
                oOrder[isInt(sItem[3])] = oCol;
            }
            if (!bAll)
            {
                return;
            }
            foreach (KeyValuePair<int, DataGridViewColumn> oItem in oOrder)
            {
                try
                {
                    // Assigning from the lowest position upward lets each column settle before the
                    // next one moves others. For example, saved B=0, C=1 and A=2 set B, then C,
                    // then A. Positions are clamped to 0..ColumnCount-1.
                    oItem.Value.DisplayIndex = Math.Min(Math.Max(oItem.Key, 0), grdView.ColumnCount - 1);
                }
                catch (Exception)
                {
                }
            }
        }

        //读入保存的列宽、显示顺序和隐藏列; 没有保存过则不变
        public static void GetGridView(DataGridView grdView, string sKey, string sAppPath)
        {
            ApplyGridView(grdView, sKey, sAppPath, true);
        }

        //只应用保存的隐藏列(BLL.Gy_GridView_Hide 写入同一文件)
        public static void HideGridView(DataGridView grdView, string sKey, string sAppPath)
        {
            ApplyGridView(grdView, sKey, sAppPath, false);
        }

        //默认列宽: 删除保存的格式(关键字 = 窗体名 + 表格名), 恢复列顺序并自动列宽
        public static void DefaultGridView(DataGridView grdView)
        {
            Form oForm = grdView.FindForm();
            // The key is the form name plus the grid name, so only a file saved under that same
            // key is removed.
            string sFile = GridViewFile((oForm == null ? "" : oForm.Name) + grdView.Name, AppPath);
            try
            {
                // Errors such as a locked file are ignored, and the on-screen reset still runs.
                File.Delete(sFile);
            }
            catch (Exception)
            {
            }
            foreach (DataGridViewColumn oCol in grdView.Columns)
            {
                try
                {
                    oCol.DisplayIndex = oCol.Index;
                }
                catch (Exception)
                {
                }
            }
            grdView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }
        #endregion
    }
}
