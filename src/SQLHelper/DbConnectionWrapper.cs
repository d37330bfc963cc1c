namespace SQLHelper
{
    /// <summary>
    /// ClsCN 的另一个名字（列表窗体与 ClsGy_BaseDemoRelation_Ctl 用它）。
    /// </summary>
    public class DbConnectionWrapper : ClsCN
    {
    }
}
