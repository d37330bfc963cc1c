/*
 * Shows a totals row under a list grid. Set ogrdMain, call BuildTotalCols with column numbers (for
 * example GetTotalCols' output split on commas), call SetGridsum to build the row, then call Total
 * to fill it. SetGridsum must come before Total, because Total writes into row 0 of ogrdSum.
 */
using System;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 列表合计：在主表格下方显示一行合计，合计 BuildTotalCols 给出的列。
    /// </summary>
    public class ClsGridListSum
    {
        public DataGridView ogrdMain;          //明细表格
        public DataGridView ogrdSum;           //合计行
        private Int32[] TotalCols = new Int32[0];

        //要合计的列号
        public void BuildTotalCols(String[] sCols)
        {
            // Blank entries are dropped, so "6,,8" gives 6 and 8 and an empty string gives no
            // columns; text that is not a number throws.
            TotalCols = Array.ConvertAll(Array.FindAll(sCols, s => s.Trim() != ""), s => Convert.ToInt32(s));
        }

        //按主表格的列建立合计行
        public void SetGridsum()
        {
            if (ogrdSum == null)
            {
                ogrdSum = new DataGridView();
                ogrdSum.Dock = DockStyle.Bottom;
                // One main-grid row high plus a small margin, docked at the bottom of ogrdMain's
                // parent.
                ogrdSum.Height = ogrdMain.RowTemplate.Height + 4;
                ogrdSum.ReadOnly = true;
                ogrdSum.AllowUserToAddRows = false;
                ogrdSum.ColumnHeadersVisible = false;
                ogrdSum.ScrollBars = ScrollBars.None;
                ogrdMain.Parent.Controls.Add(ogrdSum);
            }
            ogrdSum.RowHeadersWidth = ogrdMain.RowHeadersWidth;
            // Columns are rebuilt on each call and copy the main grid's widths and visibility by
            // position, so the row only matches again after another call.
            ogrdSum.Columns.Clear();
            foreach (DataGridViewColumn oCol in ogrdMain.Columns)
            {
                DataGridViewColumn oSumCol = new DataGridViewTextBoxColumn();
                oSumCol.Width = oCol.Width;
                oSumCol.Visible = oCol.Visible;
                ogrdSum.Columns.Add(oSumCol);
            }
            ogrdSum.Rows.Add();
        }

        //计算合计
        public void Total()
        {
            ogrdSum.Rows[0].Cells[0].Value = "合计";
            foreach (Int32 iCol in TotalCols)
            {
                Double dSum = 0;
                foreach (DataGridViewRow oRow in ogrdMain.Rows)
                {
                    // Cells that do not parse count as 0, so 2, a blank and 3.5 total 5.5.
                    dSum += ClsPub.isDoule(oRow.Cells[iCol].Value);
                }
                ogrdSum.Rows[0].Cells[iCol].Value = dSum;
            }
            ogrdSum.ClearSelection();
        }
    }
}
