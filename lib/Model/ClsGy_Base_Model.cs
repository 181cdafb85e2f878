/*
 * Plain record with a long HItemID and two strings, HNumber and HName, that start empty.
 */
namespace Model
{
    /// <summary>
    /// 基础资料(部门、班组、职员、计量单位、工作中心、优先级、客户等)
    /// </summary>
    public class ClsGy_Base_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
    }
}
