/*
 * Dialog that asks for a new price. Confirming sets IsOk to 2 and closes; Cancel or closing the
 * window leaves IsOk at 0. textBox1.Text is not validated here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Demo
{
    /// <summary>
    /// 批改单价：确定后 IsOk 为 2，textBox1 为新单价。
    /// </summary>
    public class Gy_BaseDemoRelationDlg : Form
    {
        public TextBox textBox1 = new TextBox();
        /// <summary>
        /// cmdOK sets no DialogResult, so after OK, ShowDialog still returns Cancel and IsOk is the
        /// only sign of a confirmed entry.
        /// </summary>
        public int IsOk = 0;

        public Gy_BaseDemoRelationDlg()
        {
            Text = "批改单价";
            ClientSize = new Size(280, 90);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "单价", Location = new Point(12, 15), AutoSize = true });
            textBox1.SetBounds(70, 12, 190, 23);
            Controls.Add(textBox1);
            Button cmdOK = new Button { Text = "确定", Location = new Point(95, 52) };
            cmdOK.Click += cmdOK_Click;
            Button cmdCancel = new Button { Text = "取消", Location = new Point(185, 52), DialogResult = DialogResult.Cancel };
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            IsOk = 2;
            Close();
        }
    }
}
