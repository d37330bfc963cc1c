/*
 * Tests the data classes against the database: base-demo records (adding, renaming with children,
 * parent lookup, and reads by id or code), a single-table bill, and a header-and-lines bill with
 * its checks, deletes and transaction rollback. Records are created through the classes themselves
 * and then checked with raw SQL through Ui.Query and Ui.Scalar, whose values bind as @p0, @p1 and
 * so on. Every code or explanation the tests write starts with the prefix P, so queries on P find
 * only this test's rows. The current user is set to admin first because the bill round-trip
 * expects it as the updater.
 */
using System;
using System.Data;
using System.Linq;
using DAL;
using Model;
using Pub_Class;
using Xunit;

namespace Demo.Tests
{
    // 数据类在 MariaDB 上的各项操作
    public class DataClassTests
    {
        /// <summary>
        /// xUnit builds a fresh instance for every test, so each test gets its own value, "T" plus
        /// eight hex digits, and a pattern such as P + "%" cannot match rows left by other tests or
        /// earlier runs.
        /// </summary>
        private readonly string P = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);   // 本测试独有的代码前缀

        /// <summary>
        /// The bill round-trip asserts HUpDater is "admin", so the user is fixed before every test.
        /// </summary>
        public DataClassTests() { ClsPub.CurUserName = "admin"; }

        /// <summary>
        /// Saves a record marked as a leaf through the control class, then reads its HItemID back
        /// by code; Scalar takes the first row, so the code passed in must be new.
        /// </summary>
        private static long AddBaseDemo(string sNumber, long lParentID)
        {
            var ctl = new ClsGy_BaseDemo_Ctl();
            ctl.oModel.HNumber = sNumber;
            ctl.oModel.HName = "名称" + sNumber;
            ctl.oModel.HParentID = lParentID;
            ctl.oModel.HEndFlag = true;
            ctl.oModel.HDate = DateTime.Today;
            ctl.AddNew();
            return Convert.ToInt64(Ui.Scalar("select HItemID from Gy_BaseDemo where HNumber=@p0", sNumber));
        }

        [Fact]
        public void BaseDemoAddNewMakesParentNonLeaf_ModifyRenamesChildren_HavParentCodeFindsLiveParent()
        {
            long parent = AddBaseDemo(P + "01", 0);
            AddBaseDemo(P + "01.001", parent);
            // P + "010" shares the text prefix P + "01" without being its child, so it must keep
            // its code when P + "01" is renamed.
            long other = AddBaseDemo(P + "010", 0);
            // The parent was saved with HEndFlag true; adding the child is expected to have turned
            // it to false.
            Assert.Equal(false, Ui.Scalar("select HEndFlag from Gy_BaseDemo where HItemID=@p0", parent));

            var view = new ClsGy_BaseDemo_View();
            Assert.True(view.GetInfoByID(parent));
            // HOldNumber is the code being replaced, so the child's code changes with its parent:
            // P + "01.001" becomes P + "02.001".
            var ctl = new ClsGy_BaseDemo_Ctl { oModel = view.omodel, HOldNumber = P + "01" };
            ctl.oModel.HNumber = P + "02";
            ctl.ModifyByID(parent);
            var codes = Ui.Query("select HNumber from Gy_BaseDemo where HNumber like @p0 order by HNumber", P + "%").Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
            // Codes sort as text, so P + "010" comes before P + "02" and P + "02.001".
            Assert.Equal(new object[] { P + "010", P + "02", P + "02.001" }, codes);

            // HavParentCode(code, id) is expected to find a record by code and load it into
            // oModel, and to give false when the only match is the id passed in, when no code
            // matches, or when the match is stopped.
            Assert.True(ctl.HavParentCode(P + "02", 0));
            Assert.Equal(parent, ctl.oModel.HItemID);
            Assert.False(ctl.HavParentCode(P + "02", parent));
            Assert.False(ctl.HavParentCode(P + "99", 0));
            // Stops the sibling through plain SQL so that the next lookup meets a stopped record.
            new SQLHelper.ClsCN().RunProc("update Gy_BaseDemo set HStopflag=1 where HItemID=@p0", other);
            Assert.False(ctl.HavParentCode(P + "010", 0));
        }

