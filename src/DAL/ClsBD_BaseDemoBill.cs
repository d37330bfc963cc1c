/*
 * Stores and loads one bill, made of a header row in BD_BaseDemoBillMain and detail rows in
 * BD_BaseDemoBillSub, using the omodel and DetailColl fields as state shared between calls.
 * Callers fill omodel and DetailColl before AddBill or ModifyBill. Both methods write the header
 * and then insert each detail under the header's HInterID, all inside one transaction on oCn; on
 * any exception they roll back and rethrow. ShowBill works the other way: it loads the header into
 * omodel and replaces the contents of DetailColl with the stored rows. CheckKF runs a stored
 * procedure and turns its first row into a yes/no answer plus a message.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Pub_Class;
namespace DAL
{
    /// <summary>
    /// Holds one bill in memory. The same omodel and DetailColl instances are reused by every call
    /// on this object, so a ShowBill followed by ModifyBill edits the loaded bill in place.
    /// </summary>
    public class ClsBD_BaseDemoBill : DBUtility.ClsXt_BaseBill
    {
        //声明主表类实例
        public Model.ClsBD_BaseDemoBillMain omodel = new Model.ClsBD_BaseDemoBillMain();
        //声明单据子表数据集，用于存放从表信息
        public List<Model.ClsBD_BaseDemoBillSub> DetailColl = new List<Model.ClsBD_BaseDemoBillSub>();
        public ClsBD_BaseDemoBill()
        {
            // Sets the detail and header table names for the base class and empties the extra
            // sub-table slots. BillType is left empty, and that value is what AddBill passes to
            // the ID and bill-number generators.
            MvarItemKeySub = "BD_BaseDemoBillSub";
            MvarItemKeySub2 = "";
            MvarItemKeySub3 = "";
            MvarItemKeySub4 = "";
            MvarItemKey = "BD_BaseDemoBillMain";
            MvarReportTitle = "模块样例";
            BillType = "";
            HBillSubType = "";
        }
        ~ClsBD_BaseDemoBill()
        {
            // Drops the reference to the detail list when the object is finalized.
            DetailColl = null;
        }
        //转义SQL字符串中的单引号
        private static string SqlText(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal, and turns
            // null into an empty literal. For example, O'Neil becomes O''Neil, which the SQL text
            // then holds as 'O''Neil'.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 修改单据
        /// </summary>
        /// <param name="lngBillKey">单据键值</param>
        /// <param name="sReturn">反馈信息</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool ModifyBill(long lngBillKey, ref string sReturn)
        {
            // Header update, old-detail removal and detail inserts share one transaction, so a
            // failure at any step leaves the stored bill as it was before the call.
            try
            {
                //开始事务
                oCn.BeginTran();
                //更新主表信息
                oCn.RunProc
               (
               "UpDate BD_BaseDemoBillMain set " + "  " +
               " HBillNo='" + SqlText(omodel.HBillNo) + "'" + ",HDate='" + omodel.HDate + "'" +
               ",HSupID=" + omodel.HSupID.ToString() +
               ",HWHID=" + omodel.HWHID.ToString() +
               ",HSCWHID=" + omodel.HSCWHID.ToString() +
               ",HEmpID=" + omodel.HEmpID.ToString() +
               ",HManagerID=" + omodel.HManagerID.ToString() +
               ",HSecManagerID=" + omodel.HSecManagerID.ToString() +
               ",HKeeperID=" + omodel.HKeeperID.ToString() +
               ",HDeptID=" + omodel.HDeptID.ToString() +
               ",HExplanation='" + SqlText(omodel.HExplanation) + "'" +
                ",HInnerBillNo='" + SqlText(omodel.HInnerBillNo) + "'" +
                ",HRedBlueFlag=" + ClsPub.BoolToString(omodel.HRedBlueFlag) +
               " where HInterID=" + lngBillKey.ToString()
               );

                // Both deletions run inside the transaction. The bill's detail rows are therefore
                // replaced as a whole rather than matched entry by entry, and a rollback after a
                // failed insert restores the old rows.
                DeleteRelation(ref sReturn, lngBillKey);
                //通用删除子表源单信息操作，因为在修改单据的时候把子表里面的数据全部删除后再新增，要先删除从表（工业单据才有此步骤）
                DeleteBillSub(lngBillKey);


                // The insert loop takes the parent key from omodel.HInterID. Without this line,
                // details would be stored under whatever ID omodel held before, for example the ID
                // from an earlier ShowBill of a different bill.
                omodel.HInterID = lngBillKey;


                //循环更新子表集合
                foreach (Model.ClsBD_BaseDemoBillSub item in DetailColl)
                {

                    //新增	源单的信息    
                    oCn.RunProc
                    (
                    "Insert into BD_BaseDemoBillSub " +
                    " (HInterID,HEntryID,HRemark,HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType,HMaterID,HUnitID,HQty,HPrice,HMoney,HWHID,HSCWHID,HSPID,HSCSPID,HBatchNo)" +
                    " values(" + omodel.HInterID.ToString() + "," + item.HEntryID.ToString() + ",'" + SqlText(item.HRemark) + "'," + item.HSourceInterID.ToString() + ","
                    + item.HSourceEntryID.ToString() + ",'" + SqlText(item.HSourceBillNo) + "','" + SqlText(item.HSourceBillType) + "'," + item.HMaterID.ToString() + "," + item.HUnitID.ToString() + "," + item.HQty.ToString() + ","
                    + item.HPrice.ToString() + "," + item.HMoney.ToString() + "," + item.HWHID.ToString() + "," + item.HSCWHID.ToString() + "," + item.HSPID.ToString() + "," + item.HSCSPID.ToString() + ",'" + SqlText(item.HBatchNo) + "' )"
                    );


                }

                sReturn = "修改单据成功！";
                //提交事务
                oCn.Commit();
                return true;
            }
            catch (Exception Err)
            {
                // The message goes into sReturn before the rollback and rethrow, so callers see an
                // exception instead of a false return.
                sReturn = Err.Message;
                //回滚事务
                oCn.RollBack();
                throw Err;
            }
        }
        /// <summary>
        /// 新增单据
        /// </summary>
        /// <param name="sReturn">反馈信息</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool AddBill(ref string sReturn)
        {
            try
            {
                //自动生成HInterId
                omodel.HInterID = ClsPub.CreateBillID(this.BillType, ref ClsPub.sExeReturnInfo);
                omodel.HBillNo = ClsPub.CreateBillCode(this.BillType, ref ClsPub.sExeReturnInfo, true);
                // If the generated number already exists, a new one is generated once. The
                // replacement is not checked again.
                if (this.IsExistBillNo(ref ClsPub.sExeReturnInfo, omodel.HBillNo, ClsPub.Enum_BillStatus.billsave, omodel.HInterID))
                {
                    omodel.HBillNo = ClsPub.CreateBillCode(this.BillType, ref ClsPub.sExeReturnInfo, true);
                }
                // Same single retry for the internal ID. The bill number is not regenerated to
                // match.
                if (this.IsExistMainID(ref ClsPub.sExeReturnInfo, omodel.HInterID, ClsPub.Enum_BillStatus.billsave))
                {
                    omodel.HInterID = ClsPub.CreateBillID(this.BillType, ref ClsPub.sExeReturnInfo);
                }





                //开始事务
                oCn.BeginTran();
                //往主表里面添加一条信息
                oCn.RunProc
               (
               "Insert Into BD_BaseDemoBillMain " +
               "  (HInterID,HBillNo,HDate,HSupID,HWHID,HSCWHID,HEmpID,HManagerID,HSecManagerID,HKeeperID,HDeptID,HExplanation,HInnerBillNo,HRedBlueFlag) " +
               " values(" + omodel.HInterID.ToString() + ",'" + SqlText(omodel.HBillNo) +
               "','" + omodel.HDate + "', " + omodel.HSupID.ToString() + "," +
               omodel.HWHID.ToString() + "," + omodel.HSCWHID.ToString() + "," + omodel.HEmpID.ToString() + "," + omodel.HManagerID.ToString() + "," + omodel.HSecManagerID.ToString() + ", " + omodel.HKeeperID.ToString() + "," + omodel.HDeptID.ToString()
               + ",'" + SqlText(omodel.HExplanation) + "','" + SqlText(omodel.HInnerBillNo) + "'," + ClsPub.BoolToString(omodel.HRedBlueFlag) + ") "
               );


                //添加子表的信息    
                foreach (Model.ClsBD_BaseDemoBillSub item in DetailColl)
                {

                    //新增	源单的信息     
                    oCn.RunProc
                    (
                    "Insert into BD_BaseDemoBillSub " +
                    " (HInterID,HEntryID,HRemark,HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType,HMaterID,HUnitID,HQty,HPrice,HMoney,HWHID,HSCWHID,HSPID,HSCSPID,HBatchNo)" +
                    " values(" + omodel.HInterID.ToString() + "," + item.HEntryID.ToString() + ",'" + SqlText(item.HRemark) + "'," + item.HSourceInterID.ToString() + ","
                    + item.HSourceEntryID.ToString() + ",'" + SqlText(item.HSourceBillNo) + "','" + SqlText(item.HSourceBillType) + "'," + item.HMaterID.ToString() + "," + item.HUnitID.ToString() + "," + item.HQty.ToString() + ","
                    + item.HPrice.ToString() + "," + item.HMoney.ToString() + "," + item.HWHID.ToString() + "," + item.HSCWHID.ToString() + "," + item.HSPID.ToString() + "," + item.HSCSPID.ToString() + ",'" + SqlText(item.HBatchNo) + "' )"
                    );


                }

                sReturn = "新增单据成功！";

                //提交事务 
                oCn.Commit();
                return true;

            }
            catch (Exception Err)
            {
                // As in ModifyBill, the message is recorded, the header and detail inserts are
                // rolled back, and the exception is rethrown.
                sReturn = Err.Message;
                //回滚事务 
                oCn.RollBack();
                throw Err;
            }

        }


        /// <summary>
        /// 显示单据
        /// </summary>
        /// <param name="lngBillKey">单据键值</param>
        /// <param name="sReturn">反馈信息</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool ShowBill(long lngBillKey, ref string sReturn)
        {

            try
            {
                //从数据库里读取记录
                DataSet rs = oCn.RunProcReturn("Select * from BD_BaseDemoBillMain Where HInterID=" + lngBillKey.ToString(), "BD_BaseDemoBillMain");
                // When the header is missing, the method returns false before touching omodel or
                // DetailColl, so both keep the data of any bill loaded earlier.
                if (rs.Tables[0].Rows.Count == 0)
                {
                    sReturn = "单据未找到！";
                    return false;
                }
                // The header fields are copied one by one through the ClsPub conversion helpers.
                // HBillNo is instead trimmed straight from the column text.
                omodel.HInterID = ClsPub.isLong(rs.Tables[0].Rows[0]["HInterID"]);
                omodel.HDate = ClsPub.isDate(rs.Tables[0].Rows[0]["HDate"]);
                omodel.HBillNo = rs.Tables[0].Rows[0]["HBillNo"].ToString().Trim();
                omodel.HSupID = ClsPub.isLong(rs.Tables[0].Rows[0]["HSupID"]);
                omodel.HWHID = ClsPub.isLong(rs.Tables[0].Rows[0]["HWHID"]);
                omodel.HSCWHID = ClsPub.isLong(rs.Tables[0].Rows[0]["HSCWHID"]);
                omodel.HEmpID = ClsPub.isLong(rs.Tables[0].Rows[0]["HEmpID"]);
                omodel.HManagerID = ClsPub.isLong(rs.Tables[0].Rows[0]["HManagerID"]);
                omodel.HSecManagerID = ClsPub.isLong(rs.Tables[0].Rows[0]["HSecManagerID"]);
                omodel.HKeeperID = ClsPub.isLong(rs.Tables[0].Rows[0]["HKeeperID"]);
                omodel.HDeptID = ClsPub.isLong(rs.Tables[0].Rows[0]["HDeptID"]);
                omodel.HExplanation = ClsPub.isStrNull(rs.Tables[0].Rows[0]["HExplanation"]);
                omodel.HInnerBillNo = ClsPub.isStrNull(rs.Tables[0].Rows[0]["HInnerBillNo"]);
                omodel.HRedBlueFlag = ClsPub.isBool(rs.Tables[0].Rows[0]["HRedBlueFlag"]);
                //从数据库里读取记录
                rs = oCn.RunProcReturn("Select * from BD_BaseDemoBillSub Where HInterID=" + lngBillKey.ToString(), "BD_BaseDemoBillSub");
                //清空集合
                DetailColl.Clear();
                // DetailColl was cleared just before this loop, so repeated ShowBill calls do not
                // pile up rows. Each stored row becomes a new detail object appended in the order
                // the query returned it.
                for (int i = 0; i < rs.Tables[0].Rows.Count; i++)
                {
                    Model.ClsBD_BaseDemoBillSub Mod = new Model.ClsBD_BaseDemoBillSub();
                    Mod.HInterID = ClsPub.isLong(rs.Tables[0].Rows[i]["HInterID"]);
                    Mod.HEntryID = ClsPub.isLong(rs.Tables[0].Rows[i]["HEntryID"]);
                    Mod.HSourceInterID = ClsPub.isLong(rs.Tables[0].Rows[i]["HSourceInterID"]);
                    Mod.HSourceEntryID = ClsPub.isLong(rs.Tables[0].Rows[i]["HSourceEntryID"]);
                    Mod.HSourceBillType = rs.Tables[0].Rows[i]["HSourceBillType"].ToString().Trim();
                    Mod.HSourceBillNo = rs.Tables[0].Rows[i]["HSourceBillNo"].ToString().Trim();
                    Mod.HRemark = rs.Tables[0].Rows[i]["HRemark"].ToString().Trim();

                    Mod.HMaterID = ClsPub.isLong(rs.Tables[0].Rows[i]["HMaterID"]);
                    Mod.HUnitID = ClsPub.isLong(rs.Tables[0].Rows[i]["HUnitID"]);
                    Mod.HQty = ClsPub.isDoule(rs.Tables[0].Rows[i]["HQty"]);
                    Mod.HPrice = ClsPub.isDoule(rs.Tables[0].Rows[i]["HPrice"]);
                    Mod.HMoney = ClsPub.isDoule(rs.Tables[0].Rows[i]["HMoney"]);
                    Mod.HWHID = ClsPub.isLong(rs.Tables[0].Rows[i]["HWHID"]);
                    Mod.HSCWHID = ClsPub.isLong(rs.Tables[0].Rows[i]["HSCWHID"]);

                    Mod.HSPID = ClsPub.isLong(rs.Tables[0].Rows[i]["HSPID"]);
                    Mod.HSCSPID = ClsPub.isLong(rs.Tables[0].Rows[i]["HSCSPID"]);
                    Mod.HBatchNo = ClsPub.isStrNull(rs.Tables[0].Rows[i]["HBatchNo"]);

                    DetailColl.Add(Mod);
                }
                sReturn = "显示单据成功！";
                return true;
            }
            catch (Exception Err)
            {
                // No transaction was opened here, so there is nothing to roll back. The message is
                // recorded and the exception is rethrown.
                sReturn = Err.Message;
                throw Err;
            }
        }



        /// <summary>
        /// Asks the stored procedure about the bill identified by lngBillKey, passing iType through
        /// unchanged. Column 0 of the first row is a flag and column 1 is the message returned in
        /// sReturn.
        /// </summary>
        public bool CheckKF(long lngBillKey, int iType, ref string sReturn)
        {
            try
            {
                DataSet rs = oCn.RunProcReturn("exec  h_p_Kf_ICStockBill_CheckKF  " + lngBillKey.ToString() + "," + iType.ToString(), "gy_czygl");
                // A null result or an empty result gives false and leaves sReturn as the caller
                // passed it.
                if (rs == null || rs.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
                // The flag N means a failed check. Any other flag value counts as success, and the
                // message in column 1 is returned either way.
                if (ClsPub.isStrNull(rs.Tables[0].Rows[0][0]) == "N")//true成功，false失败
                {
                    sReturn = ClsPub.isStrNull(rs.Tables[0].Rows[0][1]);
                    return false;
                }
                sReturn = ClsPub.isStrNull(rs.Tables[0].Rows[0][1]);
                return true;
            }
            catch (Exception Err)
            {
                sReturn = Err.Message;
                throw Err;
            }

        }

    }
}
