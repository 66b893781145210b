/*
 * Moves tables between DataTable and legacy .xls files through NPOI's HSSF model. Export writes a
 * header row, taken from an XML template or from the table's column names. It then writes one
 * sheet row per data row, storing numeric CLR types as numbers and everything else as text. Import
 * reads the first sheet back, taking column names from row 0 and every cell as formatted text, so
 * imported columns are all strings.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace JiGuang.PersonalEdition.UC
{
    /// <summary>
    /// Excel(.xls) 导出和导入
    /// </summary>
    public class NPOIHelper
    {
        /// <summary>
        /// 按模板节点导出：节点的 SheetName 属性为工作表名，每个 Column 子节点的 Field 为数据列、Title 为列头；
        /// 节点没有 Column 时导出全部列
        /// </summary>
        public static void Export(DataTable data, XmlNode template, string fileName)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            XmlAttribute sheetName = template.Attributes["SheetName"];
            ISheet sheet = book.CreateSheet(sheetName == null ? "Sheet1" : sheetName.Value);
            XmlNodeList columns = template.SelectNodes("Column");
            // When Column nodes exist, exactly those fields are exported, in template order;
            // otherwise every table column is exported, in table order.
            string[] fields = new string[columns.Count > 0 ? columns.Count : data.Columns.Count];
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < fields.Length; i++)
            {
                // A Column node lacking a Field or Title attribute throws here. A Field naming no
                // table column throws later, when the rows are read.
                fields[i] = columns.Count > 0 ? columns[i].Attributes["Field"].Value : data.Columns[i].ColumnName;
                header.CreateCell(i).SetCellValue(columns.Count > 0 ? columns[i].Attributes["Title"].Value : fields[i]);
            }
            for (int r = 0; r < data.Rows.Count; r++)
            {
                // Data rows start at sheet row 1, because row 0 holds the header.
                IRow row = sheet.CreateRow(r + 1);
                for (int i = 0; i < fields.Length; i++)
                {
                    object value = data.Rows[r][fields[i]];
                    // The listed numeric types become numeric cells. Other values, including dates
                    // and DBNull, go through ToString, so DBNull becomes an empty cell text.
                    if (value is decimal || value is double || value is int || value is long || value is short)
                        row.CreateCell(i).SetCellValue(Convert.ToDouble(value));
                    else
                        row.CreateCell(i).SetCellValue(value.ToString());
                }
            }
            // FileMode.Create overwrites any existing file of that name.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }

        /// <summary>
        /// 读取第一个工作表：第一行为列名，其余各行为数据（单元格均按文本读出）
        /// </summary>
        public static DataTable Import(string fileName)
        {
            DataTable dt = new DataTable();
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                IRow header = sheet.GetRow(0);
                DataFormatter formatter = new DataFormatter();
                // The header's LastCellNum fixes the column count, and header text is trimmed.
                // Cells to the right of it in data rows are ignored.
                for (int i = 0; i < header.LastCellNum; i++) dt.Columns.Add(formatter.FormatCellValue(header.GetCell(i)).Trim());
                for (int r = 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    // GetRow returns null for rows that were never written, and those rows are
                    // skipped rather than added as blank rows.
                    if (row == null) continue;
                    DataRow dr = dt.NewRow();
                    // A missing cell comes back as null and is formatted as an empty string.
                    for (int i = 0; i < dt.Columns.Count; i++) dr[i] = formatter.FormatCellValue(row.GetCell(i));
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }
    }
}
