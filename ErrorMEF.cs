/*
 * Turns a one-byte error code from a device record into a Japanese display message. It uses a
 * fixed table of known codes and a formatted fallback for any other value. The class holds no
 * state, so a new instance can be created wherever a message is needed.
 */
using System;


namespace TASK
{
    class ErrorMEF
    {
        public ErrorMEF()
        {

        }

        /// <summary>
        /// Every result except the one for 0x00 begins with a space, and that includes the
        /// fallback.
        /// </summary>
        public String ErrorDist(byte errorcode)
        {
            switch (errorcode)
            {
                case 0x00:
                    return "正常終了";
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
                case 0x11:
                    return " 電源電圧が低すぎます";
                case 0x12:
                    return " 電源電圧が高すぎます";
                case 0x13:
                    return " 温度センサーが断線しました";
                case 0x14:
                    return " 圧力センサー異常";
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
                case 0xe0:
                    return " 電源スイッチによる中断";
                case 0xe1:
                    return " リセットスイッチによる中断";
                default:
                    // An unlisted code is printed as two lowercase hex digits, so the raw value
                    // stays visible; for example, 0x2a becomes "code:0x2a".
                    return " " + string.Format("未定義エラー code:0x{0:x2}", errorcode);
            }

        }

    }
}
