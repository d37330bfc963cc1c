/*
 * Carries one header row of BD_BaseDemoBillMain between the DAL bill class and its callers.
 * ShowBill reads every field except HReason, and AddBill and ModifyBill write those same fields.
 */
namespace Model
{
    /// <summary>
    ///用作单据主表的实体对象
    /// </summary>
    public class ClsBD_BaseDemoBillMain : DBUtility.ClsXt_BaseBillMain
    {
        public ClsBD_BaseDemoBillMain()
        {
        }
        public long HSupID;
        public long HWHID;
        public long HSCWHID;
        public long HEmpID;
        public long HManagerID;
        public long HSecManagerID;
        public long HKeeperID;
        public long HDeptID;
        public string HExplanation;
        public string HInnerBillNo;
        public bool HRedBlueFlag;
        public string HReason;

    }
}
