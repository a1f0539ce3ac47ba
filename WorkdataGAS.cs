/*
 * Decodes one fixed-layout binary fusion record into entry e of trap.fu_data and returns the
 * updated trap. Fields common to every record (date, resistance, temperature, voltages, time,
 * energy, error, versions) are read from fixed offsets first. Then trap.ba_data.dattype selects
 * the layout for IDs, counts, TR data, GPS and debug values. Functions converts the digit-coded
 * fields, and ErrorGAS maps the error byte. Multi-byte numbers are read with BitConverter in the
 * machine's byte order, and each call adds one to the shared counter ba_data.ddata_cnt2.
 */
using System;
using System.Text;

namespace TASK
{
    class WorkdataGAS
    {
        public WorkdataGAS() { }//WorkdataGASクラスのコンストラクタ

        /// <summary>
        /// binfusion must hold at least 126 bytes, because bytes up to index 125 are read for every
        /// type, and e must be a valid index into trap.fu_data; otherwise the array or BitConverter
        /// access throws. The caller should use the returned trap.
        /// </summary>
        public TrapData Work(TrapData trap, Byte[] binfusion, int e)
        {
            //--------------------------------------------------
            //  メンバーのインスタンス化
            //--------------------------------------------------
            Functions functions = new Functions();//共通関数をfunctionsにインスタンス化
            ErrorGAS error = new ErrorGAS();//エラー情報の判定用

            //--------------------------------------------------
            //  融着データの処理
            //--------------------------------------------------
            trap.fu_data[e].available = true;//施工記録のAvailabeをTrueにする
            // The counter is bumped before any byte is decoded, so a record that throws later in
            // this method has still been counted.
            trap.ba_data.ddata_cnt2 += 1;//バッテリーデータのdada_cnt2に1加算

            //-----------施工時間とか---------------

            trap.fu_data[e].datetime.year = "20" + functions.BCDString(binfusion, 0, 1, 0);//20＋融着データの先頭バイトを文字列化して接続した値を代入
            trap.fu_data[e].datetime.month = functions.BCDString(binfusion, 1, 1, 0);//働きｔは上の説明とほとんど同じ
            trap.fu_data[e].datetime.day = functions.BCDString(binfusion, 2, 1, 0);
            trap.fu_data[e].datetime.hour = functions.BCDString(binfusion, 3, 1, 0);
            trap.fu_data[e].datetime.minute = functions.BCDString(binfusion, 4, 1, 0);
            // The five bytes from offset 0 become one number, and the century is added as 20 ×
            // 10^10. For example, if BCDlong returns 1234567890, dateall is 200000000000 +
            // 1234567890 = 201234567890.
            trap.fu_data[e].dateall = (ulong)(20.0 * Math.Pow(10.0, 10) + functions.BCDlong(binfusion, 0, 5));//融着データから施工時間を計算して変数に代入

            // Each ToUInt16 or ToInt16 call consumes two bytes, so resist uses bytes 40–41 and
            // temperature uses 42–43.
            trap.fu_data[e].resist = System.BitConverter.ToUInt16(binfusion, 40);//施工記録に融着熱線抵抗を代入
            trap.fu_data[e].temperature = System.BitConverter.ToInt16(binfusion, 42);//施工記録に施工時温度を代入
            trap.fu_data[e].max_input_volt = binfusion[44];//施工記録に充電中最大入力電圧を代入
            trap.fu_data[e].min_input_volt = binfusion[45];//施工記録に充電中最小入力電圧を代入
            trap.fu_data[e].max_output_volt = System.BitConverter.ToUInt16(binfusion, 46);//施工記録に放電中最大出力電圧を代入
            trap.fu_data[e].min_output_volt = System.BitConverter.ToUInt16(binfusion, 48);//施工記録に放電中最小出力電圧を代入
            trap.fu_data[e].fusion_time = System.BitConverter.ToUInt16(binfusion, 50);//施工記録に融着時間を代入

            trap.fu_data[e].supply_energy = System.BitConverter.ToUInt16(binfusion, 52);//施工記録に供給エネルギーを代入
            // Byte 54 holds the raw error code, and ErrorGAS turns it into the stored error info.
            trap.fu_data[e].error_info = error.ErrorDist(binfusion[54]);//施工記録にエラー情報を代入

            // The serial number comes from the battery data, not from binfusion, so ba_data must
            // already be filled before this call.
            trap.fu_data[e].serial_number = trap.ba_data.serial_number;//施工記録にシリアル番号を代入
            // Bytes 120–125 hold maintenance year and month plus software and hardware version
            // pairs, joined as "20YY年MM月" and "major.minor".
            trap.fu_data[e].maintenance_date = "20" + functions.BCDString(binfusion, 120, 1, 0) + "年" + functions.BCDString(binfusion, 121, 1, 0) + "月";//施工記録にメンテナンス年月を代入
            trap.fu_data[e].software_version = functions.BCDString(binfusion, 122, 1, 0) + "." + functions.BCDString(binfusion, 123, 1, 0);//施工記録にソフトウェアバージョンを代入
            trap.fu_data[e].hardware_version = functions.BCDString(binfusion, 124, 1, 0) + "." + functions.BCDString(binfusion, 125, 1, 0);//施工記録にハードウェアバージョンを代入

            //--------------------------------------------------
            //  バッテリーデータ種別ごとに条件分岐
            //--------------------------------------------------
            // Only types 1 and 3 are decoded here; for any other type the ID, count, current, GPS
            // and debug fields are left as they were.
            switch(trap.ba_data.dattype)//バッテリデータ種別で条件分岐
            {
                case 1://dattype＝１の時
                    // In the type 1 layout, the construction ID starts at byte 5 and the worker ID
                    // at byte 15.
                    trap.fu_data[e].constID = functions.BCDString(binfusion, 5, 10, 0);//施工記録に工事IDを代入
                    // The converted worker ID must have at least 13 characters, or Substring
                    // throws.
                    trap.fu_data[e].workerID = functions.BCDString(binfusion, 15, 15, 0).Substring(0, 13);//施工記録に施工者IDを代入
                    trap.fu_data[e].fusion_count = System.BitConverter.ToUInt32(binfusion, 30);//施工記録に融着回数を代入
                    // A first byte of 0xAA marks the TR-26 block as empty, and the record then
                    // stores "データ無し".
                    if (binfusion[72] == 0xAA)//配列の73用目の値が0xAA（１０進数で１７０）と等しい場合
                    {
                        trap.fu_data[e].tr26 = "データ無し";
                    }
                    else
                    {
                        trap.fu_data[e].tr26 = functions.BCDString(binfusion, 72, 13, 0);//施工記録にTR-２６のデータを代入
                    }
                    if (binfusion[88] == 0xAA)//配列の８９用目の値がＯｘＡＡと等しい場合
                    {
                        trap.fu_data[e].tr40 = "データ無し";
                    }
                    else
                    {
                        trap.fu_data[e].tr40 = functions.BCDString(binfusion, 88, 20, 0);//施工記録にTR-40のデータを代入
                    }
                    break;

                case 3://gas
                    // In the type 3 layout, byte 5 is a marker: 0xFF means no IDs were entered.
                    // The IDs themselves then start one byte later than in type 1, at offsets 6
                    // and 16.
                    if (binfusion[5] == 0xFF)//施工者IDもしくは工事IDが未入力の場合
                    {
                        trap.fu_data[e].constID = "未入力";//施工記録に工事IDが未入力と代入
                        trap.fu_data[e].workerID = "未入力";//施工記録に施工者IDが未入力と代入
                    }
                    else
                    {
                        trap.fu_data[e].constID = functions.BCDString(binfusion, 6, 10, 0);
                        trap.fu_data[e].workerID = functions.BCDString(binfusion, 16, 15, 0).Substring(0, 13);//施工記録に工事IDと施工者IDを代入
                    }

                    // Fusion count sits at byte 32 here, against byte 30 in type 1, because the ID
                    // block is shifted.
                    trap.fu_data[e].fusion_count = System.BitConverter.ToUInt32(binfusion, 32);//施工記録に融着回数を代入
                    trap.fu_data[e].max_amp = System.BitConverter.ToUInt16(binfusion, 36);//施工記録に施工中最大熱線電流を代入
                    trap.fu_data[e].min_amp = System.BitConverter.ToUInt16(binfusion, 38);//施工記録に施工中最小熱線電流を代入

                    // TR-26 and TR-40 share offset 72 in this layout. Byte 72 = 0xAA means neither
                    // is present; byte 91 = 0xAA means a 13-byte TR-26; anything else is read as a
                    // 20-byte TR-40.
                    if (binfusion[72] == 0xAA)//配列の７３用目の値が０ｘＡＡと等しい場合
                    {
                        trap.fu_data[e].tr26 = "データ無し";
                        trap.fu_data[e].tr40 = "データ無し";
                    }
                    else if(binfusion[91] == 0xAA)//配列の９２用目の値が０ｘＡＡと等しい場合
                    {
                        trap.fu_data[e].tr26 = functions.BCDString(binfusion, 72, 13, 0);//施工記録にTR-２６のデータを代入
                        trap.fu_data[e].tr40 = "データ無し";
                    }
                    else
                    {
                        trap.fu_data[e].tr26 = "データ無し";
                        trap.fu_data[e].tr40 = functions.BCDString(binfusion, 72, 20, 0);//施工記録にTR-40のデータを代入
                    }

                    // Coordinates are stored as unsigned integers scaled by 10^7. For example, a
                    // raw value of 356812345 gives 35.6812345.
                    decimal libLatitude = System.BitConverter.ToUInt32(binfusion, 93) / 10000000.0m;

                    decimal libLongitude = System.BitConverter.ToUInt32(binfusion, 98) / 10000000.0m;

                    // Only latitude is tested, so a zero latitude marks both coordinates as not
                    // recorded, even if the longitude bytes are nonzero.
                    if (libLatitude == 0)//緯度が０の場合
                    {
                        trap.fu_data[e].GPS_latitude = "記録なし";//施工記録のGPS情報に記録なしを代入
                        trap.fu_data[e].GPS_longitude = "記録なし";//施工記録のGPS情報に記録なしを代入
                    }
                    else
                    {
                        // The format keeps seven decimals, and the single ASCII byte before each
                        // number (92 for latitude, 97 for longitude) is appended after a space.
                        trap.fu_data[e].GPS_latitude = libLatitude.ToString("##0.0000000")
                                                        + " "
                                                        + System.Text.Encoding.ASCII.GetString(binfusion, 92, 1);//施工記録のGPS情報の緯度に記録した値を加えて代入
                        trap.fu_data[e].GPS_longitude = libLongitude.ToString("##0.0000000")
                                                        + " "
                                                        + System.Text.Encoding.ASCII.GetString(binfusion, 97, 1);//施工記録のGPS情報の経度に記録した値を加えて代入
                    }

                    trap.fu_data[e].debug.mainfet_temp_stat = binfusion[102];//施工記録にメインFET温度（開始時）を代入
                    trap.fu_data[e].debug.mainfet_temp_end = binfusion[103];//施工記録にメインFET温度（終了時）を代入
                    trap.fu_data[e].debug.subfet_temp_stat = binfusion[104];//施工記録にサブFET温度（開始時）を代入
                    trap.fu_data[e].debug.subfet_temp_end = binfusion[105];//施工記録にサブFET温度（終了時）を代入

                    trap.fu_data[e].debug.connecter_short_count = System.BitConverter.ToUInt16(binfusion, 106);//施工記録のショートカウントを代入
                    trap.fu_data[e].debug.connector_resist_max = System.BitConverter.ToUInt16(binfusion, 108);

                    trap.fu_data[e].debug.volt_move_count = System.BitConverter.ToUInt16(binfusion, 110);//施工記録に電圧移動カウントを代入

                    // Byte 112 is a bit field. Bit 0 set means virgin, and bit 1 clear means
                    // barcode used. For example, 0x01 gives virgin true and barcode true, while
                    // 0x02 gives both false.
                    trap.fu_data[e].debug.connecter_virgin = ((binfusion[112] & 0x01) == 0x01);//施工記録のコネクタがバージンかを代入 もし２進数の最後のビットが１ならTrue(バージン)
                    trap.fu_data[e].debug.use_barcode = ((binfusion[112] & 0x02) == 0);//施工記録のバーコード使用を代入 もし２進数の下から２桁目のビットが0ならバーコードを使用と代入
                    trap.fu_data[e].debug.continue_count = binfusion[113];

                    trap.fu_data[e].debug.dc_volt_monitor1 = System.BitConverter.ToUInt16(binfusion, 114);
                    trap.fu_data[e].debug.dc_volt_monitor2 = System.BitConverter.ToUInt16(binfusion, 116);

                    trap.fu_data[e].debug.abnormal_out_count = System.BitConverter.ToUInt16(binfusion, 118);//施工記録に異常出力カウントを代入

                    break;
            }

            // This repeats the TR decision after the switch. For type 3 it yields the same values
            // as the case above. Every other type falls into the type 1 layout below, so tr26 and
            // tr40 are assigned whatever dattype is.
            if (trap.ba_data.dattype == 3)//バッテリーデータtypeが３の時
            {
                if (binfusion[72] == 0xAA)//配列の７３用目の値が０ｘＡＡの時
                {
                    trap.fu_data[e].tr26 = "データ無し";
                    trap.fu_data[e].tr40 = "データ無し";
                }
                else if (binfusion[91] == 0xAA)//配列の９２用目の値が０ｘＡＡの値と等しい時
                {
                    trap.fu_data[e].tr26 = functions.BCDString(binfusion, 72, 13, 0);
                    trap.fu_data[e].tr40 = "データ無し";
                }
                else
                {
                    trap.fu_data[e].tr26 = "データ無し";
                    trap.fu_data[e].tr40 = functions.BCDString(binfusion, 72, 20, 0);
                }
            }
            else
            {
                // Here TR-26 (13 bytes at 72) and TR-40 (20 bytes at 88) sit in separate blocks,
                // each with its own 0xAA empty marker.
                if (binfusion[72] == 0xAA)//配列の７３用目の値が０ｘＡＡの時施工記録のＴＲ－２６に「データ無し」をいれる
                {
                    trap.fu_data[e].tr26 = "データ無し";
                }
                else
                {
                    trap.fu_data[e].tr26 = functions.BCDString(binfusion, 72, 13, 0);//施工記録のＴＲ－２６に配列binfusionの７３番目から１３バイト分の値を文字列化したものを代入
                }

                if (binfusion[88] == 0xAA)//配列の８９用目の値が０ｘＡＡと等しい場合施工記録のＴＲ－４０に「データ無し」を代入
                {
                    trap.fu_data[e].tr40 = "データ無し";
                }
                else
                {
                    trap.fu_data[e].tr40 = functions.BCDString(binfusion, 88, 20, 0);//施工記録のＴＲ－４０に配列binfusionの８９番目から２０バイト分の値を文字列化したものを代入
                }

            }
            // The returned trap carries the filled entry e and the incremented ddata_cnt2.
            return trap;
        }
    }
}
