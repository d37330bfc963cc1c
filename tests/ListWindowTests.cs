/*
 * Drives the relation list window by calling its private click handlers through Ui.Call, and
 * answers the dialogs and message boxes these open through Ui.Answer. Each test then checks the
 * grid, the message texts in the order they appeared, and the database. The constructor opens a
 * fresh window and waits for its grid data; Dispose closes the window after the test. Rows come
 * from Ui.NewRelation with price 7; passing a checker of "admin" makes an approved row, which the
 * window must refuse to edit, delete or batch-price.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using Xunit;

namespace Demo.Tests
{
    // 关联基础资料列表窗体的各项操作
    public class ListWindowTests : IDisposable
    {
        private readonly Gy_BaseDemoRelationList frm;
        private readonly DataGridView grd;

        public ListWindowTests()
        {
            // Rights checks go by the current user; one test switches to guest, and this resets it
            // to admin for the next test.
            ClsPub.CurUserName = "admin";
            frm = Ui.OpenList();
            grd = Ui.Grid(frm);
        }

        /// <summary>
        /// xUnit calls Dispose after every test, even a failed one, so no window is left open to be
        /// found by a later test's Answer.
        /// </summary>
        public void Dispose() { frm.Dispose(); }

        private string[] Column(string sName)
        {
            // Convert.ToString turns null or DBNull cells into "", so empty cells show up as empty
            // strings.
            return grd.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[sName].Value)).ToArray();
        }

        [Fact]
        public void OpenShowsCaptionMaterialTreeRelationsAndTotals()
        {
            TreeView tv = Ui.Get<TreeView>(frm, "tv");
            Assert.Equal("关联基础资料", frm.Text);
            Assert.Equal("物料资料", tv.Nodes[0].Text);
            Assert.Equal(new[] { "01~原材料", "02~包装物" }, tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Contains("钢板", Column("物料名称"));
            // The totals grid is separate from grdMain; its columns line up by index, and row 0
            // holds the label "合计" in the first cell.
            DataGridView sum = Ui.Get<ClsGridListSum>(frm, "oSumGrid").ogrdSum;
            Assert.Equal("合计", sum.Rows[0].Cells[0].Value);
            // The total under 单价 must equal the sum of the prices shown; for example, prices 7 and
            // 3.25 give 10.25.
            Assert.Equal(Column("单价").Sum(v => double.Parse(v)), sum.Rows[0].Cells[grd.Columns["单价"].Index].Value);
        }

        [Fact]
        public void TreeSwitchesAndNodeFiltersByCodePrefix()
        {
            TreeView tv = Ui.Get<TreeView>(frm, "tv");
            // kh_Click switches the tree to suppliers, and wl_Click switches it back to materials.
            Ui.Call(frm, "kh_Click");
            Assert.Equal("供方资料", tv.Nodes[0].Text);
            // Clicking the second group node adds its suppliers as children and filters the grid
            // to supplier codes that start with that group's code.
            Ui.Call(frm, "tv_NodeMouseClick", tv, new TreeNodeMouseClickEventArgs(tv.Nodes[0].Nodes[1], MouseButtons.Left, 1, 0, 0));
            Assert.Equal("S02.001~广州纸业", tv.Nodes[0].Nodes[1].Nodes[0].Text);
            Assert.All(Column("供方代码"), c => Assert.StartsWith("S02", c));
            // Assert.All passes on an empty list, so this makes sure the filter left some rows.
            Assert.NotEmpty(Column("供方代码"));
            Ui.Call(frm, "wl_Click");
            Assert.Equal("物料资料", tv.Nodes[0].Text);
            // After switching back, the grid again shows materials from outside the first group,
            // here 01.001.
            Assert.Contains("01.001", Column("物料代码"));
            Ui.Call(frm, "tv_NodeMouseClick", tv, new TreeNodeMouseClickEventArgs(tv.Nodes[0].Nodes[0], MouseButtons.Left, 1, 0, 0));
            Assert.All(Column("物料代码"), c => Assert.StartsWith("01", c));
            Assert.DoesNotContain("02.001", Column("物料代码"));
        }

        [Fact]
        public void RefreshShowsNewRows()
        {
            long id = Ui.NewRelation("刷新");
            Ui.Call(frm, "xs_Click");
            // A row inserted straight into the database appears only after xs_Click reloads the
            // grid.
            Assert.Contains(id.ToString(), Column("HItemID"));
        }

        [Fact]
        public void QueryFreezesColumnsAndFiltersRows_CancelKeepsGrid_BadConditionIsReported()
        {
            // An approved row makes sure the condition on 审核人 matches at least one row.
            Ui.NewRelation("已审核", "admin");
            Ui.Answer(() => Ui.Call(frm, "cx_Click"), f =>
            {
                var c = (frmBillQueryCondition_New)f;
                // A frozen count of 2 freezes columns 0 and 1 only, as the checks on columns 1 and
                // 2 show.
                c.txtFrozenCol.Text = "2";
                c.cmbHComplete.Text = "[审核人] <> ''";
                c.AcceptButton.PerformClick();
            });
            Assert.NotEmpty(Column("审核人"));
            Assert.All(Column("审核人"), c => Assert.NotEqual("", c));
            Assert.True(grd.Columns[1].Frozen);
            Assert.False(grd.Columns[2].Frozen);

            // After a cancelled query dialog the grid keeps the same DataSource object, so no
            // reload happened.
            object before = grd.DataSource;
            Ui.Answer(() => Ui.Call(frm, "cx_Click"), Ui.Cancel);
            Assert.Same(before, grd.DataSource);

            var texts = Ui.Answer(() => Ui.Call(frm, "cx_Click"), f =>
            {
                ((frmBillQueryCondition_New)f).cmbHComplete.Text = "[不存在的列] = 1";
                f.AcceptButton.PerformClick();
            });
            // A condition on a missing column is reported in a message box and does not throw.
            Assert.Contains(texts, t => t.StartsWith("过滤条件无法使用"));
        }
    
        // 在编辑窗体中选物料、供方，填单价与备注后保存
        private static Action<Form> Fill(long lMater, long lSup, string sPrice, string sRemark)
        {
            return f =>
            {
                // A zero id leaves the combo box untouched: on a new form this triggers the
                // missing material or supplier message, and on an edit form it keeps the values
                // already loaded.
                if (lMater > 0) Ui.Get<ComboBox>(f, "cmbHMaterID").SelectedValue = lMater;
                if (lSup > 0) Ui.Get<ComboBox>(f, "cmbHSupID").SelectedValue = lSup;
                Ui.Get<TextBox>(f, "txtHPrice").Text = sPrice;
                Ui.Get<TextBox>(f, "txtHRemark").Text = sRemark;
                f.AcceptButton.PerformClick();
            };
        }

        [Fact]
        public void AddNewSavesRelationWithMakerAndRefusesMissingMaterialOrSupplier()
        {
            // The GUID makes the remark unique, so the query finds this save alone; the backslash
            // must be stored exactly as typed.
            string sRemark = @"新增C:\new" + Guid.NewGuid().ToString("N");
            Ui.Answer(() => Ui.Call(frm, "xz_Click"), Fill(5, 5, "3.25", sRemark));
            DataTable t = Ui.Query("select * from Gy_BaseDemoRelation where HRemark=@p0", sRemark);
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(3.25, t.Rows[0]["HPrice"]);
            // The supplier chosen in cmbHSupID is stored in HRelation2ndID.
            Assert.Equal(5L, t.Rows[0]["HRelation2ndID"]);
            Assert.Equal("admin", t.Rows[0]["HMaker"]);
            Assert.Equal(DateTime.Today, ((DateTime)t.Rows[0]["HMakeDate"]).Date);
            Ui.Call(frm, "xs_Click");
            Assert.Contains(sRemark, Column("备注"));

            // After the refusal message the edit form stays open, so the answer closes it itself.
            // Both attempts use the remark 无物料, so the count below shows that neither saved.
            var texts = Ui.Answer(() => Ui.Call(frm, "xz_Click"), f => { Fill(0, 5, "1", "无物料")(f); f.Close(); });
            texts.AddRange(Ui.Answer(() => Ui.Call(frm, "xz_Click"), f => { Fill(5, 0, "1", "无物料")(f); f.Close(); }));
            Assert.Equal(new[] { "请选择物料！", "请选择供方！" }, texts);
            Assert.Equal(0L, Ui.Scalar("select count(*) from Gy_BaseDemoRelation where HRemark='无物料'"));
        }

        [Fact]
        public void ModifySavesEditsAndOffersRefresh_ApprovedStaysReadOnly()
        {
            long id = Ui.NewRelation("修改前");
            Ui.Call(frm, "xs_Click");
            Ui.Select(grd, id);
            // A 256-character remark makes the save fail with a message starting "保存失败！", and the
            // row must still be there afterwards.
            var texts = Ui.Answer(() => Ui.Call(frm, "xg_Click"), f => { Fill(0, 0, "8.5", new string('长', 256))(f); f.Close(); });
            Assert.StartsWith("保存失败！", texts.Single());
            Assert.Equal(1L, Ui.Scalar("select count(*) from Gy_BaseDemoRelation where HItemID=@p0", id));
            // The first modal is the edit form, which gets Fill; the second is the refresh
            // question, which gets Ok.
            texts = Ui.Answer(() => Ui.Call(frm, "xg_Click"), Fill(0, 0, "8.5", "修改后"), Ui.Ok);
            Assert.Equal(new[] { "单据列表已经发生变化,是否刷新" }, texts);
            Assert.Equal(8.5, Ui.Scalar("select top 1 HPrice from Gy_BaseDemoRelation where HRemark='修改后' order by HItemID desc"));
            // HEndQty 12.3 and HUsed 1 come from NewRelation and are not on the form, so the save
            // must keep them; no row may keep the old remark.
            Assert.Equal(12.3, Ui.Scalar("select top 1 HEndQty from Gy_BaseDemoRelation where HRemark='修改后' order by HItemID desc"));
            Assert.Equal(true, Ui.Scalar("select top 1 HUsed from Gy_BaseDemoRelation where HRemark='修改后' order by HItemID desc"));
            Assert.Equal(0L, Ui.Scalar("select count(*) from Gy_BaseDemoRelation where HRemark='修改前'"));
            // After the refresh question is answered with OK, the window's timer1 is enabled.
            Assert.True(Ui.Get<Timer>(frm, "timer1").Enabled);

            long approved = Ui.NewRelation("已审核不改", "admin");
            Ui.Call(frm, "xs_Click");
            Ui.Select(grd, approved);
            bool saveEnabled = true;
            // On an approved row the edit form opens with its save button bc disabled; the answer
            // only records that state and closes the form.
            Ui.Answer(() => Ui.Call(frm, "xg_Click"), f => { saveEnabled = Ui.Get<Button>(f, "bc").Enabled; f.Close(); });
            Assert.False(saveEnabled);
        }

        [Fact]
        public void DeleteAsksThenDeletes_RefusesApproved()
        {
            long id = Ui.NewRelation("删除");
            long approved = Ui.NewRelation("已审核不删", "admin");
            Ui.Call(frm, "xs_Click");
            Ui.Select(grd, approved);
            // Delete asks first; when the answer is OK, an approved row is then refused with a
            // second message.
            Assert.Equal(new[] { "确定要删除当前项目？", "单据已审核!不能删除" }, Ui.Answer(() => frm.Delete()));
            Ui.Select(grd, id);
            // Cancelling the confirmation ends the delete with no further message, and the
            // following call deletes the row.
            Assert.Equal(new[] { "确定要删除当前项目？" }, Ui.Answer(() => frm.Delete(), Ui.Cancel));
            Assert.Equal(new[] { "确定要删除当前项目？", "删除项目成功！" }, Ui.Answer(() => frm.Delete()));
            Assert.Equal(0L, Ui.Scalar("select count(*) from Gy_BaseDemoRelation where HItemID=@p0", id));
            Assert.Equal(1L, Ui.Scalar("select count(*) from Gy_BaseDemoRelation where HItemID=@p0", approved));
        }

        [Fact]
        public void ApproveStampsCheckerAndServerDate_UndoClears_NoSelectionIsRefused()
        {
            long a = Ui.NewRelation("审核一"), b = Ui.NewRelation("审核二");
            Ui.Call(frm, "xs_Click");
            // Ui.Select marks both rows, so sh_Click approves every selected row, not only the
            // current one.
            Ui.Select(grd, a, b);
            Assert.Equal(new[] { "审核成功，请刷新！" }, Ui.Answer(() => Ui.Call(frm, "sh_Click")));
            DataTable t = Ui.Query("select HChecker,HCheckDate from Gy_BaseDemoRelation where HItemID in (@p0,@p1)", a, b);
            Assert.All(t.Rows.Cast<DataRow>(), r => Assert.Equal("admin", r["HChecker"]));
            // The check date is compared by day only, since the approval stamps a full time.
            Assert.All(t.Rows.Cast<DataRow>(), r => Assert.Equal(DateTime.Today, ((DateTime)r["HCheckDate"]).Date));
            // fsh_Click undoes the approval, leaving HChecker empty and HCheckDate null.
            Ui.Answer(() => Ui.Call(frm, "fsh_Click"));
            t = Ui.Query("select HChecker,HCheckDate from Gy_BaseDemoRelation where HItemID in (@p0,@p1)", a, b);
            Assert.All(t.Rows.Cast<DataRow>(), r => Assert.Equal("", r["HChecker"]));
            Assert.All(t.Rows.Cast<DataRow>(), r => Assert.Equal(DBNull.Value, r["HCheckDate"]));

            grd.ClearSelection();
            // After ClearSelection, both approve and undo refuse with the same message.
            Assert.Equal(new[] { "请至少选择一行！" }, Ui.Answer(() => Ui.Call(frm, "sh_Click")));
            Assert.Equal(new[] { "请至少选择一行！" }, Ui.Answer(() => Ui.Call(frm, "fsh_Click")));
        }

        [Fact]
        public void BatchPriceWritesEverySelectedRow_CancelChangesNothing_ApprovedIsRefused()
        {
            long a = Ui.NewRelation("批改一"), b = Ui.NewRelation("批改二"), approved = Ui.NewRelation("批改已审", "admin");
            Ui.Call(frm, "xs_Click");
            Action<Form> price = f => { ((Gy_BaseDemoRelationDlg)f).textBox1.Text = "9.5"; f.AcceptButton.PerformClick(); };
            Ui.Select(grd, a, b);
            // Cancelling the price dialog writes nothing, so both rows keep NewRelation's price of
            // 7.
            Ui.Answer(() => Ui.Call(frm, "pg_Click"), Ui.Cancel);
            Assert.Equal(2L, Ui.Scalar("select count(*) from Gy_BaseDemoRelation where HItemID in (@p0,@p1) and HPrice=7", a, b));
            Assert.Equal(new[] { "操作完毕，请刷新" }, Ui.Answer(() => Ui.Call(frm, "pg_Click"), price));
            Assert.Equal(2L, Ui.Scalar("select count(*) from Gy_BaseDemoRelation where HItemID in (@p0,@p1) and HPrice=9.5", a, b));
            Ui.Select(grd, approved);
            // With an approved row selected, the whole batch is refused and its price stays 7.
            Assert.Equal(new[] { "单据已审核!不能批量修改!" }, Ui.Answer(() => Ui.Call(frm, "pg_Click"), price));
            Assert.Equal(7.0, Ui.Scalar("select HPrice from Gy_BaseDemoRelation where HItemID=@p0", approved));
        }

        [Fact]
        public void UserWithoutRightIsRefusedAndTheRefusalIsRecorded()
        {
            long id = Ui.NewRelation("无权限", "admin");
            Ui.Call(frm, "xs_Click");
            Ui.Select(grd, id);
            // The user switches to guest only after the row is loaded and selected, so each action
            // reaches its rights check.
            ClsPub.CurUserName = "guest";
            object before = Ui.Scalar("select count(*) from Xt_SecurityLog where HUserName='guest' and HAllow=0");
            var texts = Ui.Answer(() => { frm.Delete(); Ui.Call(frm, "sh_Click"); Ui.Call(frm, "fsh_Click"); Ui.Call(frm, "pg_Click"); });
            // Undoing an approval checks the same right as approving, and batch pricing checks the
            // edit right.
            Assert.Equal(new[] { "Gy_BaseDemoRelation_Delete", "Gy_BaseDemoRelation_Check", "Gy_BaseDemoRelation_Check", "Gy_BaseDemoRelation_Edit" }.Select(r => "您没有【" + r + "】的权限！"), texts);
            Assert.Equal(1L, Ui.Scalar("select count(*) from Gy_BaseDemoRelation where HItemID=@p0 and HChecker='admin' and HPrice=7", id));
            // Each of the four refusals adds one row with HAllow=0 to the security log, so the
            // count grows by 4.
            Assert.Equal((long)before + 4, Ui.Scalar("select count(*) from Xt_SecurityLog where HUserName='guest' and HAllow=0"));
        }

        [Fact]
        public void ExportWritesHeadersAndRowsThatExcelOpens()
        {
            string sFile = Path.Combine(Path.GetTempPath(), "关联基础资料.csv");
            // The file name is fixed, so any earlier export is deleted first; otherwise a failed
            // export could pass on old content.
            File.Delete(sFile);
            Ui.Answer(() => Ui.Call(frm, "yl_Click"), f =>
            {
                // The export dialog's file-name combo box is found as the one whose default text
                // ends in ".csv".
                Control name = f.Controls.Cast<Control>().First(c => c is ComboBox && c.Text.EndsWith(".csv"));
                name.Text = sFile;
                f.AcceptButton.PerformClick();
            });
            byte[] bytes = File.ReadAllBytes(sFile);
            // The file must start with the UTF-8 byte-order mark EF BB BF.
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, bytes.Take(3));
            string[] lines = File.ReadAllLines(sFile);
            Assert.StartsWith("\"HItemID\",\"hmainid\",\"物料代码\"", lines[0]);
            Assert.Contains(lines, l => l.Contains("\"01.001\",\"钢板\""));
            // There is one header line plus one line per grid row.
            Assert.Equal(grd.Rows.Count + 1, lines.Length);
        }

        [Fact]
        public void SavedColumnWidthsComeBackAndDefaultResetsThem()
        {
            grd.Columns["物料名称"].Width = 163;
            // bclk_Click stores the widths, so a newly opened window reads them back.
            Ui.Call(frm, "bclk_Click");
            using (var again = Ui.OpenList())
            {
                Assert.Equal(163, Ui.Grid(again).Columns["物料名称"].Width);
                // mrlk_Click resets the stored widths as well as the grid; the third window shows
                // 100 again, so later tests start from the default widths.
                Ui.Call(again, "mrlk_Click");
                Assert.Equal(100, Ui.Grid(again).Columns["物料名称"].Width);
            }
            using (var third = Ui.OpenList()) Assert.Equal(100, Ui.Grid(third).Columns["物料名称"].Width);
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            Ui.Call(frm, "tc_Click");
            // tc_Click closes the window, which disposes it.
            Assert.True(frm.IsDisposed);
        }
    }
}
