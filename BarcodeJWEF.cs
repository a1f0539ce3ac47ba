/*
 * Decodes a BCD barcode from a byte record into a digit string and stores it in one fusion entry
 * of trap, then, for codes of at least 24 digits, slices fixed positions into display strings in
 * the same entry and returns trap.
 */
namespace TASK
{
    /// <summary>
    /// 融着記録のBCDバーコードを読み、継手情報を取り出す
    /// </summary>
    class BarcodeJWEF
    {
        // ２４桁融着バーコード（ISO 13950）の桁位置（１桁目から数える）
        //   1- 8  製造者記号      → manufacture
        //   9-11  継手の口径 mm   → connecter_size
        //  12-13  融着電圧        （格納先なし）
        //  16-18  抵抗値 0.01Ω   → connector_resist
        //  19-21  融着時間 秒     → connector_current_time
        // ３２桁バーコードは先頭２４桁を同じように読む。手入力１０桁はbarcodeのみ。
        public BarcodeJWEF()
        {
        }

        public TrapData BarcodeDist(TrapData trap, byte[] record, int start, int byteCount, int index)
        {
            Functions funcs = new Functions();

            string code = funcs.BCDString(record, start, byteCount, 0);
            trap.fu_data[index].barcode = code;

            // Any code of 24 or more digits is sliced, so a 32-digit code is read by its first 24
            // digits and the rest is ignored.
            if (code.Length >= 24)
            {
                trap.fu_data[index].manufacture = code.Substring(0, 8);
                // int.Parse drops leading zeros, so digits "020" become "20mm".
                trap.fu_data[index].connecter_size = int.Parse(code.Substring(8, 3)) + "mm";
                // Example: digits "150" give 150 / 100.0 = 1.5, formatted as "1.50Ω".
                trap.fu_data[index].connector_resist = string.Format("{0:0.00}Ω", int.Parse(code.Substring(15, 3)) / 100.0);
                trap.fu_data[index].connector_current_time = int.Parse(code.Substring(18, 3)) + "秒";
            }

            return trap;
        }
    }
}
