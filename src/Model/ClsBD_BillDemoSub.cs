namespace Model
{
    /// <summary>
    /// 无子表单据样例的子表实体（此单据不写子表）
    /// </summary>
    public class ClsBD_BillDemoSub : DBUtility.ClsXt_BaseBillSub
    {
    }
}
