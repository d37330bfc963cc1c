/*
 * Loads and saves the header row of a demo bill in table BD_BillDemoMain, one bill per HInterID.
 * AddBill inserts a new row under a freshly created ID, ModifyBill rewrites the editable fields of
 * an existing row, and ShowBill copies a stored row back into omodel. The save paths build SQL
 * text from the fields of omodel and wrap their statements in a transaction on the inherited oCn.
 * Each method reports its outcome through sReturn and rethrows any exception after recording its
 * message.
 */
using System;
using System.Collections.Generic;
using Pub_Class;
using Model;
using System.Data;
using DBUtility;
using SQLHelper;
namespace DAL
{
    public class ClsBD_BillDemo:ClsXt_BaseBill
    {
        /// <summary>
        /// Holds the header values. AddBill and ModifyBill read from it, and ShowBill overwrites
        /// its fields.
        /// </summary>
        public ClsBD_BillDemoMain omodel = new ClsBD_BillDemoMain();
        public List<ClsBD_BillDemoSub> DetailColl = new List<ClsBD_BillDemoSub>();
        public List<ClsBD_BillDemoSub> DetailColl_Source = new List<ClsBD_BillDemoSub>();
        /// <summary>
        /// The keys and view names set here are inherited members, read by the base bill class
        /// rather than by the methods below.
        /// </summary>
        public ClsBD_BillDemo()
        {
            MvarItemKey = "BD_BillDemoMain";
            MvarReportTitle = "无子表单据样例模板";
            BillType = "";
            MvarItemKeyForWeb = "h_v_BD_BillDemoMainForWeb";
            MvarItemKeySubForWeb = "h_v_BD_BillDemoSubForWeb";
        }

        ~ClsBD_BillDemo()
        {
            DetailColl = null;
        }

        /// <summary>
        /// Doubles each apostrophe so the text stays inside one quoted SQL literal. For example,
        /// it's becomes it''s. Null comes back as null, which then concatenates as empty text.
        /// </summary>
        private static string SqlText(string sValue)
        {
            if (sValue == null) { return null; }
            return sValue.Replace("'", "''");
        }

        public override bool ModifyBill(long lngBillKey, ref string sReturn)
        {
            try
            {
                // The update and DeleteRelation share one transaction. If either throws, the catch
                // rolls both back.
                oCn.BeginTran();
                // Updates BD_BillDemoMain, the table AddBill and ShowBill use. HDate goes in
                // through the default DateTime text format. HUpDateDate takes the server time from
                // getdate().
                oCn.RunProc("UpDate BD_BillDemoMain set   HBillNo='" + SqlText(omodel.HBillNo) + "',HDate='" + omodel.HDate + "',HRemark='" + SqlText(omodel.HRemark) + "',HUpDater='" + SqlText(ClsPub.CurUserName) + "',HUpDateDate=getdate()," +
                        "HEmpID =" + omodel.HEmpID.ToString() + ",HDeptID =" + omodel.HDeptID.ToString() + ",HMaterID =" + omodel.HMaterID.ToString() + ",HUnitID =" + omodel.HUnitID.ToString() + " where HInterID=" + lngBillKey.ToString());
                // Runs after the header update and before Commit. It receives sReturn, which the
                // next line overwrites on success.
                DeleteRelation(ref sReturn, lngBillKey);
                sReturn = "修改单据成功！";
                oCn.Commit();
                return true;
            }
            catch (Exception err)
            {
                // On failure the caller gets both the message in sReturn and the rethrown
                // exception, never a false return.
                sReturn = err.Message;
                oCn.RollBack();
                throw err;
            }
        }

        public override bool AddBill(ref string sReturn)
        {
            try
            {
                // The new ID is created before the transaction starts and is kept in
                // omodel.HInterID, where it stays after a successful insert.
                omodel.HInterID = ClsPub.CreateBillID(BillType, ref ClsPub.sExeReturnInfo);

                oCn.BeginTran();
                // HBillType and HBillSubType come from this instance, not from omodel. HInterID
                // and HMoney are written as quoted text, and HDate uses the default DateTime text
                // format.
                oCn.RunProc("Insert Into BD_BillDemoMain   (HBillType,HBillSubType,HInterID,HBillNo,HDate,HYear,HPeriod,HRemark,HDeptID,HEmpID,HMaterID,HUnitID,HMoney)" +
                    "  values('" + this.BillType + "','" + this.HBillSubType + "','" + omodel.HInterID + "','" + SqlText(omodel.HBillNo) + "','" + omodel.HDate + "', " + omodel.HYear.ToString() + "," + omodel.HPeriod.ToString() + ",'" + SqlText(omodel.HRemark) + "'," +
                     omodel.HDeptID.ToString() + "," + omodel.HEmpID.ToString() + ", " + omodel.HMaterID.ToString() + "," + omodel.HUnitID.ToString() + ",'" + omodel.HMoney.ToString() + "') ");

                // The message is set before Commit. If Commit throws, the catch replaces it with
                // the error text.
                sReturn = "新增单据成功！";
                oCn.Commit();
                return true;
            }
            catch (Exception err)
            {
                sReturn = err.Message;
                oCn.RollBack();
                throw err;
            }
        }

