/*
 * Opens a pick list for one kind of base record and, when the user picks a row, writes it into a
 * TextBox. A department shows its name, while material, supplier and warehouse show their number,
 * and every case stores the internal id in Tag. Each method builds a view object and calls
 * RefreshView, which shows the list and fills omodel. omodel is copied only on a true result, so a
 * cancelled pick leaves the box as it was.
 */
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// 基础资料选择, 结果放入文本框: 部门 Text=名称、Tag=内码; 物料、供应商、仓库 Text=代码、Tag=内码
    /// </summary>
    public static class ClsBaseSelect
    {
        //K3 供应商、仓库帮助
        private class ClsK3_Supplier_Select : DAL.ClsBaseView<Model.ClsGy_Base_Model>
        {
            /// <summary>
            /// Supplier rows come from the K3 database; the select renames FItemID, FNumber and
            /// FName to HItemID, HNumber and HName, so the shared model fields are filled by name.
            /// </summary>
            public ClsK3_Supplier_Select()
            {
                sTitle = "供应商";
                sSelect = "select FItemID HItemID,FNumber HNumber,FName HName from t_Supplier";
                bK3 = true;
            }
        }

        /// <summary>
        /// Same column renaming as the supplier view, read from t_Stock on the K3 database.
        /// </summary>
        private class ClsK3_Stock_Select : DAL.ClsBaseView<Model.ClsGy_Base_Model>
        {
            public ClsK3_Stock_Select()
            {
                sTitle = "仓库";
                sSelect = "select FItemID HItemID,FNumber HNumber,FName HName from t_Stock";
                bK3 = true;
            }
        }

        /// <summary>
        /// 选部门; bK3 = true 取 K3 部门, false 取本系统部门
        /// </summary>
        public static void SetTextByDept(TextBox txt, bool bK3)
        {
            // The cast on the K3 branch gives both arms of the conditional a common type; either
            // view fills the same model fields.
            DAL.ClsBaseView<Model.ClsGy_Base_Model> oView = bK3 ? (DAL.ClsBaseView<Model.ClsGy_Base_Model>)new DAL.ClsK3_Department_View() : new DAL.ClsGy_Department_View();
            if (oView.RefreshView())
            {
                txt.Text = oView.omodel.HName;
                txt.Tag = oView.omodel.HItemID;
            }
        }

        public static void SetTextByMaterial(TextBox txt)
        {
            DAL.ClsGy_Material_View oView = new DAL.ClsGy_Material_View();
            if (oView.RefreshView())
            {
                txt.Text = oView.omodel.HNumber;
                txt.Tag = oView.omodel.HItemID;
            }
        }

        public static void SetTextBySupplier(TextBox txt)
        {
            ClsK3_Supplier_Select oView = new ClsK3_Supplier_Select();
            if (oView.RefreshView())
            {
                txt.Text = oView.omodel.HNumber;
                txt.Tag = oView.omodel.HItemID;
            }
        }

        /// <summary>
        /// 选仓库(K3); bK3 只有 K3 仓库
        /// </summary>
        public static void SetTextByWarehouse(TextBox txt, bool bK3)
        {
            ClsK3_Stock_Select oView = new ClsK3_Stock_Select();
            if (oView.RefreshView())
            {
                txt.Text = oView.omodel.HNumber;
                txt.Tag = oView.omodel.HItemID;
            }
        }
    }
}
