using System;


namespace TASK
{
    /// <summary>
    /// Maps the one-byte error code of a weld record to a Japanese message for display.
    /// </summary>
    class ErrorMEF
    {
        public ErrorMEF()
        {

        }

        /// <summary>
        /// Every code except 0x00 gets a leading space (character 32), so callers can tell normal
        /// completion from an error by its first character.
        /// </summary>
        public String ErrorDist(byte errorcode)
        {
            switch (errorcode)
            {
                case (byte)0x00:
                    return "正常終了";
                case (byte)0x0b:
                    return Convert.ToChar(32) + "コネクター外れ";
                case (byte)0x0c:
                    return Convert.ToChar(32) + "継手が断線しました";
                case (byte)0x0d:
                    return Convert.ToChar(32) + "継手が短絡しました";
                case (byte)0x0e:
                    return Convert.ToChar(32) + "圧力センサー片側不作動";
                case (byte)0x0f:
                    return Convert.ToChar(32) + "圧力制御通電時間超過";
                case (byte)0x10:
                    return Convert.ToChar(32) + "出力電圧が異常です";
                case (byte)0x11:
                    return Convert.ToChar(32) + "電源電圧が低すぎます";
                case (byte)0x12:
                    return Convert.ToChar(32) + "電源電圧が高すぎます";
                case (byte)0x13:
                    return Convert.ToChar(32) + "温度センサーが断線しました";
                case (byte)0x14:
                    return Convert.ToChar(32) + "圧力センサー異常";
                case (byte)0x15:
                    return Convert.ToChar(32) + "オーバーヒート状態です";
                case (byte)0x16:
                    return Convert.ToChar(32) + "ファン異常です(内部電源)";
                case (byte)0x17:
                    return Convert.ToChar(32) + "センサー異常です(内部電源)";
                case (byte)0x18:
                    return Convert.ToChar(32) + "過電流により停止しました";
                case (byte)0x19:
                    return Convert.ToChar(32) + "通電中に電源が瞬断しました";
                case (byte)0x1a:
                    return Convert.ToChar(32) + "入力電圧が不安定です";
                case (byte)0x28:
                    return Convert.ToChar(32) + "非常停止";
                case (byte)0xe0:
                    return Convert.ToChar(32) + "電源スイッチによる中断";
                case (byte)0xe1:
                    return Convert.ToChar(32) + "リセットスイッチによる中断";
                // Codes outside the table are not rejected; they come back as a message carrying
                // the raw code in two lowercase hex digits, e.g. 0x2a gives "未定義エラー code:0x2a".
                default:
                    return Convert.ToChar(32) + string.Format("未定義エラー code:0x{0:x2}", errorcode);
            }

        }

    }
}
