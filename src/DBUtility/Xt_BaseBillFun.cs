/*
 * Static helpers for list grids. Column widths are kept per form name in a file under the user's
 * application-data folder, one "name<TAB>width" line per column. SaveGrid writes that file,
 * DisplayGrid reads it back before it freezes columns and applies a row filter, and
 * DefaultGridView deletes it and sets every width to 100.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// 列表表格的公用操作；列宽按窗体名保存在用户目录下。
    /// </summary>
    public class Xt_BaseBillFun
    {
        //按列名取列号（不分大小写），没有时返回 -1
        public static int Fun_GetCol(String sCol, DataGridView grdMain)
        {
            foreach (DataGridViewColumn oCol in grdMain.Columns)
            {
                // Matches the column Name, not its header text; the first match wins.
                if (String.Equals(oCol.Name, sCol, StringComparison.OrdinalIgnoreCase)) { return oCol.Index; }
            }
            return -1;
        }

        //整行、多行选择
        public static void initGridRpt(DataGridView grdMain, String sFormName)
        {
            grdMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdMain.MultiSelect = true;
        }

        //取消冻结列
        public static void CancelFrozenCol(DataGridView grdMain)
        {
            foreach (DataGridViewColumn oCol in grdMain.Columns) { oCol.Frozen = false; }
        }

        //取回保存的列宽，冻结前 iFrozenCol 列，按 sCondition 过滤行；条件无法使用时提示
        public static void DisplayGrid(DataGridView grdMain, String sFormName, String sCondition, int iFrozenCol)
        {
            String sFile = GridFile(sFormName);
            if (File.Exists(sFile))
            {
                foreach (String sLine in File.ReadAllLines(sFile))
                {
                    String[] sPart = sLine.Split('\t');
                    // Lines that name a column the grid no longer has give null and are skipped; a
                    // width that is not a number throws from Convert.ToInt32.
                    DataGridViewColumn oCol = grdMain.Columns[sPart[0]];
                    if (oCol != null) { oCol.Width = Convert.ToInt32(sPart[1]); }
                }
            }
            // Freezes by position and stops at the column count, so 3 on a 2-column grid freezes
            // both columns.
            for (int i = 0; i < iFrozenCol && i < grdMain.ColumnCount; i++) { grdMain.Columns[i].Frozen = true; }
            try
            {
                ((DataView)grdMain.DataSource).RowFilter = sCondition;
            }
            catch (Exception e)
            {
                MessageBox.Show("过滤条件无法使用：" + e.Message, "提示");
            }
        }

        //保存列宽
        public static void SaveGrid(DataGridView grdMain, String sFormName)
        {
            String sFile = GridFile(sFormName);
            // The folder is created on the first save; StreamWriter overwrites any earlier file.
            Directory.CreateDirectory(Path.GetDirectoryName(sFile));
            using (StreamWriter oWriter = new StreamWriter(sFile))
            {
                foreach (DataGridViewColumn oCol in grdMain.Columns) { oWriter.WriteLine(oCol.Name + "\t" + oCol.Width); }
            }
        }

        //恢复默认列宽
        public static void DefaultGridView(DataGridView grdMain, String sFormName)
        {
            File.Delete(GridFile(sFormName));
            foreach (DataGridViewColumn oCol in grdMain.Columns) { oCol.Width = 100; }
        }

        private static String GridFile(String sFormName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Demo", sFormName + ".grid");
        }
    }
}
