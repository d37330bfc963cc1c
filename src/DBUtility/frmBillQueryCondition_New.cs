/*
 * Dialog that collects a frozen-column count and a row-filter expression for a list. Confirming
 * sets SqlStr to a query on ViewName capped at 10000 rows, sets Tag to "OK" and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// 列表的查询条件：确定后 SqlStr 为视图的查询，冻结列数与过滤条件由列表表格使用；Tag 为 "OK"。
    /// </summary>
    public class frmBillQueryCondition_New : Form
    {
        public String ViewName = "";
        public String ModName = "";
        public String SqlStr = "";
        public TextBox txtFrozenCol = new TextBox();
        public ComboBox cmbHComplete = new ComboBox();

        public frmBillQueryCondition_New()
        {
            Text = "查询条件";
            ClientSize = new Size(420, 130);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "冻结列数", Location = new Point(12, 15), AutoSize = true });
            txtFrozenCol.SetBounds(90, 12, 60, 23);
            Controls.Add(txtFrozenCol);
            Controls.Add(new Label { Text = "过滤条件", Location = new Point(12, 50), AutoSize = true });
            cmbHComplete.SetBounds(90, 47, 310, 23);
            // The combo keeps the default editable style, so any filter can be typed; the two
            // presets compare the [审核人] column with an empty string.
            cmbHComplete.Items.AddRange(new Object[] { "[审核人] = ''", "[审核人] <> ''" });
            Controls.Add(cmbHComplete);
            Button cmdOK = new Button { Text = "确定", Location = new Point(230, 90) };
            cmdOK.Click += cmdOK_Click;
            Button cmdCancel = new Button { Text = "取消", Location = new Point(320, 90), DialogResult = DialogResult.Cancel };
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            SqlStr = "Select top 10000 * from " + ViewName;
            // Tag is set only here, so Cancel or closing the window leaves it null and SqlStr
            // unchanged.
            Tag = "OK";
            Close();
        }
    }
}
