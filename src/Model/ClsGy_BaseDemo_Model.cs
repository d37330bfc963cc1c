/*
 * Demo master-data item: ID, number, name and codes, tree position by parent, level and end flag,
 * stop flag, and extra attributes.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>
    /// ClsGy_BaseDemo_Model:基础资料样例实体类
    /// </summary>
    public class ClsGy_BaseDemo_Model : ClsGy_Base_Model
    {
        public Int64 HItemID;
        public String HNumber;
        public String HName;
        public String HHelpCode;
        public String HShortNumber;
        public Int64 HParentID;
        public Int64 HLevel;
        public Boolean HEndFlag;
        public Boolean HStopflag;
        public String HRemark;
        public String HUseFlag;
        public Int64 HEmpID;
        public Int64 HEntityID;
        public String HBarCode;
        public Boolean HWorkShopFlag;
        public DateTime HDate;
        public Double HEmpQtys;
    }
}
