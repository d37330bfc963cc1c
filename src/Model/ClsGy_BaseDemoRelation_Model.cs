/*
 * Holds one Gy_BaseDemoRelation row as public fields named after the columns the controller reads
 * and writes.
 */
using System;

using DBUtility;//Please add references

namespace Model
{
	/// <summary>
	/// ClsGy_BaseDemoRelation_Model:实体类
	/// </summary>
	public class ClsGy_BaseDemoRelation_Model:ClsGy_Base_Model
	{
        /// <summary>
        /// ShowBill never reads it and the insert never writes it, so it stays 0 on those paths.
        /// </summary>
        public Int64 HItemID;
        public Int64 HInterID;
        public Int64 HEntryID;
        public DateTime HBeginDate;
        public DateTime HEndDate;
        public String HRemark;
        public String HMaker;
        public DateTime HMakeDate;
        public String HChecker;
        public DateTime HCheckDate;
        public Boolean HUsed;
        public Int64 HRelationID;
        public Int64 HRelation2ndID;
        public Double HBeginQty;
        public Double HEndQty;
        public Double HPrice;
	}
}
