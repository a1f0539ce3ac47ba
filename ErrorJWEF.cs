/*
 * Turns a one-byte status code into a Japanese message for display, with a fallback text that
 * shows the code in hex when no case matches.
 */
using System;

namespace TASK
{
    /// <summary>
    /// Holds no state, so one instance can be reused for every lookup.
    /// </summary>
    class ErrorJWEF
    {
        // ************************************
        // ｴﾗｰ表示
        // ************************************
        public ErrorJWEF()
        {
        }

        /// <summary>
        /// Every message except the one for code 0x00 begins with a single space.
        /// </summary>
        public String ErrorDist(byte errorcode)
        {
            switch (errorcode)
            {
                case 0x00:
                    return "正常終了";

                case 0x01:  //ScanDrive用
                    return " バッテリー交換が必要です";

                case 0x02:  //ScanDrive用
                    return " 気温が低すぎます";

                case 0x03:  //ScanDrive用
                    return " 気温が高すぎます";

                // Codes 0x04 to 0x0a, 0x14 and 0x1b to 0x27 have no case of their own and reach
                // the default text.
                case 0x0b:
                    return " コネクター外れ";

                case 0x0c:
                    return " 継手が断線しました";

                case 0x0d:
                    return " 継手が短絡しました";

                case 0x0e:
                    return " 圧力センサー片側不作動";

                case 0x0f:
                    return " 圧力制御通電時間超過";

                case 0x10:
                    return " 出力電圧が異常です";

                case 0x11:  //ScanDrive用
                    return " 電源電圧が低すぎます";

                case 0x12:  //ScanDrive用
                    return " 電源電圧が高すぎます";

                case 0x13:  //ScanDrive用
                    return " 温度センサーが断線しました";

                case 0x15:
                    return " オーバーヒート状態です";

                case 0x16:
                    return " ファン異常です(内部電源)";

                case 0x17:
                    return " センサー異常です(内部電源)";

                case 0x18:
                    return " 過電流により停止しました";

                case 0x19:
                    return " 通電中に電源が瞬断しました";

                case 0x1a:
                    return " 入力電圧が不安定です";

                case 0x28:
                    return " 非常停止";

                default:
                    // The x2 format pads to two lowercase hex digits, so code 0x05 gives
                    // "code:0x05" and 0xFF gives "code:0xff".
                    return " " + String.Format("未定義エラー code:0x{0:x2}", errorcode);
            }
        }
    }
}
