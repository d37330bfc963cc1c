/*
 * Reads and writes rows of the Gy_BaseDemoRelation table through the shared oCn connection,
 * building each SQL statement by string concatenation. DetailColl is the state the methods share:
 * ShowBill refills it from the rows of one HItemID, and AddNew and ModifyByID insert one row per
 * model in it, so callers fill it before saving. AddNew, ModifyByID and BatchModifyBill run inside
 * a transaction and roll back on failure. The two save methods rethrow, while the others put the
 * exception message in sReturn and return false. CheckBill and AbandonCheck set or clear the
 * checker fields for one HItemID.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Collections.Generic;

using Pub_Class;
using SQLHelper;
using DBUtility;
namespace DAL
{
    /// <summary>
    /// 关联基础资料设置通用管理
    /// </summary>
    public class ClsGy_BaseDemoRelation_Ctl : ClsGy_Base_Ctl
    {
        /// <summary>
        /// BeginTran, Commit and RollBack in every method go through this one per-instance connection.
        /// </summary>
        private ClsCN oCn = new ClsCN();
        /// <summary>
        /// Models for one bill; an empty list makes AddNew commit nothing and leaves ModifyByID
        /// with only the deletion.
        /// </summary>
        public List<Model.ClsGy_BaseDemoRelation_Model> DetailColl = new List<Model.ClsGy_BaseDemoRelation_Model>();
        public ClsGy_BaseDemoRelation_Ctl()
        {
            //初始化内容
            MvarItemKey = "Gy_BaseDemoRelation";
            // The item key names the same table that every statement here uses.
            MvarReportTitle = "关联基础资料设置";
        }

        //转义单引号
        private static String SqlText(String sValue)
        {
            // Doubles each single quote so text fits inside a quoted SQL literal, e.g. it's
            // becomes it''s; null becomes an empty string, so a null remark or maker is stored as
            // ''.
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        //取消通过
        public Boolean AbandonCheck(Int64 lngBillKey, ref String sReturn)
        {
            try
            { 
                // Clears the checker and sets the check date to NULL on every row with this
                // HItemID, without a transaction.
                oCn.RunProc(" Update Gy_BaseDemoRelation set HChecker='',HCheckDate=null Where HItemID=" + lngBillKey.ToString() + "");
                sReturn = "";
                return true;
            }
            catch (Exception E)
            {
                sReturn = E.Message;
                return false;
            }
        }

        //审核操作
        public Boolean CheckBill(Int64 lngBillKey, ref String sReturn)
        {
            try
            {
                // Checking also resets HUsed to 0 in the same statement; the user name goes
                // through SqlText because it sits inside quotes.
                oCn.RunProc(" Update Gy_BaseDemoRelation set HUsed=0,HChecker='" + SqlText(ClsPub.CurUserName) +
                "',HCheckDate='" + ClsPub.GetServerDate(-1) + "' Where HItemID=" + lngBillKey.ToString() + "");
                sReturn = "";
                return true;
            }
            catch (Exception E)
            {
                sReturn = E.Message;
                return false;
            }
        }
        //添加数据
        public override Boolean AddNew()
        {
            try
            {
                // The transaction spans the whole loop, so either every model in DetailColl is
                // inserted or none is.
                oCn.BeginTran();
                foreach (Model.ClsGy_BaseDemoRelation_Model newDetail in DetailColl)
                {
                    // HItemID and the checker fields are not in the column list; ToShortDateString
                    // keeps only the date of HBeginDate and HEndDate, while HMakeDate uses default
                    // DateTime text with the time included, and HUsed is written as 1 or 0.
                    oCn.RunProc("Insert into Gy_BaseDemoRelation  (HInterID,HEntryID,HRelation2ndID,HRelationID,HBeginQty,HEndQty,HPrice,HBeginDate,HEndDate,HUsed," +
                                "HRemark,HMaker,HMakeDate) values(" + newDetail.HInterID.ToString() + "," + newDetail.HEntryID.ToString() + "," + newDetail.HRelation2ndID.ToString() + "," +
                                newDetail.HRelationID.ToString() + "," + newDetail.HBeginQty.ToString() + "," + newDetail.HEndQty.ToString() + "," + newDetail.HPrice.ToString() + ",'" +
                                newDetail.HBeginDate.ToShortDateString() + "','" + newDetail.HEndDate.ToShortDateString() + "'," + Convert.ToString(newDetail.HUsed ? 1 : 0) + ",'" +
                                SqlText(newDetail.HRemark) + "','" + SqlText(newDetail.HMaker) + "','" + newDetail.HMakeDate + "') ");
                }
                oCn.Commit();
                return true;
            }
            catch (Exception E)
            {
                // After the rollback the exception goes on to the caller, so a failure here shows
                // up as an exception, not a false return.
                oCn.RollBack();
                throw E;
            }
        }
        //修改数据
        public override Boolean ModifyByID(Int64 sItemID)
        {
            try
            {
                oCn.BeginTran();
                // The old rows are removed first, inside the same transaction, so DetailColl
                // replaces the stored set rather than merging with it.
                base.DeleteByID(sItemID, oCn);
                foreach (Model.ClsGy_BaseDemoRelation_Model newDetail in DetailColl)
                {
                    // Same insert as in AddNew, so a modified bill is written with the same
                    // columns and formatting.
                    oCn.RunProc("Insert into Gy_BaseDemoRelation  (HInterID,HEntryID,HRelation2ndID,HRelationID,HBeginQty,HEndQty,HPrice,HBeginDate,HEndDate,HUsed," +
                                "HRemark,HMaker,HMakeDate) values(" + newDetail.HInterID.ToString() + "," + newDetail.HEntryID.ToString() + "," + newDetail.HRelation2ndID.ToString() + "," +
                                newDetail.HRelationID.ToString() + "," + newDetail.HBeginQty.ToString() + "," + newDetail.HEndQty.ToString() + "," + newDetail.HPrice.ToString() + ",'" +
                                newDetail.HBeginDate.ToShortDateString() + "','" + newDetail.HEndDate.ToShortDateString() + "'," + Convert.ToString(newDetail.HUsed ? 1 : 0) + ",'" + 
                                SqlText(newDetail.HRemark) + "','" + SqlText(newDetail.HMaker) + "','" + newDetail.HMakeDate + "') ");
                }
                oCn.Commit();
                return true;
            }
            catch (Exception E)
            {
                // Because DeleteByID ran on oCn inside this transaction, the rollback also
                // restores the old rows when an insert fails.
                oCn.RollBack();
                throw E;
            }
        }

        //显示单据
        public Boolean ShowBill(Int64 lngBillKey, ref String sReturn)
        {
            try
            {
                DataSet ds = oCn.RunProcReturn("Select * from Gy_BaseDemoRelation Where HitemID=" + lngBillKey.ToString() + "", "Gy_BaseDemoRelation");
                // Cleared first so repeated loads don't accumulate; with no matching rows the list
                // stays empty and the method still reports success.
                DetailColl.Clear();
                for (int K = 0; K < ds.Tables[0].Rows.Count; K++)
                {
                    Model.ClsGy_BaseDemoRelation_Model newDetail = new Model.ClsGy_BaseDemoRelation_Model();
                    // HItemID is not copied, so loaded models keep 0.
                    newDetail.HInterID = ClsPub.isLong(ds.Tables[0].Rows[K]["HInterID"].ToString());
                    newDetail.HEntryID = ClsPub.isLong(ds.Tables[0].Rows[K]["HEntryID"].ToString());
                    newDetail.HMaker = ds.Tables[0].Rows[K]["HMaker"].ToString();
                    newDetail.HMakeDate = ClsPub.isDate(ds.Tables[0].Rows[K]["HMakeDate"]);
                    // Remark and checker are trimmed; maker is not.
                    newDetail.HRemark = ds.Tables[0].Rows[K]["HRemark"].ToString().Trim();
                    newDetail.HBeginDate = ClsPub.isDate(ds.Tables[0].Rows[K]["HBeginDate"]);
                    newDetail.HEndDate = ClsPub.isDate(ds.Tables[0].Rows[K]["HEndDate"]);
                    newDetail.HChecker = ds.Tables[0].Rows[K]["HChecker"].ToString().Trim();
                    newDetail.HCheckDate = ClsPub.isDate(ds.Tables[0].Rows[K]["HCheckDate"]);
                    newDetail.HRelation2ndID = ClsPub.isLong(ds.Tables[0].Rows[K]["HRelation2ndID"].ToString());
                    newDetail.HRelationID = ClsPub.isLong(ds.Tables[0].Rows[K]["HRelationID"].ToString());
                    newDetail.HBeginQty = ClsPub.isDoule(ds.Tables[0].Rows[K]["HBeginQty"].ToString());
                    newDetail.HEndQty = ClsPub.isDoule(ds.Tables[0].Rows[K]["HEndQty"].ToString());
                    newDetail.HPrice = ClsPub.isDoule(ds.Tables[0].Rows[K]["HPrice"].ToString());
                    newDetail.HUsed = ClsPub.isBool(ds.Tables[0].Rows[K]["HUsed"]);
                    DetailColl.Add(newDetail);
                }
                sReturn = "显示单据成功！";
                return true;
            }
            catch (Exception E)
            {
                sReturn = E.Message;
                return false;
            }
        }

        //批量审核修改单据
        public Boolean BatchModifyBill(Int64 lngBillKey, Double sPrice, ref String sReturn)
        {
            try
            {
                oCn.BeginTran();
                // Sets the same price on every row with this HItemID; the transaction covers this
                // single statement.
                oCn.RunProc(" Update Gy_BaseDemoRelation set HPrice=" + sPrice.ToString() + "  Where HItemID=" + lngBillKey.ToString() + "");
                sReturn = "修改单据成功！";
                oCn.Commit();
                return true;
            }
            catch (Exception E)
            {
                // The message is taken before the rollback, and it also replaces the success text
                // if Commit itself throws.
                sReturn = E.Message;
                oCn.RollBack();
                return false;
            }
        }
    }
}
