/*
 * Static helpers for master-data lists. GetTotalCols picks the ordinals of the floating-point and
 * decimal columns for a totals row. DataToExcel asks for a file name and writes the grid as CSV
 * through WriteCsv and Field.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// 基础资料的公用函数
    /// </summary>
    public class Gy_BaseFun
    {
        //要合计的列：数量、单价等小数列的列号，如 "6,7,8"
        public static String GetTotalCols(DataSet ds)
        {
            StringBuilder sCols = new StringBuilder();
            foreach (DataColumn oCol in ds.Tables[0].Columns)
            {
                // Integer and text columns are skipped; for columns typed Int64, String, Double
                // and Decimal the result is "2,3".
                if (oCol.DataType == typeof(Double) || oCol.DataType == typeof(Single) || oCol.DataType == typeof(Decimal))
                {
                    sCols.Append(sCols.Length == 0 ? "" : ",").Append(oCol.Ordinal);
                }
            }
            return sCols.ToString();
        }

        //把表格引出到所选文件：带 BOM 的 UTF-8 CSV，Excel 可直接打开
        public static void DataToExcel(String sTitle, DataGridView grdMain)
        {
            using (SaveFileDialog oDlg = new SaveFileDialog())
            {
                oDlg.Filter = "Excel 可打开的 CSV 文件 (*.csv)|*.csv";
                oDlg.FileName = sTitle + ".csv";
                if (oDlg.ShowDialog() != DialogResult.OK) { return; }
                WriteCsv(oDlg.FileName, grdMain);
            }
        }

        private static void WriteCsv(String sFile, DataGridView grdMain)
        {
            StringBuilder sText = new StringBuilder();
            // The header line comes first, then one line per grid row; Field puts a comma before
            // every column except index 0.
            foreach (DataGridViewColumn oCol in grdMain.Columns) { sText.Append(Field(oCol.HeaderText, oCol.Index)); }
            foreach (DataGridViewRow oRow in grdMain.Rows)
            {
                sText.AppendLine();
                foreach (DataGridViewCell oCell in oRow.Cells) { sText.Append(Field(Convert.ToString(oCell.Value), oCell.ColumnIndex)); }
            }
            File.WriteAllText(sFile, sText.AppendLine().ToString(), Encoding.UTF8);
        }

        private static String Field(String sValue, int iCol)
        {
            // Every value is quoted and inner quotes are doubled, so a"b becomes "a""b"; a null or
            // DBNull cell reaches here as "" from Convert.ToString.
            return (iCol == 0 ? "" : ",") + "\"" + sValue.Replace("\"", "\"\"") + "\"";
        }
    }
}
