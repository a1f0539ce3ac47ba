/*
 * Turns a one-byte error code into its Japanese message text. Every known code except 0x00 gets a
 * leading space; any other code gives a generic message with the code in two lowercase hex digits,
 * e.g. 0x2A gives " 未定義エラー code:0x2a".
 */
using System.Windows.Forms;
using System.IO.Compression;


namespace TASK
{
	internal class ErrorGAS
	{
		public ErrorGAS()
		{
		}
		public string ErrorDist(byte errorcode)
		{
			switch(errorcode)
			{
				case 0x00:return "正常終了";
				case 0x01:return " バッテリー交換が必要です";
				case 0x02:return " 気温が低すぎます";
				case 0x03:return " 気温が高すぎます";
				case 0x0B:return " コネクター外れ";
				case 0x0C:return " 継手が断線しました";
				case 0x0D:return " 継手が短絡しました";
				case 0x10:return " 出力電圧が異常です";
				case 0x11:return " 電源(入力)電圧が低すぎます";
				case 0x12:return " 電源(入力)電圧が高すぎます";
				case 0x13:return " 温度センサーが断線しました";
				case 0x14:return " 圧力センサー異常です";
				case 0x15:return " オーバーヒート状態です";
				case 0x16:return " ファン異常です(内部電源)";
				case 0x17:return " センサー異常です(内部電源)";
				case 0x18:return " 過電流により停止しました";
				case 0x19:return " 通電中に電源が瞬断しました";
				case 0x1A:return " 入力電圧が不安定です";
				case 0x28:return " 非常停止";
				case 0xE0:return " 電源スイッチによる中断";
				case 0xE1:return " リセットスイッチによる中断";
				default:return " "+string.Format("未定義エラー code:0x{0:x2}", errorcode);
			}
		}
	}
}
