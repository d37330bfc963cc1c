/*
 * Process-wide shared state and helpers. They hold the current user name and the last error
 * message, which ClsCN and the base classes leave in sExeReturnInfo. The conversions fall back to
 * 0, "" or DateTime.MinValue instead of throwing. The database helpers cover server time, new bill
 * IDs and numbers, and rights checks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SQLHelper;

namespace Pub_Class
{
    /// <summary>
    /// 公用变量与函数
    /// </summary>
    public class ClsPub
    {
        //单据状态
        public enum Enum_BillStatus { oAddNew, oModify, oView, billsave }
        //编辑模式
        public enum Enum_InputMode { View }

        public static String CurUserName = "";         //当前用户
        /// <summary>
        /// Each failure that reports here overwrites it, so read it right after the failing call.
        /// </summary>
        public static String sExeReturnInfo = "";      //最近一次执行的反馈信息

        public static String BoolToString(Boolean bValue)
        {
            return bValue ? "1" : "0";
        }

        public static Boolean isBool(Object oValue)
        {
            String sValue = isStrNull(oValue).Trim();
            Boolean bValue;
            if (Boolean.TryParse(sValue, out bValue)) { return bValue; }
            // "True" or "false" in any case are read directly; otherwise any non-zero number is
            // true, so "1" is true while "0", "" and "yes" are false.
            return isDoule(sValue) != 0;
        }

        public static DateTime isDate(Object oValue)
        {
            DateTime dValue;
            if (oValue is DateTime) { return (DateTime)oValue; }
            return DateTime.TryParse(isStrNull(oValue), out dValue) ? dValue : DateTime.MinValue;
        }

        public static Double isDoule(Object oValue)
        {
            Double dValue;
            // Parses with the current culture; null, DBNull and bad text give 0.
            return Double.TryParse(isStrNull(oValue), out dValue) ? dValue : 0;
        }

        public static Int64 isLong(Object oValue)
        {
            Int64 lValue;
            // A decimal string such as "3.5" is not a valid Int64 and gives 0.
            return Int64.TryParse(isStrNull(oValue), out lValue) ? lValue : 0;
        }

        public static Int32 isInt(Object oValue)
        {
            Int32 iValue;
            return Int32.TryParse(isStrNull(oValue), out iValue) ? iValue : 0;
        }

        public static String isStrNull(Object oValue)
        {
            return oValue == null || oValue is DBNull ? "" : oValue.ToString();
        }

        //服务器当前日期时间（调用处传 -1）
        public static DateTime GetServerDate(Int32 iType)
        {
            DataSet ds = new ClsCN().RunProcReturn("select getdate()", "getdate");
            return isDate(ds.Tables[0].Rows[0][0]);
        }

        //取一个新的单据内码
        public static Int64 CreateBillID(String sBillType, ref String sReturn)
        {
            // The insert makes the table's identity issue the next number, which @@IDENTITY reads
            // back in the same batch; on failure the method returns 0 with the reason in sReturn.
            DataSet ds = new ClsCN().RunProcReturn("insert into Xt_BillID (HBillType) values (@p0); select @@IDENTITY", "Xt_BillID", sBillType);
            if (ds == null)
            {
                sReturn = sExeReturnInfo;
                return 0;
            }
            return isLong(ds.Tables[0].Rows[0][0]);
        }

        //取一个新的单据号：单据类型加新内码（调用处传 true）
        public static String CreateBillCode(String sBillType, ref String sReturn, Boolean bAddNew)
        {
            // The ID is padded to six digits: type "PO" with ID 42 gives "PO000042", ID 1234567
            // gives "PO1234567", and a failed ID gives "PO000000".
            return sBillType + CreateBillID(sBillType, ref sReturn).ToString("000000");
        }

        //判断用户是否有此权限，并记录这次检查；无权限且 bShowMessage 时提示
        public static Boolean Security_Log(String sRightName, Int32 iType, Boolean bShowMessage, String sUserName)
        {
            ClsCN oCn = new ClsCN();
            DataSet ds = oCn.RunProcReturn("select HRightName from Xt_UserRight where HUserName=@p0 and HRightName=@p1", "Xt_UserRight", sUserName, sRightName);
            // Allowed only when a row pairs this user with this right; a failed query counts as
            // denied.
            Boolean bAllow = ds != null && ds.Tables[0].Rows.Count > 0;
            // Every check is logged, whether allowed or not, and a failure while logging throws
            // out of this method.
            oCn.RunProc("insert into Xt_SecurityLog (HUserName,HRightName,HType,HAllow,HDate) values (@p0,@p1,@p2,@p3,getdate())", sUserName, sRightName, iType, bAllow);
            if (!bAllow && bShowMessage)
            {
                MessageBox.Show("您没有【" + sRightName + "】的权限！", "提示");
            }
            return bAllow;
        }
    }
}
