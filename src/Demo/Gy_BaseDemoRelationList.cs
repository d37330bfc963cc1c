/*
 * A list form that shows rows of the h_v_Gy_BaseDemoRelationList view in grdMain, filtered either
 * by the node picked in the left tree or by SQL from the query-condition dialog. The wl and kh
 * buttons act as a two-way toggle that decides whether the tree is built from Gy_Material or
 * Gy_Supplier and which code column the tree filter uses. LoadTree creates a root keyed "T0", and
 * LoadAllNodes fills children only when a node is clicked. Display builds the query, binds it and
 * hands the total columns to oSumGrid. Row actions read item IDs from grid cells and go through
 * DAL.ClsGy_BaseDemoRelation_Ctl, refusing rows whose details already carry a checker.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Demo
{
    public partial class Gy_BaseDemoRelationList : Form
    {
        /// <summary>
        /// Passed to RunProcReturn and to the condition dialog. The SQL text in Display names the
        /// same view literally, so a rename must touch both.
        /// </summary>
        public const String ViewName = "h_v_Gy_BaseDemoRelationList";
        public const String ModRightName = "Gy_BaseDemoRelation";       // 模块权限名称
        /// <summary>
        /// Checked by pg_Click before a batch change.
        /// </summary>
        public const String ModRightNameEdit = "Gy_BaseDemoRelation_Edit";      // 模块权限名称_修改
        /// <summary>
        /// Checked by Delete.
        /// </summary>
        public const String ModRightNameDelete = "Gy_BaseDemoRelation_Delete";    // 模块权限名称_删除
        /// <summary>
        /// Checked by both sh_Click and fsh_Click.
        /// </summary>
        public const String ModRightNameCheck = "Gy_BaseDemoRelation_Check";    // 模块权限名称_审核
        /// <summary>
        /// Created in Load and replaced on every cx_Click. Display reads SqlStr, txtFrozenCol and
        /// cmbHComplete from it, so it must exist before the first Display. A tree click clears its
        /// SqlStr.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;

        /// <summary>
        /// Besides the caption and title, Display appends "代码" to this text to form the ORDER BY
        /// column, so changing it changes the sort column the view must provide.
        /// </summary>
        public String ModName = "关联基础资料";												// 此模块的中文名称			

        public Pub_Class.ClsPub.Enum_InputMode InputMode;      //编辑模式

        /// <summary>
        /// Used only by LoadAllNodes; Display opens its own ClsCN.
        /// </summary>
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        /// <summary>
        /// Used only by Delete; the other row actions each create a fresh controller.
        /// </summary>
        private DAL.ClsGy_BaseDemoRelation_Ctl oBaseDemoRelation = new DAL.ClsGy_BaseDemoRelation_Ctl();
        /// <summary>
        /// Bound to grdMain in Load. Display passes it the columns to total, and Total then
        /// computes the sums.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        
        /// <summary>
        /// Fixed column index 0, used by Delete and pg_Click to read the item ID. Sub_ShowBill,
        /// sh_Click and fsh_Click instead look up the "hmainid" column by name.
        /// </summary>
        private int HItemIDCol = 0;

        public Int64 HItemID = 0;
        /// <summary>
        /// Holds the most recent edit dialog opened by xz_Click or Sub_ShowBill.
        /// </summary>
        public Gy_BaseDemoRelation BillForm;

        /// <summary>
        /// Starts as a node with an empty Name, which Display treats as "no filter". LoadTree
        /// replaces it with the root, and a tree click replaces it with the clicked node.
        /// </summary>
        private TreeNode CurNode = new TreeNode();
        /// <summary>
        /// Separates HNumber from HName in node text. Display splits on it to recover the number
        /// used as the filter prefix.
        /// </summary>
        private Char spChar = '~';

        public Gy_BaseDemoRelationList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 工具条事件_客户点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kh_Click(object sender, EventArgs e)
        {
            // kh and wl are kept mutually exclusive. The flags must be set before LoadTree and
            // Display, because both read wl.Checked to choose the table, root text and filter
            // column.
            kh.Checked = true;
            wl.Checked = false;
            LoadTree();
            Display();
        }

        /// <summary>
        /// 工具条事件_物料点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wl_Click(object sender, EventArgs e)
        {
            // Mirror of kh_Click, switching the tree and filter to the wl side.
            kh.Checked = false;
            wl.Checked = true;
            LoadTree();
            Display();
        }
        
        /// <summary>
        /// 调入时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Gy_BaseDemoRelation_Load(object sender, EventArgs e)
        {
            // 调入显示标题
            lblCaption.Text = ModName;
            this.Text = ModName;
            // Must be created before anything calls Display, which dereferences it.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            
            // 建立树型
            LoadTree();

            // 初始化表格统计
            oSumGrid.ogrdMain = grdMain;        // 明细表格
            // initGrid runs only after oSumGrid knows its grid.
            initGrid();

            // Load never calls Display itself. The designer starts timer1 enabled, and its first
            // tick disables the timer and runs Display, so the first query happens after the form
            // is shown.
            InputMode = Pub_Class.ClsPub.Enum_InputMode.View;
        }

        /// <summary>
        ///  关闭按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 刷新按纽_工具条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xs_Click(object sender, EventArgs e)
        {
            Display();
        }

        /// <summary>
        /// 查询按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cx_Click(object sender, EventArgs e)
        {
            // A new dialog each time, so earlier settings are not carried over. Tag is preset to
            // "" so that closing the dialog any other way fails the "OK" test below.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = this.Name;
            frmCondition.ShowDialog();
            // Only on "OK" is the grid reloaded. The dialog's SqlStr then overrides any tree
            // filter until a tree node is clicked.
            if (frmCondition.Tag.ToString() == "OK")
            {
                // 查询
                Display();
            }
        }

        /// <summary>
        /// 取得当前鼠标表格列号
        /// </summary>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private int Fun_GetCol(String sCol)
        {
            // Resolves a column name to its index in grdMain through the shared helper.
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        /// <summary>
        /// 删一行单据
        /// </summary>
        public void Delete()
        {   
            // 权限
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            { return; }
            
            // AllowRow guards against a missing current row before the cell is read.
            if (AllowRow())
            {
                if (MessageBox.Show("确定要删除当前项目？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Reads the ID from column 0 of the current cell's row, not from the
                    // selection.
                    Int64 lItemID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HItemIDCol].Value);
                    // ShowBill fills DetailColl. If any detail has a non-blank HChecker, the
                    // delete is refused. If ShowBill fails, nothing happens and no message is
                    // shown.
                    if (oBaseDemoRelation.ShowBill(lItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    {
                        foreach (Model.ClsGy_BaseDemoRelation_Model oItem in oBaseDemoRelation.DetailColl)
                        {
                            if (oItem.HChecker.Trim() != "")
                            {
                                MessageBox.Show("单据已审核!不能删除", "提示");
                                return;
                            }
                        }
                        // On success the grid is re-queried so the deleted row disappears.
                        if (oBaseDemoRelation.DeleteByID(lItemID))
                        {
                            MessageBox.Show("删除项目成功！", "提示");
                            Display();
                        }
                        else
                            MessageBox.Show("删除项目失败！", "提示");
                    }
                }
            }
        }

        /// <summary>
        /// 树节点点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            CurNode = e.Node;
            if (CurNode != null)
            {
                // Children are loaded only when the node has none yet. A node with no children in
                // the table is therefore re-queried on every click.
                if (CurNode.Nodes.Count == 0)
                {
                    LoadAllNodes(CurNode);
                }
                // Clearing SqlStr makes Display fall back to the node-based filter.
                frmCondition.SqlStr="";
                this.Display();
            }
        }

        /// <summary>
        /// 工具条事件_删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sc_Click(object sender, EventArgs e)
        {
            this.Delete();
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xz_Click(object sender, EventArgs e)
        {
            // Opens a blank dialog. The list is not refreshed afterwards.
            BillForm = new Gy_BaseDemoRelation();
            BillForm.ShowDialog();
        }

        /// <summary>
        /// 显示编辑单据
        /// </summary>
        private void Sub_ShowBill()
        {
            Int64 lItemID = 0;
            if (grdMain.CurrentRow == null) return;
            // The ID comes from the "hmainid" column of the current row. A value of 0 stops the
            // method without a message.
            lItemID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (lItemID == 0) return;

            DAL.ClsGy_BaseDemoRelation_Ctl oBill = new DAL.ClsGy_BaseDemoRelation_Ctl();
            Model.ClsGy_BaseDemoRelation_Model oBillOld = new Model.ClsGy_BaseDemoRelation_Model(); 

            //显示单据
            if (oBill.ShowBill(lItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillForm = new Gy_BaseDemoRelation();
                // The dialog opens as modify unless any detail line has a checker, in which case
                // it switches to view only.
                BillForm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.oModify;     //单据状态
                foreach (Model.ClsGy_BaseDemoRelation_Model oItem in oBill.DetailColl)
                {
                    if (oItem.HChecker.Trim() != "")
                    {
                        BillForm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.oView;     //已审核单据
                    }
                }
                // BillOld carries only the ID, while BillNew carries the fully loaded controller.
                oBillOld.HItemID = lItemID;
                BillForm.BillOld = oBillOld;
                BillForm.BillNew = oBill;
                BillForm.ShowDialog();
                
                if (BillForm.BillChange)
                {
                    if (MessageBox.Show("单据列表已经发生变化,是否刷新", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // Refresh is deferred through timer1. Its next tick disables the timer and
                        // calls Display once.
                        timer1.Enabled = true;
                    }
                }
            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            oBillOld = null;
            oBill = null;
        }

        /// <summary>
        /// 编辑操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private Boolean AllowRow()
        {
            // The index checks keep the row within 0..RowCount-1. With AllowUserToAddRows off,
            // there is no extra new-row line to exclude.
            if (grdMain.CurrentRow != null && grdMain.CurrentRow.Index >= 0 && grdMain.CurrentRow.Index <= grdMain.RowCount - 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 保存网格样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Column layout is stored under the form's Name, the same key used by initGrid and
            // DisplayGrid.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// 恢复网格样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default layout kept under the same key.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// 定时刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each enable produce exactly one Display.
            timer1.Enabled = false;
            this.Display();
        }

        private void initGrid()
        {
            // Applies the grid layout saved under this form's Name.
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        private void Display()
        {
            SQLHelper.ClsCN ocn = new SQLHelper.ClsCN();
            DataSet dsBill;
            String sqlstr = "";
            String nodestr = "";
            String[] nodestr2;
            // An empty Name means no node is chosen. Otherwise the text before the first '~' is
            // used: "01.001~X" gives "01.001", while the root's text has no '~' and is used whole.
            if (CurNode.Name.Trim().Length == 0)
            {
                nodestr = "";
            }
            else
            {
                nodestr2 = CurNode.Text.Split(spChar);
                nodestr = nodestr2[0];
            }
            // A non-empty SqlStr from the condition dialog takes priority over the tree.
            if (frmCondition.SqlStr.Trim().Length == 0)
            {
                // The root node (either root text) or no node lists everything, capped at 10000
                // rows.
                if (nodestr == "" || nodestr == "物料资料" || nodestr == "供方资料")
                {
                    sqlstr = "Select top 10000 * from h_v_Gy_BaseDemoRelationList order by " + ModName + "代码";
                }
                else
                {
                    // With wl unchecked the prefix filters 供方代码, otherwise 物料代码. Single quotes are
                    // doubled. A prefix of "01" becomes LIKE '01%', which matches "01", "010" and
                    // "01.001".
                    if (!wl.Checked)
                    {
                        sqlstr = "Select top 10000 * from h_v_Gy_BaseDemoRelationList where 供方代码 like '" + nodestr.Replace("'", "''") + "%' order by " + ModName + "代码";
                    }
                    else
                    {
                        sqlstr = "Select top 10000 * from h_v_Gy_BaseDemoRelationList where 物料代码 like '" + nodestr.Replace("'", "''") + "%' order by " + ModName + "代码";
                    }
                }
            }
            else
            {
                // The dialog's SqlStr gets an ORDER BY appended, so it must be a complete SELECT
                // without one.
                sqlstr = frmCondition.SqlStr + " order by " + ModName + "代码";
            }
            // A null result shows the message together with sExeReturnInfo and leaves the grid as
            // it was.
            dsBill = ocn.RunProcReturn(sqlstr, ViewName);
            if (dsBill == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                // Frozen columns are released before rebinding, and DisplayGrid then re-applies
                // the frozen count.
                DBUtility.Xt_BaseBillFun.CancelFrozenCol(grdMain);
                grdMain.DataSource = dsBill.Tables[0].DefaultView;

                // GetTotalCols returns a comma-separated list, which is split and handed to
                // oSumGrid.
                string sPos = DBUtility.Gy_BaseFun.GetTotalCols(dsBill);
                String[] sCols = sPos.Split(',');

                oSumGrid.BuildTotalCols(sCols);

                // The frozen column count and completion text come from the condition dialog, even
                // when the tree filter built the query.
                int frozenCol = Pub_Class.ClsPub.isInt(frmCondition.txtFrozenCol.Text);
                String sCondition = frmCondition.cmbHComplete.Text;
                DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sCondition, frozenCol);

                this.Total();
            }
        }

        /// <summary>
        /// 合计
        /// </summary>
        private void Total()
        {
            // Sums are skipped when the grid has no rows or no columns.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }


        /// <summary>
        /// 加载所有阶
        /// </summary>
        /// <param name="sNode"></param>
        private void LoadAllNodes(TreeNode sNode)
        {
            string tableName;
            // The same wl flag as Display decides which table feeds the tree.
            if (wl.Checked)
                tableName = "Gy_Material";
            else
                tableName = "Gy_Supplier";
            if (sNode != null)
            {
                try
                {
                    // Existing children are cleared first, so a reload never duplicates nodes.
                    sNode.Nodes.Clear();
                    // The parent ID is the node Name without its leading "T": "T0" gives 0 for
                    // top-level items, "T15" gives 15. Only rows with HStopflag=0 are loaded,
                    // sorted by HNumber.
                    DataSet ods = oCn.RunProcReturn("select hitemid,hnumber,hname from " + tableName + "  where HStopflag=0 and HParentID=" + Pub_Class.ClsPub.isLong(sNode.Name.Trim().Substring(1, sNode.Name.Trim().Length - 1)).ToString() + " order by HNumber ", tableName);
                    for (int i = 0; i < ods.Tables[0].Rows.Count; i++)
                    {
                        // Each child is keyed "T"+HItemID so it can later be expanded the same
                        // way. Its text is HNumber~HName, with image 0 normally and image 1 when
                        // selected.
                        TreeNode oChild = sNode.Nodes.Add("T" + ods.Tables[0].Rows[i]["HItemID"].ToString(), ods.Tables[0].Rows[i]["HNumber"].ToString() + spChar + ods.Tables[0].Rows[i]["HName"].ToString(), 0, 1);
                    }
                    sNode.Expand();
                }
                catch (Exception e)
                {
                    // Any failure, from the query or from parsing the name, is shown and leaves
                    // the node without children.
                    MessageBox.Show("加载子项目失败！" + e.Message, "提示");
                }
            }
        }

        private void LoadTree()
        {
            string sName;
            if(wl.Checked)
            {
                sName = "物料资料";
            }
            else
            {
                sName = "供方资料";
            }

            try
            {  
                // The whole tree is rebuilt. Resetting CurNode to the new root drops any filter
                // from a node that belonged to the other table.
                tv.Nodes.Clear();
                tv.ImageList = imageList1;
                TreeNode oRoot = tv.Nodes.Add("T0", sName, 0, 1);
                CurNode = oRoot;

                LoadAllNodes(oRoot);
            }
            catch (Exception e)
            {
                MessageBox.Show("加载树型失败！" + e.Message,"提示");
            }
        }

        private void sh_Click(object sender, EventArgs e)
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            { return; }
            Int64 lItemID = 0;
            if (grdMain.SelectedRows.Count == 0)
            {
                MessageBox.Show("请至少选择一行！", "提示");
            }
            else
            {

                // Rows are checked one by one. The first row with ID 0 or any failure stops the
                // loop, and rows already processed stay checked.
                for (int i = 0; i <= (grdMain.SelectedRows.Count - 1); i++)
                {
                    lItemID = Pub_Class.ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("hmainid")].Value);
                    if (lItemID == 0) return;

                    DAL.ClsGy_BaseDemoRelation_Ctl oBill = new DAL.ClsGy_BaseDemoRelation_Ctl();
                    // ShowBill here only tests whether the item exists.
                    if (oBill.ShowBill(lItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    {

                    }
                    else
                    {
                        MessageBox.Show("项目不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }

                    if (oBill.CheckBill(lItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    {

                    }
                    else
                    {
                        MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                }
                // The grid is not refreshed automatically.
                MessageBox.Show("审核成功，请刷新！", "提示");
            }
        }

        private void fsh_Click(object sender, EventArgs e)
        {
            // Same flow as sh_Click, but it calls AbandonCheck for each selected row.
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            { return; }
            Int64 lItemID = 0;
            if (grdMain.SelectedRows.Count == 0)
            {
                MessageBox.Show("请至少选择一行！", "提示");
            }
            else
            {

                for (int i = 0; i <= (grdMain.SelectedRows.Count - 1); i++)
                {
                    lItemID = Pub_Class.ClsPub.isLong(grdMain.SelectedRows[i].Cells[Fun_GetCol("hmainid")].Value);
                    if (lItemID == 0) return;

                    DAL.ClsGy_BaseDemoRelation_Ctl oBill = new DAL.ClsGy_BaseDemoRelation_Ctl();
                    if (oBill.ShowBill(lItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    {

                    }
                    else
                    {
                        MessageBox.Show("项目不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }

                    if (oBill.AbandonCheck(lItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    {

                    }
                    else
                    {
                        MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                }
                MessageBox.Show("审核成功，请刷新！", "提示");
            }
        }

        private void pg_Click(object sender, EventArgs e)
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true, Pub_Class.ClsPub.CurUserName))
            { return; }

            double dPrice = 0;
            Int64 lItemID=0;

            if (grdMain.SelectedRows.Count == 0)
            {
                MessageBox.Show("请至少选择一行！", "提示");
            }
            else
            {
                // Nothing is changed unless the dialog sets IsOk to 2.
                Gy_BaseDemoRelationDlg frmDlg = new Gy_BaseDemoRelationDlg();
                frmDlg.ShowDialog();
                if(frmDlg.IsOk!=2)
                    return;

                
                // The value entered in the dialog is parsed as a double and passed to
                // BatchModifyBill for every row.
                dPrice = Pub_Class.ClsPub.isDoule(frmDlg.textBox1.Text);


                DAL.ClsGy_BaseDemoRelation_Ctl oBill = new DAL.ClsGy_BaseDemoRelation_Ctl();
                for (int i = 0; i <= (grdMain.SelectedRows.Count - 1); i++)
                {
                    
                    // The ID is read from column 0. Rows with 0 are skipped, unlike sh_Click,
                    // which stops.
                    lItemID = Pub_Class.ClsPub.isLong(grdMain.SelectedRows[i].Cells[HItemIDCol].Value);
                    if (lItemID == 0) continue;

                    if (oBill.ShowBill(lItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
                    {
                        foreach (Model.ClsGy_BaseDemoRelation_Model oItem in oBill.DetailColl)
                        {
                            // A checked row stops the batch. Rows handled earlier in the loop have
                            // already been modified.
                            if (oItem.HChecker.Trim() != "")
                            {
                                MessageBox.Show("单据已审核!不能批量修改!", "提示");
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("项目不存在!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }

                    if (oBill.BatchModifyBill(lItemID, dPrice  , ref Pub_Class.ClsPub.sExeReturnInfo))
                    {

                    }
                    else
                    {
                        MessageBox.Show("批改失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    
                }
                MessageBox.Show("操作完毕，请刷新", "提示");
            }
        }
  
        private void yl_Click(object sender, EventArgs e)
        {
            // Exports what grdMain currently shows, using the window title as the name.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }
    }
}
