/*
 * Shared base for base-data lookups: a subclass sets sTitle, sets sSelect with its columns renamed
 * to the model's field names, and sets bK3 to choose the database. Every query wraps sSelect as a
 * subquery, so filters can refer to the renamed columns. RefreshView shows a pick list filtered by
 * WherePart and sorted by number. GetInfoByID and GetInfoByNumber load the first matching row
 * without a dialog. Both paths end in FillModel, so a caller reads the result from omodel after a
 * true return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 基础资料帮助类的共同部分：过滤条件、帮助列表、按内码/代码取资料
    /// omodel 与 oModel 是同一个对象
    /// </summary>
    public abstract class ClsBaseView<TModel> where TModel : new()
    {
        public TModel omodel = new TModel();
        public TModel oModel
        {
            get { return omodel; }
            set { omodel = value; }
        }

        /// <summary>
        /// 帮助列表的过滤条件(输入的代码或名称)
        /// </summary>
        public string WherePart = "";

        /// <summary>
        /// 帮助列表标题
        /// </summary>
        protected string sTitle = "";

        /// <summary>
        /// 取资料的语句，列名为模型的字段名(HItemID,HNumber,HName…)
        /// </summary>
        protected string sSelect = "";

        /// <summary>
        /// true 读 K3 数据库，false 读 ERP 数据库
        /// </summary>
        protected bool bK3 = false;

        protected DataSet GetData(string sWhere)
        {
            // The 1=1 lets every caller append conditions that start with and; for example,
            // GetInfoByID adds " and HItemID=5".
            string sSql = "select * from (" + sSelect + ") a where 1=1 " + sWhere;
            if (bK3)
            {
                // Errors from either connection go to the shared ClsPub.sExeReturnInfo, which
                // ShowList displays on failure.
                return new SQLHelper.ClsCNK3().RunProcReturn(sSql, "a", ref ClsPub.sExeReturnInfo);
            }
            return new SQLHelper.ClsCN().RunProcReturn(sSql, "a", ref ClsPub.sExeReturnInfo);
        }

        /// <summary>
        /// 按条件取第一条资料放入模型
        /// </summary>
        protected bool GetInfo(string sWhere)
        {
            DataSet Ds = GetData(sWhere);
            if (Ds == null || Ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            FillModel(Ds.Tables[0].Rows[0]);
            return true;
        }

        protected void FillModel(DataRow oRow)
        {
            // Only public fields are matched, by exact column name; a field with no matching
            // column keeps its earlier value.
            foreach (FieldInfo oField in typeof(TModel).GetFields())
            {
                if (oRow.Table.Columns.Contains(oField.Name))
                {
                    object oValue = oRow[oField.Name];
                    Type oType = oField.FieldType;
                    if (oValue == DBNull.Value)
                    {
                        // DBNull becomes an empty string or the type's default (for example 0 for
                        // a long) before the conversion.
                        oValue = oType == typeof(string) ? "" : Activator.CreateInstance(oType);
                    }
                    oField.SetValue(omodel, Convert.ChangeType(oValue, oType));
                }
            }
        }

        /// <summary>
        /// 帮助列表的过滤：代码或名称包含 WherePart
        /// </summary>
        protected string GetFilter()
        {
            string sPart = ClsPub.isStrNull(WherePart).Trim().Replace("'", "''");
            if (sPart == "")
            {
                return "";
            }
            return " and (HNumber like '%" + sPart + "%' or HName like '%" + sPart + "%')";
        }

        /// <summary>
        /// 显示帮助列表，选中一行时放入模型
        /// </summary>
        protected bool ShowList(string sWhere)
        {
            DataSet Ds = GetData(sWhere + GetFilter() + " order by HNumber");
            if (Ds == null)
            {
                MessageBox.Show("读取" + sTitle + "失败！原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            // Multi-select is off, so the first row of a non-null result is the one picked; null
            // means the user cancelled.
            List<DataRow> oRows = Frm_PickList.Pick(sTitle, Ds.Tables[0], false);
            if (oRows == null)
            {
                return false;
            }
            FillModel(oRows[0]);
            return true;
        }

        public bool RefreshView()
        {
            return ShowList("");
        }

        public bool GetInfoByID(long HItemID)
        {
            return GetInfo(" and HItemID=" + HItemID.ToString());
        }

        public bool GetInfoByNumber(string HNumber)
        {
            return GetInfo(" and HNumber='" + ClsPub.isStrNull(HNumber).Trim().Replace("'", "''") + "'");
        }
    }
}
