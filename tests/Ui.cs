/*
 * Test helpers that reach private handlers and fields of forms by reflection, answer modal dialogs
 * while a handler is blocked on them, and run SQL through ClsCN. Tests are not run in parallel in
 * this assembly because they share the database, saved settings and Application.OpenForms. Any
 * test's Answer timer would also see dialogs opened by another test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SQLHelper;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Demo.Tests
{
    // 测试用：调用窗体的私有成员、应答模态框、直接读写数据库
    static class Ui
    {
        public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

        public static object Call(object o, string sName, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            // A handler with two parameters called with no arguments gets (null, EventArgs.Empty),
            // so Call(frm, "xs_Click") works; other calls pass their arguments as given.
            return m.Invoke(o, m.GetParameters().Length == 2 && args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        public static T Get<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        // 运行 act；其间出现的模态框依次交给 answers（用完后一律确定），返回消息框的文字
        public static List<string> Answer(Action act, params Action<Form>[] answers)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            // The timer runs on the UI thread. Its ticks still fire inside the modal loop of a
            // dialog that act has opened, which is how a blocked act gets answered.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // seen.Add is true only for a form not met before, so each dialog is handled once.
                // Its position in seen picks its answer: with one answer, the first dialog gets it
                // and any later one gets Ok.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
                {
                    // Only forms with a private msgbox_text field count as message boxes; other
                    // dialogs add no text.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) texts.Add((string)text.GetValue(f));
                    Action<Form> answer = seen.Count <= answers.Length ? answers[seen.Count - 1] : Ok;
                    // BeginInvoke runs the answer after the tick returns, once the dialog's modal
                    // loop is running.
                    f.BeginInvoke((Action)(() => answer(f)));
                }
            };
            timer.Start();
            try { act(); } finally { timer.Dispose(); }
            return texts;
        }

        // 打开列表窗体，等定时器显示出数据
        public static Gy_BaseDemoRelationList OpenList()
        {
            var frm = new Gy_BaseDemoRelationList();
            frm.Show();
            Wait(() => Grid(frm).DataSource != null);
            return frm;
        }

        public static DataGridView Grid(Gy_BaseDemoRelationList frm) { return Get<DataGridView>(frm, "grdMain"); }

        public static void Wait(Func<bool> done)
        {
            // Pumps messages for up to 100 rounds of 50 ms, about five seconds, then fails the
            // test if the condition is still false.
            for (int i = 0; i < 100 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            Xunit.Assert.True(done());
        }

        public static DataTable Query(string sSQL, params object[] values)
        {
            return new ClsCN().RunProcReturn(sSQL, "t", values).Tables[0];
        }

        // 新建一条关联（物料 01.002、供方 S01.002），返回其 HItemID
        public static long NewRelation(string sRemark, string sChecker = "")
        {
            // Price 7, end quantity 12.3 and HUsed 1 are the values the list tests check.
            // @@IDENTITY in the same batch returns the new HItemID.
            return Convert.ToInt64(Scalar("insert into Gy_BaseDemoRelation (HRelationID,HRelation2ndID,HEndQty,HPrice,HBeginDate,HEndDate,HRemark,HMaker,HMakeDate,HChecker,HUsed) " +
                "values (3,3,12.3,7,getdate(),getdate(),@p0,'admin',getdate(),@p1,1); select @@IDENTITY", sRemark, sChecker));
        }

        // 选中 HItemID 为这些值的行，第一行为当前行
        public static void Select(DataGridView grd, params long[] ids)
        {
            grd.ClearSelection();
            foreach (long id in ids)
            {
                // Rows are matched on the first cell as HItemID; First throws if an id is not
                // shown.
                DataGridViewRow row = grd.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt64(r.Cells[0].Value) == id);
                // The current row is set from the first id before any other row is marked
                // selected.
                if (id == ids[0]) grd.CurrentCell = row.Cells[0];
                row.Selected = true;
            }
        }

        public static object Scalar(string sSQL, params object[] values) { return Query(sSQL, values).Rows[0][0]; }
    }
}
