/*
 * Public fields that a bill main-table entity inherits: key HInterID, number, date, year and
 * period, status, approval-flow IDs, and who/when pairs for making, updating, checking, backing,
 * closing and deleting, with the dates kept as strings.
 */
using System;

namespace DBUtility
{
    /// <summary>
    /// 单据主表实体的基类
    /// </summary>
    public class ClsXt_BaseBillMain
    {
        public Int64 HInterID;
        public String HBillNo;
        public DateTime HDate;
        public String HBillType;
        public Int64 HYear;
        public Int64 HPeriod;
        public String HRemark;
        public Int32 HBillStatus;
        public Int64 HCheckItemNowID;
        public Int64 HCheckItemNextID;
        public Int64 HCheckFlowID;
        public String HBacker;
        public String HBackDate;
        public String HChecker;
        public String HCheckDate;
        public String HMaker;
        public String HMakeDate;
        public String HUpDater;
        public String HUpDateDate;
        public String HCloseMan;
        public String HCloseDate;
        public Boolean HCloseType;
        public String HDeleteMan;
        public String HDeleteDate;
    }
}