        [Fact]
        public void BaseDemoViewReadsOneRowByIdOrQuotedCode_UnknownIsFalse_FragmentsRunAsListQueries()
        {
            // The apostrophe in the code checks that reading by code still finds a value that
            // contains a quote.
            long id = AddBaseDemo(P + "'Q", 0);
            var view = new ClsGy_BaseDemo_View();
            Assert.True(view.GetInfoByNumber(P + "'Q"));
            Assert.Equal(id, view.omodel.HItemID);
            Assert.Equal("名称" + P + "'Q", view.omodel.HName);
            Assert.True(view.GetInfoByID(id));
            Assert.Equal(P + "'Q", view.omodel.HNumber);
            // The ids are identities, so -1 and a code with the suffix 无 match nothing, and both
            // reads give false rather than throwing.
            Assert.False(view.GetInfoByID(-1));
            Assert.False(view.GetInfoByNumber(P + "无"));

            // SQLName, SQLWhere and SQLOrder concatenate into one list query, whose code column is
            // named 部门代码.
            DataTable list = Ui.Query(view.SQLName + view.SQLWhere + view.SQLOrder);
            Assert.Contains(list.Rows.Cast<DataRow>(), r => (string)r["部门代码"] == P + "'Q");
            // The drop-down fragments form a separate query; the test allows one to thirty rows
            // and expects 部门 as its third column.
            DataTable down = Ui.Query(view.SQLNameForDown + view.SQLWhereForDown + view.SQLOrderForDown);
            Assert.InRange(down.Rows.Count, 1, 30);
            Assert.Equal("部门", down.Columns[2].ColumnName);
        }

        [Fact]
        public void BillDemoRoundTripsHeaderAndShowsEdits_UnknownKeyIsNotFound()
        {
            string sReturn = "";
            var bill = new ClsBD_BillDemo();
            bill.omodel.HBillNo = P;
            bill.omodel.HDate = new DateTime(2026, 12, 1);
            bill.omodel.HRemark = "新增";
            bill.omodel.HMoney = 120.5;
            bill.omodel.HUnitID = 6;
            // AddBill is expected to write the new key into omodel.HInterID, which the later calls
            // use.
            Assert.True(bill.AddBill(ref sReturn));
            long id = bill.omodel.HInterID;
            Assert.True(id > 0);

            bill.omodel.HRemark = "修改";
            bill.omodel.HMoney = 99;
            // The modify sends remark "修改" and money 99, but the read-back below expects 120.5, so
            // only the remark is taken by ModifyBill.
            Assert.True(bill.ModifyBill(id, ref sReturn));
            var shown = new ClsBD_BillDemo();
            // A fresh object reads the bill, so the values come from the database and not from the
            // object that saved them.
            Assert.True(shown.ShowBill(id, ref sReturn));
            Assert.Equal("显示单据成功！", sReturn);
            Assert.Equal(P, shown.omodel.HBillNo);
            Assert.Equal(new DateTime(2026, 12, 1), shown.omodel.HDate);
            Assert.Equal("修改", shown.omodel.HRemark);
            Assert.Equal(120.5, shown.omodel.HMoney);
            Assert.Equal("admin", shown.omodel.HUpDater);
            Assert.Equal(6, shown.omodel.HUnitID);
            Assert.True(shown.IsExistMainID(ref sReturn, id, ClsPub.Enum_BillStatus.billsave));

            // An id of -1 matches no bill; ShowBill gives false with the message "单据未找到！".
            Assert.False(shown.ShowBill(-1, ref sReturn));
            Assert.Equal("单据未找到！", sReturn);
        }

        /// <summary>
        /// Every line has quantity 3 and price 4, so its money is 12, which the show test expects
        /// unchanged. A warehouse id of 0 makes a line that the warehouse check rejects.
        /// </summary>
        private static ClsBD_BaseDemoBillSub Line(long lEntryID, long lWHID, long lSCWHID)
        {
            return new ClsBD_BaseDemoBillSub { HEntryID = lEntryID, HMaterID = 2, HQty = 3, HPrice = 4, HMoney = 12, HWHID = lWHID, HSCWHID = lSCWHID, HSourceInterID = 7, HSourceBillNo = "源单" };
        }

        private ClsBD_BaseDemoBill Bill(params ClsBD_BaseDemoBillSub[] lines)
        {
            var bill = new ClsBD_BaseDemoBill();
            bill.omodel.HDate = DateTime.Today;
            // The header explanation carries P so that the rollback test can count this test's
            // header rows.
            bill.omodel.HExplanation = P;
            bill.DetailColl.AddRange(lines);
            return bill;
        }

