/*
 * Reads Gy_BaseDemo rows and the query fragments the base view class uses to list them. The
 * constructor fills inherited fields: the select, where and order parts for the full list, and a
 * version capped at 30 rows for drop-down lists, all limited to rows with HStopflag=0. GetInfoByID
 * and GetInfoByNumber each run one query and pass a non-empty result to GetInfo. GetInfo copies
 * the first row into a new omodel.
 */
using System;
using System.Data;
using Pub_Class;
using Model;
using DBUtility;
using SQLHelper;

namespace DAL
{
    public class ClsGy_BaseDemo_View : ClsGy_Base_View
    {
        public ClsGy_BaseDemo_Model omodel = new ClsGy_BaseDemo_Model();
        /// <summary>
        /// Has its own ClsCN, used by both lookup methods.
        /// </summary>
        ClsCN oCn = new ClsCN();
        public ClsGy_BaseDemo_View()
        {
            ViewNameForWeb = "h_v_Gy_BaseDemo_ForWeb";

            MvarReportTitle = "部门设置";
            MvarItemKey = "Gy_BaseDemo";
            SQLName = "Select HItemID,HNumber 部门代码,HName 部门 from Gy_BaseDemo  ";
            SQLWhere = " where HStopflag=0 ";
            SQLOrder = " Order by HNumber ";

            //以下为提取部分栏目 其为下拉列表时用
            SQLNameForDown = " Select top 30 HItemID,HNumber 部门代码,HName 部门 from Gy_BaseDemo ";
            SQLOrderForDown = "  Order by HNumber ";
            SQLWhereForDown = "  where HStopflag=0  ";

            SQLList = "Select * from " + MvarItemKey + " ";
        }

        /// <summary>
        /// Only suppresses finalization. Nothing else is released.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        private static string SqlText(string sValue)
        {
            if (sValue == null) { return null; }
            return sValue.Replace("'", "''");
        }

        //根据ID获得部门资料
        public override bool GetInfoByID(long sItemID)
        {
            try
            {
                // The ID is compared as a quoted value. An empty result returns false and leaves
                // omodel as it was.
                DataSet ds = oCn.RunProcReturn("Select * from " + MvarItemKey + " Where HItemID='" + sItemID + "'", MvarItemKey, ref ClsPub.sExeReturnInfo);
                if (ds.Tables[0].Rows.Count == 0) { return false; }
                return GetInfo(ds);
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        //根据代码获得部门资料
        public override bool GetInfoByNumber(string sNumber)
        {
            try
            {
                // Matches the code exactly as given. Values read back are trimmed, but the input
                // is not, so a code with surrounding spaces finds nothing.
                DataSet ds = oCn.RunProcReturn("Select * from " + MvarItemKey + " Where HNumber='" + SqlText(sNumber) + "'", MvarItemKey, ref ClsPub.sExeReturnInfo);
                if (ds.Tables[0].Rows.Count == 0) { return false; }
                return GetInfo(ds);
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        //获得部门资料
        public override bool GetInfo(DataSet DS)
        {
            try
            {
                // Starts from a new model so no values carry over from an earlier read. If a
                // conversion below throws, omodel is left only partly filled.
                omodel = new ClsGy_BaseDemo_Model();
                // Convert.ToInt64 throws on DBNull, so these ID and level columns must not be
                // null. Convert.ToString turns DBNull into an empty string.
                omodel.HItemID = Convert.ToInt64(DS.Tables[0].Rows[0]["HItemID"]);
                omodel.HNumber = Convert.ToString(DS.Tables[0].Rows[0]["HNumber"]).Trim();
                omodel.HName = Convert.ToString(DS.Tables[0].Rows[0]["HName"]).Trim();
                omodel.HHelpCode = Convert.ToString(DS.Tables[0].Rows[0]["HHelpCode"]).Trim();
                omodel.HShortNumber = Convert.ToString(DS.Tables[0].Rows[0]["HShortNumber"]).Trim();
                omodel.HParentID = Convert.ToInt64(DS.Tables[0].Rows[0]["HParentID"]);
                omodel.HLevel = Convert.ToInt64(DS.Tables[0].Rows[0]["HLevel"]);
                // A direct cast needs a non-null boolean column and throws InvalidCastException on
                // DBNull.
                omodel.HEndFlag = (bool)DS.Tables[0].Rows[0]["HEndFlag"];
                omodel.HStopflag = (bool)DS.Tables[0].Rows[0]["HStopflag"];
                omodel.HRemark = Convert.ToString(DS.Tables[0].Rows[0]["HRemark"]).Trim();
                omodel.HUseFlag = Convert.ToString(DS.Tables[0].Rows[0]["HUseFlag"]).Trim();
                
                omodel.HEmpID =Convert.ToInt64( DS.Tables[0].Rows[0]["HEmpID"]); 
                omodel.HEntityID =Convert.ToInt64( DS.Tables[0].Rows[0]["HEntityID"]);
                omodel.HBarCode = Convert.ToString(DS.Tables[0].Rows[0]["HBarCode"]).Trim();
                // These last three columns go through ClsPub converters instead of Convert, unlike
                // the columns above.
                omodel.HWorkShopFlag =ClsPub.isBool( DS.Tables[0].Rows[0]["HWorkShopFlag"]);
                omodel.HDate =ClsPub.isDate( DS.Tables[0].Rows[0]["HDate"]);
                omodel.HEmpQtys = ClsPub.isDoule(DS.Tables[0].Rows[0]["HEmpQtys"]);

                return true;
            }
            catch (Exception error)
            {
                throw error;
            }
        }
    }
}
