/*
 * Base class for a bill kept in a main table (MvarItemKey) and a detail table (MvarItemKeySub),
 * with rows of both keyed by HInterID. Add, modify and show return false until a subclass
 * overrides them. The shared helpers all run on the one oCn field, so they join any transaction a
 * caller has begun on it; without one, each statement stands alone. The existence checks go
 * through Exists, which throws when the query fails instead of reporting "not found".
 */
using System;
using System.Data;
using Pub_Class;
using SQLHelper;

namespace DBUtility
{
    /// <summary>
    /// 单据的基类：MvarItemKey 为主表，MvarItemKeySub 为子表；下列公用操作都在 oCn 上执行，从而加入调用者的事务。
    /// </summary>
    public class ClsXt_BaseBill
    {
        public ClsCN oCn = new ClsCN();
        public String MvarItemKey = "";
        public String MvarItemKeySub = "";
        public String MvarItemKeySub2 = "";
        public String MvarItemKeySub3 = "";
        public String MvarItemKeySub4 = "";
        public String MvarItemKeyForWeb = "";
        public String MvarItemKeySubForWeb = "";
        public String MvarReportTitle = "";
        public String BillType = "";
        public String HBillSubType = "";

        public virtual Boolean AddBill(ref String sReturn)
        {
            return false;
        }

        public virtual Boolean ModifyBill(Int64 lngBillKey, ref String sReturn)
        {
            return false;
        }

        public virtual Boolean ShowBill(Int64 lngBillKey, ref String sReturn)
        {
            return false;
        }

        //清除子表各行与源单的关联；无子表的单据没有关联
        public Boolean DeleteRelation(ref String sReturn, Int64 lngBillKey)
        {
            // A blank sub-table name skips the update and still reports success.
            if (MvarItemKeySub.Trim() != "")
            {
                oCn.RunProc("Update " + MvarItemKeySub + " set HSourceInterID=0,HSourceEntryID=0,HSourceBillNo='',HSourceBillType='' where HInterID=@p0", lngBillKey);
            }
            return true;
        }

        //删除子表各行
        public void DeleteBillSub(Int64 lngBillKey)
        {
            // Errors thrown by RunProc reach the caller.
            oCn.RunProc("Delete from " + MvarItemKeySub + " where HInterID=@p0", lngBillKey);
        }

        //单据号是否已被别的单据占用
        public Boolean IsExistBillNo(ref String sReturn, String sBillNo, ClsPub.Enum_BillStatus oBillStatus, Int64 lngBillKey)
        {
            // The bill's own HInterID is excluded, so a bill that keeps its number while being
            // modified is not reported as a duplicate.
            return Exists(ref sReturn, "select HInterID from " + MvarItemKey + " where HBillNo=@p0 and HInterID<>@p1", sBillNo, lngBillKey);
        }

        //单据内码是否已存在
        public Boolean IsExistMainID(ref String sReturn, Int64 lngBillKey, ClsPub.Enum_BillStatus oBillStatus)
        {
            return Exists(ref sReturn, "select HInterID from " + MvarItemKey + " where HInterID=@p0", lngBillKey);
        }

        private Boolean Exists(ref String sReturn, String sSQL, params Object[] sValues)
        {
            // A null result means the query failed; the message is copied to sReturn and then
            // thrown, so a failure never reads as "no row".
            DataSet ds = oCn.RunProcReturn(sSQL, MvarItemKey, sValues);
            if (ds == null)
            {
                sReturn = ClsPub.sExeReturnInfo;
                throw new Exception(sReturn);
            }
            return ds.Tables[0].Rows.Count > 0;
        }
    }
}