        [Fact]
        public void BaseDemoBillSavesHeaderAndLines_ModifyReplacesLines_ShowReadsBoth()
        {
            string sReturn = "";
            var bill = Bill(Line(1, 1, 1), Line(2, 1, 1));
            Assert.True(bill.AddBill(ref sReturn));
            long id = bill.omodel.HInterID;
            // No bill number is set by the test, so AddBill is expected to assign one.
            Assert.NotEqual("", bill.omodel.HBillNo);

            bill.DetailColl.Add(Line(3, 1, 1));
            bill.omodel.HSupID = 5;
            Assert.True(bill.ModifyBill(id, ref sReturn));
            var shown = new ClsBD_BaseDemoBill();
            Assert.True(shown.ShowBill(id, ref sReturn));
            Assert.Equal(bill.omodel.HBillNo, shown.omodel.HBillNo);
            Assert.Equal(5, shown.omodel.HSupID);
            Assert.Equal(P, shown.omodel.HExplanation);
            // The entry ids are sorted because the order in which ShowBill reads lines is not
            // assumed.
            Assert.Equal(new long[] { 1, 2, 3 }, shown.DetailColl.Select(l => l.HEntryID).OrderBy(e => e));
            Assert.All(shown.DetailColl, l => Assert.Equal(12.0, l.HMoney));
        }

        [Fact]
        public void BaseBillChecksAndDeletesActOnTheBillsTablesInsideTheCallersTransaction()
        {
            string sReturn = "";
            var bill = Bill(Line(1, 1, 1));
            bill.AddBill(ref sReturn);
            long id = bill.omodel.HInterID;
            Assert.True(bill.IsExistMainID(ref sReturn, id, ClsPub.Enum_BillStatus.billsave));
            // An id of -1 never exists, so this is false.
            Assert.False(bill.IsExistMainID(ref sReturn, -1, ClsPub.Enum_BillStatus.billsave));
            Assert.True(bill.IsExistBillNo(ref sReturn, bill.omodel.HBillNo, ClsPub.Enum_BillStatus.billsave, -1));
            // Passing the bill's own id as the last argument excludes it, so its own number does
            // not count as a duplicate.
            Assert.False(bill.IsExistBillNo(ref sReturn, bill.omodel.HBillNo, ClsPub.Enum_BillStatus.billsave, id));

            // The transaction is opened on the bill's own connection; the deletes and the reads
            // through oCn run inside it and see changes that are not yet committed.
            bill.oCn.BeginTran();
            bill.DeleteRelation(ref sReturn, id);
            // DeleteRelation empties HSourceBillNo on the lines rather than deleting them.
            Assert.Equal("", bill.oCn.RunProcReturn("select HSourceBillNo from BD_BaseDemoBillSub where HInterID=@p0", "s", id).Tables[0].Rows[0][0]);
            bill.DeleteBillSub(id);
            Assert.Equal(0, bill.oCn.RunProcReturn("select * from BD_BaseDemoBillSub where HInterID=@p0", "s", id).Tables[0].Rows.Count);
            bill.oCn.RollBack();
            // Ui.Scalar uses a new ClsCN connection, so reading "源单" shows that the rollback undid
            // both deletes.
            Assert.Equal("源单", Ui.Scalar("select HSourceBillNo from BD_BaseDemoBillSub where HInterID=@p0", id));
        }

        [Fact]
        public void CheckKFNamesTheLineWithoutWarehouse()
        {
            string sReturn = "";
            var bill = Bill(Line(1, 1, 1), Line(2, 0, 1));
            bill.AddBill(ref sReturn);
            Assert.False(bill.CheckKF(bill.omodel.HInterID, 1, ref sReturn));
            Assert.Equal("第2行没有选择仓库！", sReturn);
            Assert.True(bill.CheckKF(bill.omodel.HInterID, 2, ref sReturn));
        }

        [Fact]
        public void FailedStatementRollsTheWholeSaveBack()
        {
            string sReturn = "";
            // Two lines with entry id 1 make the line insert hit a duplicate key in the database;
            // AddBill throws and leaves the database message in sReturn.
            var bill = Bill(Line(1, 1, 1), Line(1, 1, 1));
            Assert.ThrowsAny<Exception>(() => bill.AddBill(ref sReturn));
            Assert.Contains("Duplicate", sReturn);
            // Neither a header nor any line remains, so the header insert that ran before the
            // failing line was rolled back too.
            Assert.Equal(0L, Ui.Scalar("select count(*) from BD_BaseDemoBillMain where HExplanation=@p0", P));
            Assert.Equal(0L, Ui.Scalar("select count(*) from BD_BaseDemoBillSub where HInterID=@p0", bill.omodel.HInterID));
        }
    }
}
