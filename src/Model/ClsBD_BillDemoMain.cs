/*
 * Main-table entity of the demo bill that has no detail rows: base bill fields plus department,
 * employee, material, unit and amount.
 */
using System;

namespace Model
{
    /// <summary>
    /// 无子表单据样例的主表实体
    /// </summary>
    public class ClsBD_BillDemoMain : DBUtility.ClsXt_BaseBillMain
    {
        public Int64 HDeptID;
        public Int64 HEmpID;
        public Int64 HMaterID;
        public Int64 HUnitID;
        public Double HMoney;
    }
}
