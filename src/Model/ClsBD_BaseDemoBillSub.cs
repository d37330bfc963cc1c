/*
 * Carries one detail row of BD_BaseDemoBillSub. ShowBill fills it, and AddBill and ModifyBill
 * insert it. HTaxPrice and HTaxMoney are left untouched on every path.
 */
namespace Model
{
    /// <summary>
    ///用作单据子表的实体对象
    /// </summary>
    public class ClsBD_BaseDemoBillSub : DBUtility.ClsXt_BaseBillSub
    {
        public ClsBD_BaseDemoBillSub()
        {
        }
        public long HMaterID;
        public long HUnitID;
        public double HQty;
        public double HPrice;
        public double HMoney;
        public double HTaxPrice;
        public double HTaxMoney;
        public long HWHID;
        public long HSCWHID;
        public long HSPID;
        public long HSCSPID;
        public string HBatchNo;

    }
}