        public override bool ShowBill(long lngBillKey, ref string sReturn)
        {
            try
            {
                // Reads only by HInterID and uses the first table of the returned DataSet.
                DataSet ds = oCn.RunProcReturn("Select * from BD_BillDemoMain Where HInterID=" + lngBillKey.ToString(), "BD_BillDemoMain");
                // When no row matches, omodel keeps whatever values it held before and the method
                // returns false.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    sReturn = "单据未找到！";
                    return false;
                }

                // Each column passes through a ClsPub converter, so database nulls become that
                // converter's default value instead of throwing. Audit dates such as HCheckDate
                // stay strings, while HDate becomes a date.
                omodel.HYear =ClsPub.isLong( ds.Tables[0].Rows[0]["HYear"]);
                omodel.HPeriod =ClsPub.isLong(ds.Tables[0].Rows[0]["HPeriod"]);
                omodel.HBillType = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HBillType"]);
                omodel.HInterID =ClsPub.isLong(ds.Tables[0].Rows[0]["HInterID"]);
                omodel.HDate =ClsPub.isDate( ds.Tables[0].Rows[0]["HDate"]);
                omodel.HBillNo = ClsPub.isStrNull( ds.Tables[0].Rows[0]["HBillNo"]) ;
                omodel.HBillStatus =ClsPub.isInt( ds.Tables[0].Rows[0]["HBillStatus"]);
                omodel.HCheckItemNowID =ClsPub.isLong( ds.Tables[0].Rows[0]["HCheckItemNowID"]);
                omodel.HCheckItemNextID =ClsPub.isLong( ds.Tables[0].Rows[0]["HCheckItemNextID"]);
                omodel.HCheckFlowID =ClsPub.isLong( ds.Tables[0].Rows[0]["HCheckFlowID"]);
                omodel.HRemark = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HRemark"]);
                omodel.HBackDate = ClsPub.isStrNull( ds.Tables[0].Rows[0]["HBackDate"]);
                omodel.HBacker =ClsPub.isStrNull( ds.Tables[0].Rows[0]["HBacker"]);
                omodel.HCheckDate = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HCheckDate"]);
                omodel.HChecker =ClsPub.isStrNull( ds.Tables[0].Rows[0]["HChecker"]);
                omodel.HMaker =ClsPub.isStrNull( ds.Tables[0].Rows[0]["HMaker"]);
                omodel.HMakeDate = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HMakeDate"]);
                omodel.HUpDateDate = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HUpDateDate"]);
                omodel.HUpDater = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HUpDater"]);
                omodel.HCloseDate = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HCloseDate"]);
                omodel.HCloseMan = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HCloseMan"]);
                omodel.HCloseType = ClsPub.isBool(ds.Tables[0].Rows[0]["HCloseType"]);
                omodel.HDeleteDate = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HDeleteDate"]);
                omodel.HDeleteMan = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HDeleteMan"]);
                omodel.HEmpID = ClsPub.isLong(ds.Tables[0].Rows[0]["HEmpID"]);
                omodel.HDeptID = ClsPub.isLong(ds.Tables[0].Rows[0]["HDeptID"]);
                omodel.HMaterID = ClsPub.isLong(ds.Tables[0].Rows[0]["HMaterID"]);
                omodel.HUnitID = ClsPub.isLong(ds.Tables[0].Rows[0]["HUnitID"]);
                omodel.HMoney = ClsPub.isDoule(ds.Tables[0].Rows[0]["HMoney"]);

                sReturn = "显示单据成功！";
                return true;
            }
            catch (Exception err)
            {
                // No transaction is open here, so there is nothing to roll back.
                sReturn = err.Message;
                throw err;
            }
        }
    }
}
