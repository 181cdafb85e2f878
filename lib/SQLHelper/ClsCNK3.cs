namespace SQLHelper
{
    //K3 数据库: 配置文件连接串 "ClsCNK3"; BeginTran/Commit/RollBack 见基类
    public class ClsCNK3 : Pub_Class.ClsSqlHelper
    {
        public ClsCNK3() : base("ClsCNK3")
        {
        }
    }
}
