/*
 * Helpers shared by the bill data classes. They turn values into SQL literals, build insert
 * statements, fill models from rows by public field name, and run queries and statements on the
 * ERP connection. They also hold the set and clear logic for check, close and void marks. Reads go
 * through Get, which turns a null result or a non-empty error text into null plus a message, and
 * writes go through Exec. Mark, FindSortLine, Scalar and NewID all build on Get.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 单据类共用：拼写SQL的值、按模型字段读写表、审核/关闭/作废的标记
    /// </summary>
    internal static class ClsDAL_BillSql
    {
        /// <summary>
        /// 字段值写成SQL常量（日期 yyyy-MM-dd HH:mm:ss；名字以Date结尾的字符串字段按日期写，空为null）
        /// </summary>
        public static string V(string sName, object oValue)
        {
            // Order matters: DateTime and bool are caught before the string checks, and the
            // name-based date rule applies only to strings. For example, V("HDate", "") gives null
            // while V("HRemark", "") gives ''.
            if (oValue is DateTime)
            {
                return D((DateTime)oValue);
            }
            if (oValue is bool)
            {
                return (bool)oValue ? "1" : "0";
            }
            if (oValue is string && sName.EndsWith("Date"))
            {
                if (((string)oValue).Trim() == "")
                {
                    return "null";
                }
                return D(ClsPub.isDate(oValue));
            }
            // Strings and null both pass through isStrNull and are then quoted by S.
            if (oValue is string || oValue == null)
            {
                return S(ClsPub.isStrNull(oValue));
            }
            // Numbers use the invariant culture, so a decimal point is never written as a comma;
            // 1.5 stays 1.5.
            return Convert.ToString(oValue, CultureInfo.InvariantCulture);
        }

        public static string S(string sValue)
        {
            return "'" + sValue.Replace("'", "''") + "'";
        }

        public static string D(DateTime dValue)
        {
            // Years before 1900 are raised to 1900-01-01, so DateTime.MinValue is written as
            // '1900-01-01 00:00:00'.
            if (dValue.Year < 1900)
            {
                dValue = new DateTime(1900, 1, 1);
            }
            return "'" + dValue.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// 某天：HDate>='当天' and HDate<'次日'
        /// </summary>
        public static string Day(string sCol, DateTime dValue)
        {
            // The half-open range covers the whole day including its times: 23:59 on the day
            // matches, while midnight of the next day does not.
            return sCol + ">=" + D(dValue.Date) + " and " + sCol + "<" + D(dValue.Date.AddDays(1));
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// insert：列 = 模型的公共字段(列表除外) + 附加列
        /// </summary>
        public static string InsertSql(string sTable, object oModel, string sExtCols, string sExtValues)
        {
            StringBuilder sCols = new StringBuilder();
            StringBuilder sValues = new StringBuilder();
            foreach (FieldInfo oField in oModel.GetType().GetFields())
            {
                // Generic fields, such as detail lists, are left out; every other public field
                // becomes a column with its own name.
                if (oField.FieldType.IsGenericType)
                {
                    continue;
                }
                sCols.Append(oField.Name).Append(",");
                sValues.Append(V(oField.Name, oField.GetValue(oModel))).Append(",");
            }
            // The extra columns and values follow the field list's trailing comma, and TrimEnd
            // then drops any trailing comma, so empty extras still give a well-formed list.
            sCols.Append(sExtCols);
            sValues.Append(sExtValues);
            return "insert into " + sTable + " (" + sCols.ToString().TrimEnd(',') + ") values (" + sValues.ToString().TrimEnd(',') + ")";
        }

        /// <summary>
        /// 把一行的值按列名填入模型的同名字段
        /// </summary>
        public static void Fill(DataRow oRow, object oModel)
        {
            foreach (FieldInfo oField in oModel.GetType().GetFields())
            {
                if (!oRow.Table.Columns.Contains(oField.Name))
                {
                    continue;
                }
                object oValue = oRow[oField.Name];
                Type t = oField.FieldType;
                // Each value is converted through the ClsPub helper for its field type, and fields
                // of any other type are left unchanged. An object field gets 0 for DBNull.
                if (t == typeof(long)) oField.SetValue(oModel, ClsPub.isLong(oValue));
                else if (t == typeof(int)) oField.SetValue(oModel, ClsPub.isInt(oValue));
                else if (t == typeof(double)) oField.SetValue(oModel, ClsPub.isDoule(oValue));
                else if (t == typeof(float)) oField.SetValue(oModel, ClsPub.isSingle(oValue));
                else if (t == typeof(bool)) oField.SetValue(oModel, ClsPub.isBool(oValue));
                else if (t == typeof(DateTime)) oField.SetValue(oModel, ClsPub.isDate(oValue));
                else if (t == typeof(string)) oField.SetValue(oModel, ClsPub.isStrNull(oValue));
                else if (t == typeof(object)) oField.SetValue(oModel, oValue == DBNull.Value ? (object)0 : oValue);
            }
        }

        /// <summary>
        /// Builds one new T per row in table order; an empty table gives an empty list.
        /// </summary>
        public static List<T> FillList<T>(DataTable oTable) where T : new()
        {
            List<T> oColl = new List<T>();
            foreach (DataRow oRow in oTable.Rows)
            {
                T oItem = new T();
                Fill(oRow, oItem);
                oColl.Add(oItem);
            }
            return oColl;
        }

        /// <summary>
        /// 查询，出错返回null，原因写入sReturn
        /// </summary>
        public static DataTable Get(string sSql, ref string sReturn)
        {
            string sErr = "";
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet ds = oCn.RunProcReturn(sSql, "Bill", ref sErr);
            // A non-empty error text counts as failure even when a DataSet came back.
            if (ds == null || ds.Tables.Count == 0 || (sErr != null && sErr.Trim() != ""))
            {
                // The caller always gets a message: the reported error, or a generic text when
                // none was given.
                sReturn = ClsPub.isStrNull(sErr) == "" ? "读取数据失败！" : sErr;
                return null;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 依次执行多条语句，某条出错即停止
        /// </summary>
        public static bool Exec(ref string sReturn, params string[] sSqls)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            foreach (string sSql in sSqls)
            {
                string sErr = "";
                // The returned DataSet is ignored, and only the error text decides whether to go
                // on. Statements that already ran are not undone here.
                oCn.RunProcReturn(sSql, "Exec", ref sErr);
                if (sErr != null && sErr.Trim() != "")
                {
                    sReturn = sErr;
                    return false;
                }
            }
            sReturn = "";
            return true;
        }

        /// <summary>
        /// 单个值(第一行第一列)，没有时返回 null
        /// </summary>
        public static object Scalar(string sSql)
        {
            string sErr = "";
            DataTable oTable = Get(sSql, ref sErr);
            if (oTable == null || oTable.Rows.Count == 0)
            {
                // Null covers both a failed query and an empty result; the error text is dropped.
                return null;
            }
            return oTable.Rows[0][0];
        }

        public static long NewID(string sTable)
        {
            // The next id is the largest HInterID plus one; an empty table gives 0 + 1 = 1.
            return ClsPub.isLong(Scalar("select isnull(max(HInterID),0)+1 from " + sTable)) ;
        }

        /// <summary>
        /// 审核/关闭/作废 及其反操作：sMan 为 HChecker/HCloseMan/HDeleteMan，写人和日期；
        /// 审核要求未作废，反审核要求未关闭，作废要求未审核
        /// </summary>
        public static bool Mark(string sTable, long HInterID, string sMan, bool bSet, ref string sReturn, ref string sDate)
        {
            DataTable oTable = Get("select * from " + sTable + " where HInterID=" + HInterID.ToString(), ref sReturn);
            if (oTable == null)
            {
                return false;
            }
            if (oTable.Rows.Count == 0)
            {
                sReturn = "单据不存在！";
                return false;
            }
            DataRow oRow = oTable.Rows[0];
            // Any sMan other than HChecker or HCloseMan is treated as the void column, both for
            // the message text and for the date column below.
            string sOper = sMan == "HChecker" ? "审核" : (sMan == "HCloseMan" ? "关闭" : "作废");
            // A mark counts as set when its person column is non-blank; the date column is not
            // consulted.
            bool bDone = ClsPub.isStrNull(oRow[sMan]).Trim() != "";
            if (bSet && bDone)
            {
                sReturn = "单据已经" + sOper + "！";
                return false;
            }
            if (!bSet && !bDone)
            {
                sReturn = "单据没有" + sOper + "！";
                return false;
            }
            // Beyond the basic set and clear check, checking needs the bill not voided, unchecking
            // needs it not closed, and voiding needs it not checked. Close and unvoid add no rule.
            if (bSet && sMan == "HChecker" && ClsPub.isStrNull(oRow["HDeleteMan"]).Trim() != "")
            {
                sReturn = "单据已经作废，不能审核！";
                return false;
            }
            if (!bSet && sMan == "HChecker" && ClsPub.isStrNull(oRow["HCloseMan"]).Trim() != "")
            {
                sReturn = "单据已经关闭，不能反审核！";
                return false;
            }
            if (bSet && sMan == "HDeleteMan" && ClsPub.isStrNull(oRow["HChecker"]).Trim() != "")
            {
                sReturn = "单据已经审核，不能作废！";
                return false;
            }
            string sDateCol = sMan == "HChecker" ? "HCheckDate" : (sMan == "HCloseMan" ? "HCloseDate" : "HDeleteDate");
            // sDate returns the stamp written, or empty when clearing, for the caller to show
            // without rereading the row.
            sDate = bSet ? Now() : "";
            // Setting writes the current user and the time; clearing writes an empty name and a
            // null date.
            return Exec(ref sReturn, "update " + sTable + " set " + sMan + "=" + S(bSet ? ClsPub.CurUserName : "") + "," + sDateCol + "=" + (bSet ? S(sDate) : "null") + " where HInterID=" + HInterID.ToString());
        }

        /// <summary>
        /// 排程行：按单据主内码找到 生产计划排程/自动排程/主生产月计划 的那一行
        /// </summary>
        public static DataRow FindSortLine(long HInterID, ref string sTable)
        {
            string sErr = "";
            // Tables are tried in this order, and the first whose Main table holds the id wins;
            // sTable receives the base name without Main.
            foreach (string sName in new string[] { "Sc_ICMOSortBill", "Sc_WorkBillAutoSortBill", "Sc_WorkBillMonthSortBill" })
            {
                DataTable oTable = Get("select * from " + sName + "Main where HInterID=" + HInterID.ToString(), ref sErr);
                if (oTable != null && oTable.Rows.Count > 0)
                {
                    sTable = sName;
                    return oTable.Rows[0];
                }
            }
            // Null when no table has the id; a query error is treated the same as not found.
            return null;
        }
    }
}
