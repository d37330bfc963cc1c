/*
 * Edit form for one relation record that links a material and a supplier with a quantity range,
 * price, date range and remark. Before showing it, the caller sets BillStatus and, unless adding,
 * fills BillNew.DetailColl[0] and BillOld.HItemID. On load both drop-downs are filled from the
 * database and, for modify or view, the controls take the record's values. Saving checks the two
 * selections, writes the controls into DetailColl[0], calls AddNew or ModifyByID, and then sets
 * BillChange and closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace Demo
{
    /// <summary>
    /// 关联基础资料的编辑窗体：新增时经 AddNew 保存，修改时经 ModifyByID 保存，浏览（已审核）时只读。
    /// </summary>
    public class Gy_BaseDemoRelation : Form
    {
        /// <summary>
        /// oAddNew builds a fresh record on save, oView makes the form read-only, and any other
        /// state edits DetailColl[0].
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = ClsPub.Enum_BillStatus.oAddNew;    //单据状态
        public Model.ClsGy_BaseDemoRelation_Model BillOld = new Model.ClsGy_BaseDemoRelation_Model();    //HItemID 为所修改的项目
        public DAL.ClsGy_BaseDemoRelation_Ctl BillNew = new DAL.ClsGy_BaseDemoRelation_Ctl();
        /// <summary>
        /// Stays false when the form closes without a save that completed.
        /// </summary>
        public Boolean BillChange = false;      //已保存

        private ComboBox cmbHMaterID = new ComboBox();
        private ComboBox cmbHSupID = new ComboBox();
        private TextBox txtHBeginQty = new TextBox();
        private TextBox txtHEndQty = new TextBox();
        private TextBox txtHPrice = new TextBox();
        private DateTimePicker dtpHBeginDate = new DateTimePicker();
        private DateTimePicker dtpHEndDate = new DateTimePicker();
        private TextBox txtHRemark = new TextBox();
        private Button bc = new Button();
        private Button tc = new Button();

        public Gy_BaseDemoRelation()
        {
            Text = "关联基础资料";
            ClientSize = new Size(400, 310);
            StartPosition = FormStartPosition.CenterParent;
            AddField("物料", cmbHMaterID);
            AddField("供方", cmbHSupID);
            AddField("起始数量", txtHBeginQty);
            AddField("结束数量", txtHEndQty);
            AddField("单价", txtHPrice);
            AddField("开始日期", dtpHBeginDate);
            AddField("结束日期", dtpHEndDate);
            AddField("备注", txtHRemark);
            bc.Text = "保存";
            bc.Location = new Point(210, 270);
            bc.Click += bc_Click;
            tc.Text = "退出";
            tc.Location = new Point(300, 270);
            tc.Click += tc_Click;
            Controls.Add(bc);
            Controls.Add(tc);
            AcceptButton = bc;
            Load += Gy_BaseDemoRelation_Load;
        }

        private void AddField(String sText, Control oControl)
        {
            // Each field adds two controls, so Controls.Count/2 is the row number: the third field
            // finds 4 controls and sits at 12 + 2*32 = 76. The buttons are added after all fields,
            // so they do not shift this count.
            int iTop = 12 + Controls.Count / 2 * 32;
            Controls.Add(new Label { Text = sText, Location = new Point(12, iTop + 3), AutoSize = true });
            oControl.SetBounds(90, iTop, 290, 23);
            Controls.Add(oControl);
        }

        //物料或供方的下拉列表
        private void LoadList(ComboBox oList, String sTableName)
        {
            // Only rows with HStopflag=0 are offered, ordered by HNumber.
            DataTable oTable = new SQLHelper.ClsCN().RunProcReturn("select HItemID,HNumber,HName from " + sTableName + " where HStopflag=0 order by HNumber", sTableName).Tables[0];
            // An expression column shows number A01 with name Bolt as "A01~Bolt", while the bound
            // value stays HItemID.
            oTable.Columns.Add("HShow", typeof(String), "HNumber + '~' + HName");
            oList.DropDownStyle = ComboBoxStyle.DropDownList;
            oList.DisplayMember = "HShow";
            oList.ValueMember = "HItemID";
            oList.DataSource = oTable;
            // Binding selects the first row; resetting to -1 leaves nothing chosen, so the check
            // on save forces a real choice.
            oList.SelectedIndex = -1;
        }

        private void Gy_BaseDemoRelation_Load(object sender, EventArgs e)
        {
            LoadList(cmbHMaterID, "Gy_Material");
            LoadList(cmbHSupID, "Gy_Supplier");
            // A new record starts with blank fields and nothing selected.
            if (BillStatus == ClsPub.Enum_BillStatus.oAddNew) { return; }
            Model.ClsGy_BaseDemoRelation_Model oItem = BillNew.DetailColl[0];
            // An ID that is not in the list, such as a stopped material, leaves the combo
            // unselected, and save then asks for a choice.
            cmbHMaterID.SelectedValue = oItem.HRelationID;
            cmbHSupID.SelectedValue = oItem.HRelation2ndID;
            txtHBeginQty.Text = oItem.HBeginQty.ToString();
            txtHEndQty.Text = oItem.HEndQty.ToString();
            txtHPrice.Text = oItem.HPrice.ToString();
            dtpHBeginDate.Value = oItem.HBeginDate;
            dtpHEndDate.Value = oItem.HEndDate;
            txtHRemark.Text = oItem.HRemark;
            if (BillStatus == ClsPub.Enum_BillStatus.oView)
            {
                // Every control, labels included, is disabled except tc, so the only action left
                // is to exit.
                foreach (Control oControl in Controls) { oControl.Enabled = oControl == tc; }
            }
        }

        //保存
        private void bc_Click(object sender, EventArgs e)
        {
            // Only the two drop-downs are required; the text boxes are not checked.
            if (cmbHMaterID.SelectedIndex < 0)
            {
                MessageBox.Show("请选择物料！", "提示");
                return;
            }
            if (cmbHSupID.SelectedIndex < 0)
            {
                MessageBox.Show("请选择供方！", "提示");
                return;
            }
            Model.ClsGy_BaseDemoRelation_Model oItem;
            if (BillStatus == ClsPub.Enum_BillStatus.oAddNew)
            {
                // Maker and make date are set only on a new record and use the server clock, not
                // the PC's.
                oItem = new Model.ClsGy_BaseDemoRelation_Model();
                oItem.HMaker = ClsPub.CurUserName;
                oItem.HMakeDate = ClsPub.GetServerDate(-1);
                // The list is emptied first so that it holds exactly this one record.
                BillNew.DetailColl.Clear();
                BillNew.DetailColl.Add(oItem);
            }
            else
            {
                oItem = BillNew.DetailColl[0];
            }
            // Text that does not parse becomes 0 through isDoule, so "abc" or an empty box gives a
            // quantity of 0.
            oItem.HRelationID = ClsPub.isLong(cmbHMaterID.SelectedValue);
            oItem.HRelation2ndID = ClsPub.isLong(cmbHSupID.SelectedValue);
            oItem.HBeginQty = ClsPub.isDoule(txtHBeginQty.Text);
            oItem.HEndQty = ClsPub.isDoule(txtHEndQty.Text);
            oItem.HPrice = ClsPub.isDoule(txtHPrice.Text);
            oItem.HBeginDate = dtpHBeginDate.Value;
            oItem.HEndDate = dtpHEndDate.Value;
            oItem.HRemark = txtHRemark.Text;
            try
            {
                if (BillStatus == ClsPub.Enum_BillStatus.oAddNew)
                    BillNew.AddNew();
                else
                    BillNew.ModifyByID(BillOld.HItemID);
            }
            catch (Exception ex)
            {
                // On an exception the form stays open and keeps the entered values.
                MessageBox.Show("保存失败！" + ex.Message, "提示");
                return;
            }
            BillChange = true;
            this.Close();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
