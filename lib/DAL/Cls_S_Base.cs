/*
 * Lets a derived class show its source-bill view in a multi-select Frm_PickList and turns the
 * picked rows into BillSelect entries in oBillSelectColl. Subclasses only set sView, sBillType and
 * sTitle in their constructors.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 选源单的共同部分：多选列表，选中行放入 oBillSelectColl
    /// </summary>
    public abstract class Cls_S_Base
    {
        public List<DBUtility.BillSelect> oBillSelectColl = new List<DBUtility.BillSelect>();

        /// <summary>
        /// 源单视图(列 hmainid, hsubid …)
        /// </summary>
        protected string sView = "";
        protected string sBillType = "";
        protected string sTitle = "";

        /// <summary>
        /// 显示源单列表，sWhere 如 " And HDeptID=12 "；确定且选中了行时返回 true
        /// </summary>
        public bool Refresh(string sWhere)
        {
            // The collection is reset first, so a failed read or a cancel leaves an empty
            // selection.
            oBillSelectColl = new List<DBUtility.BillSelect>();
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // "1=1" lets sWhere begin with "And".
            DataSet Ds = oCn.RunProcReturn("select * from " + sView + " where 1=1 " + sWhere + " order by hmainid,hsubid", sView, ref ClsPub.sExeReturnInfo);
            if (Ds == null)
            {
                MessageBox.Show("读取源单失败！原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            List<DataRow> oRows = Frm_PickList.Pick(sTitle, Ds.Tables[0], true);
            if (oRows == null)
            {
                return false;
            }
            foreach (DataRow oRow in oRows)
            {
                // Each entry carries the subclass's bill type and the row's hmainid and hsubid.
                oBillSelectColl.Add(new DBUtility.BillSelect() { BillType = sBillType, BillMainID = ClsPub.isLong(oRow["hmainid"]), BillSubID = ClsPub.isLong(oRow["hsubid"]) });
            }
            return oBillSelectColl.Count > 0;
        }
    }
}
