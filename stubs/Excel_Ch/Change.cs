// A replacement for the maker's Excel library Excel_Ch, which no registry serves: it writes the sheet with NPOI.
using System;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Excel_Ch
{
    /// <summary>
    /// 見出し行とセルを1枚のシートに書き、拡張子に合わせて.xls（HSSF）か.xlsx（XSSF）で保存する
    /// </summary>
    public class Change
    {
        public void Excel_Op(string[] header, string[,] cells, string savefilename, string[] formats)
        {
            IWorkbook book = savefilename.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("履歴データ");
            IDataFormat dataformat = book.CreateDataFormat();

            IRow row = sheet.CreateRow(0);
            ICellStyle[] styles = new ICellStyle[header.Length];
            for (int j = 0; j < header.Length; j++)
            {
                row.CreateCell(j).SetCellValue(header[j]);
                styles[j] = book.CreateCellStyle();
                // "G/標準" is the Japanese local name of the General format
                styles[j].DataFormat = dataformat.GetFormat(formats[j] == "G/標準" ? "General" : formats[j]);
            }

            for (int i = 0; i < cells.GetLength(0); i++)
            {
                row = sheet.CreateRow(i + 1);
                for (int j = 0; j < header.Length; j++)
                {
                    ICell cell = row.CreateCell(j);
                    cell.CellStyle = styles[j];
                    string text = cells[i, j];
                    if (text == null)
                        continue;
                    if (formats[j] != "@" && formats[j].Contains("yy") && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                        cell.SetCellValue(date);
                    else if (formats[j] != "@" && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double number))
                        cell.SetCellValue(number);
                    else
                        cell.SetCellValue(text);
                }
            }

            using (FileStream fs = new FileStream(savefilename, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
    }
}
