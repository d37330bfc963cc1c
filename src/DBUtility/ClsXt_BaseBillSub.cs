/*
 * Detail-row fields: the owning bill's HInterID, the row's HEntryID, a remark, and the source bill
 * row it came from.
 */
using System;

namespace DBUtility
{
    /// <summary>
    /// 单据子表实体的基类
    /// </summary>
    public class ClsXt_BaseBillSub
    {
        public Int64 HInterID;
        public Int64 HEntryID;
        public String HRemark;
        public Int64 HSourceInterID;
        public Int64 HSourceEntryID;
        public String HSourceBillNo;
        public String HSourceBillType;
    }
}
