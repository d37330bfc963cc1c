/*
 * Writes rows of the Gy_BaseDemo table, whose records form a tree through HParentID, HLevel and
 * the leaf marker HEndflag. AddNew and ModifyByID each build their statements from oModel inside
 * one transaction on this class's own oCn. After saving a row, each of them sets HEndflag to 0 on
 * the parent row. ModifyByID also needs HOldNumber set beforehand, so that h_p_Gy_UpdateNumber
 * receives both the old and the new code. HavParentCode looks up a prospective parent by code and
 * stores its ID in oModel.HItemID.
 */
using System;
using System.Data;
using Pub_Class;
using DBUtility;
using Model;
using SQLHelper;

namespace DAL
{
    public class ClsGy_BaseDemo_Ctl : ClsGy_Base_Ctl
    {
        /// <summary>
        /// This class keeps its own ClsCN, so all three methods run their statements through this
        /// instance.
        /// </summary>
        ClsCN oCn = new ClsCN();
        public ClsGy_BaseDemo_Model oModel = new ClsGy_BaseDemo_Model();
        /// <summary>
        /// Must be set to the row's current code before ModifyByID, which passes it to
        /// h_p_Gy_UpdateNumber.
        /// </summary>
        public string HOldNumber;
        public ClsGy_BaseDemo_Ctl()
        {
            MvarItemKey = "Gy_BaseDemo";
            MvarReportTitle = "基础资料样例设置";
            // Replaces the model created by the field initializer with a fresh one.
            oModel = new ClsGy_BaseDemo_Model();
        }

        private static string SqlText(string sValue)
        {
            if (sValue == null) { return null; }
            return sValue.Replace("'", "''");
        }

        public override bool AddNew()
        {
            try
            {
                oCn.BeginTran();
                // HMakeEmp is taken from the current user, not from oModel. Booleans become 1 or
                // 0, and HDate is written as a short date string.
                oCn.RunProc("Insert into " + MvarItemKey + "  (HNumber,HName,HHelpCode,HShortNumber,HParentID,HMakeEmp,HLevel,HEndFlag,HStopflag,HRemark,HEmpID,HBarCode,HEntityID,HWorkShopFlag,HEmpQtys,HDate)  " +
                    "Values('" + SqlText(oModel.HNumber) + "','" + SqlText(oModel.HName) + "','" + SqlText(oModel.HHelpCode) + "','" + SqlText(oModel.HShortNumber) + "'," + oModel.HParentID + ",'" + SqlText(ClsPub.CurUserName) + "'," + oModel.HLevel + "," + Convert.ToString(oModel.HEndFlag ? 1 : 0) + "," + Convert.ToString(oModel.HStopflag ? 1 : 0) + ",'" + SqlText(oModel.HRemark) + "',"+oModel.HEmpID+",'"+SqlText(oModel.HBarCode)+"',"+oModel.HEntityID.ToString()+",'"+ClsPub.BoolToString(oModel.HWorkShopFlag)+"',"+oModel.HEmpQtys.ToString()+",'"+oModel.HDate.ToShortDateString()+"')", ref ClsPub.sExeReturnInfo);
                // Marks the parent as no longer a leaf. If no row has HItemID equal to HParentID,
                // nothing changes.
                oCn.RunProc("Update " + MvarItemKey + " set HEndflag=0 where HItemID=" + oModel.HParentID, ref ClsPub.sExeReturnInfo);
                oCn.Commit();
                return true;
            }
            catch (Exception error)
            {
                oCn.RollBack();
                throw error;
            }
        }

        public override bool ModifyByID(long sItemID)
        {
            try
            {
                oCn.BeginTran();
                oCn.RunProc("Update " + MvarItemKey + " set  " +
                   "HNumber='" + SqlText(oModel.HNumber) + "',HName='" + SqlText(oModel.HName) + "',HShortNumber='" + SqlText(oModel.HShortNumber) + "'," +
                    "HHelpCode='" + SqlText(oModel.HHelpCode) + "',HLevel=" + oModel.HLevel + ",HParentID=" + oModel.HParentID + "," +
                    "HEmpID=" + oModel.HEmpID + ",HBarCode='" + SqlText(oModel.HBarCode) + "',HEntityID=" + oModel.HEntityID + "," +
                   "HWorkShopFlag=" + ClsPub.BoolToString(oModel.HWorkShopFlag) + ",HEmpQtys=" + oModel.HEmpQtys.ToString() + ",HDate='" + oModel.HDate.ToShortDateString() + "'," +
                   "HEndflag=" + Convert.ToString(oModel.HEndFlag ? 1 : 0) + ",HStopflag=" + Convert.ToString(oModel.HStopflag ? 1 : 0) + ",HRemark= '" + SqlText(oModel.HRemark) + "' " +
                           " Where HItemID=" + sItemID + "", ref ClsPub.sExeReturnInfo);
                // A dot is appended to both codes. For example, a new code 01.02 and an old code
                // 01.01 are sent as '01.02.' and '01.01.'.
                oCn.RunProc("exec h_p_Gy_UpdateNumber '" + MvarItemKey + "','" + SqlText(oModel.HNumber) + ".','" + SqlText(HOldNumber) + ".'", ref ClsPub.sExeReturnInfo);
                oCn.RunProc("Update " + MvarItemKey + " set HEndflag=0 where HItemID=" + oModel.HParentID, ref ClsPub.sExeReturnInfo);
                oCn.Commit();
                return true;
            }
            catch (Exception error)
            {
                oCn.RollBack();
                throw error;
            }
        }

        //判断输入的父结点代码是否存在
        public override bool HavParentCode(string sCode, long sItemID)
        {
            try
            {
                //判断代码的存在性
                DataSet ds = oCn.RunProcReturn("Select * from " + MvarItemKey + " Where HStopflag=0 and HNumber='" + SqlText(sCode) + "' and HItemID<>" + sItemID + "", MvarItemKey, ref ClsPub.sExeReturnInfo);
                // Only rows not stopped count, and the row with ID sItemID is excluded, so a row
                // cannot be matched as its own parent. When nothing matches, oModel.HItemID is
                // left unchanged.
                if (ds.Tables[0].Rows.Count == 0) { return false; }
                oModel.HItemID = Convert.ToInt64(ds.Tables[0].Rows[0]["HItemID"]);
                return true;
            }
            catch (Exception error)
            {
                throw error;
            }
        }
 
    }
}
