/*
 * Base class for editing one master-data table named by MvarItemKey. Add, modify and parent-code
 * checks return false until a subclass overrides them. Deletion is shared: the public DeleteByID
 * runs the protected overload on a new ClsCN, turns any exception into false and leaves the
 * message in ClsPub.sExeReturnInfo.
 */
using System;
using Pub_Class;
using SQLHelper;

namespace DBUtility
{
    /// <summary>
    /// 基础资料维护的基类：MvarItemKey 为表名
    /// </summary>
    public class ClsGy_Base_Ctl
    {
        public String MvarItemKey = "";
        public String MvarReportTitle = "";

        public virtual Boolean AddNew()
        {
            return false;
        }

        public virtual Boolean ModifyByID(Int64 sItemID)
        {
            return false;
        }

        public virtual Boolean HavParentCode(String sCode, Int64 sItemID)
        {
            return false;
        }

        //删除一个项目，失败返回 false，原因在 ClsPub.sExeReturnInfo
        public virtual Boolean DeleteByID(Int64 sItemID)
        {
            try
            {
                // A new ClsCN has no transaction, so this delete stands on its own and its
                // connection closes when it finishes.
                DeleteByID(sItemID, new ClsCN());
                return true;
            }
            catch (Exception e)
            {
                ClsPub.sExeReturnInfo = e.Message;
                return false;
            }
        }

        //在调用者的连接（及其事务）上删除一个项目，失败时抛出异常
        protected void DeleteByID(Int64 sItemID, ClsCN oCn)
        {
            oCn.RunProc("Delete from " + MvarItemKey + " where HItemID=@p0", sItemID);
        }
    }
}
