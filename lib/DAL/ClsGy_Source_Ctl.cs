namespace DAL
{
    /// <summary>
    /// 生产资源维护(调用方只创建，不使用其成员)
    /// </summary>
    public class ClsGy_Source_Ctl
    {
    }
}
