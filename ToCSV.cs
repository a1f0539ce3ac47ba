/*
 * Writes fusion records as CSV from the cell texts that ToExcel builds, with a header row and
 * quoted fields.
 */
using System.IO;
using System.Linq;
using System.Text;

namespace TASK
{
	/// <summary>
	/// 融着データをCSVファイル（Shift_JIS）に書き出す
	/// </summary>
	class ToCSV
	{
		public void FusionToCSV(TrapData.FusionData[] fusion, string[] header, string savefilename)
		{
			string[,] cells = new ToExcel().FusionToString(fusion, header);

			using (StreamWriter sw = new StreamWriter(savefilename, false, Encoding.GetEncoding("shift_jis")))
			{
				sw.WriteLine(string.Join(",", header.Select(Quote)));
				for (int i = 0; i < cells.GetLength(0); i++)
				{
					// Only the first header.Length columns of each row are written.
					sw.WriteLine(string.Join(",", Enumerable.Range(0, header.Length).Select(j => Quote(cells[i, j]))));
				}
			}
		}

		//カンマ・引用符・改行を含むセルは引用符で囲む
		static string Quote(string cell)
		{
			// A null cell becomes an empty field.
			if (cell == null)
				return "";
			if (cell.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
				return cell;
			// Inner quotes are doubled, so a"b,c becomes "a""b,c".
			return "\"" + cell.Replace("\"", "\"\"") + "\"";
		}
	}
}
