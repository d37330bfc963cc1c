namespace DBUtility
{
    /// <summary>
    /// 基础资料实体的基类
    /// </summary>
    public class ClsGy_Base_Model
    {
    }
}
