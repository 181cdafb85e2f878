/*
 * Database helper bound to the "ClsCN" connection string; all behaviour is inherited.
 */
namespace SQLHelper
{
    //ERP(APS)数据库: 配置文件连接串 "ClsCN"
    public class ClsCN : Pub_Class.ClsSqlHelper
    {
        public ClsCN() : base("ClsCN")
        {
        }
    }
}
