namespace DAL
{
    /// <summary>
    /// 投料单明细(缺料分析用)
    /// </summary>
    public class Cls_ICTLDetail
    {
        /// <summary>物料代码</summary>
        public string WLDM = "";
        /// <summary>物料名称</summary>
        public string WLMC = "";
        /// <summary>规格型号</summary>
        public string GGXH = "";
        /// <summary>产品代码</summary>
        public string MainWLDM = "";
        /// <summary>产品名称</summary>
        public string MainWLMC = "";
        /// <summary>库存数量</summary>
        public double StockAmount;
        /// <summary>在途数量</summary>
        public double OrderAmount;
        /// <summary>应发数量</summary>
        public double YFSL;
        /// <summary>领料数</summary>
        public double LLS;
        /// <summary>补料数</summary>
        public double BLS;
        /// <summary>生产任务单数量</summary>
        public float FAuxQty;
        /// <summary>计划投料数</summary>
        public float JHTLS;
    }
}
