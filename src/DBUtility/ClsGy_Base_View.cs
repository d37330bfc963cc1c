/*
 * Base class for querying one master-data table. Subclasses fill the SQL name, where and order
 * fragments for the list and for drop-downs (the ForDown fields), and override the GetInfo
 * methods, which return false here.
 */
using System;
using System.Data;

namespace DBUtility
{
    /// <summary>
    /// 基础资料查询的基类：列表与下拉列表用的 SQL 片段由子类设置
    /// </summary>
    public class ClsGy_Base_View
    {
        public String MvarItemKey = "";
        public String MvarReportTitle = "";
        public String ViewNameForWeb = "";
        public String SQLName = "";
        public String SQLWhere = "";
        public String SQLOrder = "";
        public String SQLNameForDown = "";
        public String SQLWhereForDown = "";
        public String SQLOrderForDown = "";
        public String SQLList = "";

        public virtual Boolean GetInfoByID(Int64 sItemID)
        {
            return false;
        }

        public virtual Boolean GetInfoByNumber(String sNumber)
        {
            return false;
        }

        public virtual Boolean GetInfo(DataSet DS)
        {
            return false;
        }
    }
}
