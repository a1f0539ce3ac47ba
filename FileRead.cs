/*
 * Reads a fusion history binary file into the shared TrapData object. It checks the file size,
 * then reads a 32-byte header whose first byte picks the layout. A two-character model code then
 * either sets the record counts or hands the whole read to FilereadJWEF. Next it reads fixed-size
 * error records (8 bytes) and fusion records (128 bytes), keeping only those whose marker byte is
 * 170, and finally checks a 4-byte trailer. The constructor must run before Fileread, because the
 * getter works on the static fields it sets. Most format problems only show a warning and parsing
 * goes on.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text; //Encoding
using System.Data;

namespace TASK
{
    public partial class FileRead
    {
        /// <summary>
        /// Static, so every FileRead instance shares one target and one path; each constructor call
        /// replaces them for all instances.
        /// </summary>
        static TrapData trap;          //DataStructファイルを結び付け
        static string filename;             //FileSelectでstatic化
        public FileRead(TrapData main, string f_name)    //FileSelect→main→File_read
        {
            trap = main;                    //変数受け渡し
            filename = f_name;
        }

        public TrapData Fileread
        {
            get
            {
                // binary readは独自関数を導入

                FileStream fs = null;

                try
                {
                    Functions f = new Functions();   //関数群
                    ErrorGAS e = new ErrorGAS();     //エラーコード変換テーブル

                    //ファイルサイズ取得
                    System.IO.FileInfo fi = new System.IO.FileInfo(filename);

                    // Files over 1 MiB (1048576 bytes) are rejected before opening, and trap is
                    // returned unchanged.
                    if (fi.Length > 1048576L)
                    {
                        MessageBox.Show("ファイルサイズが大きすぎます\n融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return trap;
                    }
                    long filelength = fi.Length;

                    fs = new System.IO.FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);


                    // ヘッダ読込
                    byte[] buffer = BinaryFileRead.BinaryRead(fs, 0, 32);

                    // Offset of the model code and serial fields inside the header; it stays 0
                    // when the first byte matches neither known layout.
                    int header_pos = 0;

                    if (buffer[0] == 82)  //ヘッダ1バイト目が"R"
                    {
                        trap.ba_data.dattype = 2;

                        header_pos = 2;
                        trap.ba_data.edata_cnt1 = BitConverter.ToUInt16(buffer, 18);
                        trap.ba_data.ddata_cnt1 = BitConverter.ToUInt16(buffer, 20);
                        trap.ba_data.err_ptr = BitConverter.ToInt16(buffer, 26);   // エラーデータポインター
                        trap.ba_data.data_ptr = BitConverter.ToInt16(buffer, 29);  //融着データポインター
                        // Little-endian 32-bit count from bytes 22 to 25; for example bytes 0x10,
                        // 0x27, 0x00, 0x00 give 0x2710 = 10000.
                        trap.ba_data.total_fusion_times = buffer[25] * 16777216u +
                                                          buffer[24] * 65536u +
                                                          buffer[23] * 256u +
                                                          buffer[22];   // 融着総回数
                    }
                    else if (buffer[0] == 115)      //ヘッダ1バイト目が"s"
                    {
                        trap.ba_data.dattype = 1;
                        header_pos = 1;
                        trap.ba_data.edata_cnt1 = 256u;
                        trap.ba_data.ddata_cnt1 = 1000u;
                        trap.ba_data.err_ptr = BitConverter.ToInt16(buffer, 23);   // エラーデータポインター
                        // Adds byte 31 times 500 to the 16-bit value at offset 26; for example 100
                        // with byte 31 = 2 gives 1100.
                        trap.ba_data.data_ptr = BitConverter.ToInt16(buffer, 26) +  //融着データポインター
                                              buffer[31] * 500;
                        trap.ba_data.total_fusion_times = BitConverter.ToUInt32(buffer, 18);   // 融着総回数
                    }
                    else
                    {
                        // There is no return here, so reading continues with header_pos 0 and the
                        // model code taken from bytes 0 and 1.
                        MessageBox.Show("ヘッダの様式が違います\n" +
                                        "融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // 機種を判定
                    string mac = Encoding.ASCII.GetString(buffer, header_pos, 2);

                    // The first group keeps the counts taken from the header. SE and SH override
                    // the counts and dattype whatever the first byte was.
                    switch (mac)
                    {
                        case "MA":
                        case "DA":
                        case "HA":
                            Option.now_target = "Gen1";
                            break;
                        case "SE":
                        case "SH":
                            trap.ba_data.edata_cnt1 = 8192u;
                            trap.ba_data.ddata_cnt1 = 3500u;
                            trap.ba_data.dattype = 3;
                            Option.now_target = "Gen3";
                            break;
                        // Returning from inside try still runs the finally block, so the stream
                        // opened here is closed before FilereadJWEF reads the file.
                        default:
                            // ここに無い機種はJWEF・MEF側の読み込み（未対応機種の警告もそちら）
                            return FilereadJWEF;

                    }

                    //ファイルサイズ計算
                    long allsize = 32 +
                                   trap.ba_data.edata_cnt1 * 8 +
                                   trap.ba_data.ddata_cnt1 * 128 +
                                   4;

                    //ファイルサイズの確認
                    if (filelength != allsize)
                    {
                        // The expected size is 32 + edata_cnt1*8 + ddata_cnt1*128 + 4. For Gen3
                        // that is 32+65536+448000+4 = 513572, and for the 's' layout
                        // 32+2048+128000+4 = 130084. A mismatch only warns and parsing continues.
                        MessageBox.Show("ファイルサイズが異常です\n融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    //ヘッダ情報解析
                    trap.ba_data.serial_number = f.Ser_GET(buffer, header_pos);            //装置機番号
                    // All header fields are read at offsets relative to header_pos, so the 'R' and
                    // 's' layouts share this code.
                    trap.ba_data.manufacture_date = f.BCDString(buffer, header_pos + 4, 2, 0);  //製造年月
                    trap.ba_data.maintenance_date = f.BCDString(buffer, header_pos + 6, 2, 0);    // 保守年月
                    trap.ba_data.software_version = f.BCDString(buffer, header_pos + 8, 2, 0);    // ソフトバージョン
                    trap.ba_data.hardware_version = f.BCDString(buffer, header_pos + 10, 2, 0);    //ハードバージョン
                    // Keeps the high nibble of the byte, e.g. 0x35 gives 3.
                    trap.ba_data.benchmark_times = (byte)(buffer[header_pos + 12] / 16);//ベンチマーク融着回数


                    // エラーデータ構造体配列に代入
                    trap.er_data = new TrapData.ErrorData[trap.ba_data.edata_cnt1];
                    // This initial array is replaced by the array each BinaryRead returns.
                    byte[] trapErrDataBuffer = new byte[8];

                    // Error record n starts at 32 + n*8, e.g. n = 3 starts at byte 56.
                    for (int n = 0; n < trap.ba_data.edata_cnt1; n++)
                    {
                        trapErrDataBuffer = BinaryFileRead.BinaryRead(fs, 32 + n * 8, 8);

                        //有効データかを確認
                        if (trapErrDataBuffer[6] != 170)
                        {
                            // Records whose byte 6 is not 170 are only flagged and their other
                            // fields left unset. edata_cnt2 is increased only for valid records.
                            trap.er_data[n].available = false;
                        }
                        else
                        {
                            trap.er_data[n].available = true;
                            trap.ba_data.edata_cnt2++;
                            //エラーデータ解析
                            trap.er_data[n].datetime.year = "20" + f.BCDString(trapErrDataBuffer, 0, 1, 0);       //yyyy文字に変換
                            trap.er_data[n].datetime.month = f.BCDString(trapErrDataBuffer, 1, 1, 0);
                            trap.er_data[n].datetime.day = f.BCDString(trapErrDataBuffer, 2, 1, 0);
                            trap.er_data[n].datetime.hour = f.BCDString(trapErrDataBuffer, 3, 1, 0);      //hh文字に変換
                            trap.er_data[n].datetime.minute = f.BCDString(trapErrDataBuffer, 4, 1, 0); //mm文字に変換
                            // Adds 20*10^10 to the number built from the first five record bytes;
                            // when that number has ten digits, 20 becomes the leading two digits
                            // of a 12-digit value.
                            trap.er_data[n].dateall = (ulong)(20 * Math.Pow(10, 10) +
                                                         f.BCDlong(trapErrDataBuffer, 0, 5));
                            trap.er_data[n].error_code = trapErrDataBuffer[5];
                            // The raw code from byte 5 is kept, and ErrorGAS turns it into its
                            // description.
                            trap.er_data[n].error_info = e.ErrorDist(trapErrDataBuffer[5]);
                        }
                    }

                    // Drops the reference to the last record buffer once the error loop is
                    // finished.
                    trapErrDataBuffer = new byte[0];

                    // 融着データ構造体配列に代入
                    trap.fu_data = new TrapData.FusionData[trap.ba_data.ddata_cnt1];
                    byte[] trapChargeDataBuffer = new byte[128];

                    for (int n = 0; n < trap.ba_data.ddata_cnt1; n++)
                    {
                        // Fusion records follow the error block. Record n starts at 32 +
                        // edata_cnt1*8 + n*128, so Gen3 record 0 starts at 65568.
                        trapChargeDataBuffer = BinaryFileRead.BinaryRead(fs, 32 + trap.ba_data.edata_cnt1 * 8 + n * 128, 128);

                        //有効データかを確認
                        if (trapChargeDataBuffer[126] != 170)
                        {
                            trap.fu_data[n].available = false;
                        }
                        else
                        {
                            // WorkdataGAS fills record n from the buffer and returns trap, which
                            // is assigned back.
                            WorkdataGAS w = new WorkdataGAS();    //作業内容データ
                            trap = w.Work(trap, trapChargeDataBuffer, n);

                            //バーコードの状態保存
                            int bar_code_size = 0;  //取り込むバーコードデータの桁数
                            // Byte 71 selects the barcode kind and how many digits to store; any
                            // value other than the three listed is treated as 32 digits.
                            switch (trapChargeDataBuffer[71])
                            {
                                case 170:
                                    trap.fu_data[n].barcode_type = "２４桁バーコード";
                                    bar_code_size = 24;
                                    break;
                                case 204:
                                    trap.fu_data[n].barcode_type = "手入力１０桁";
                                    bar_code_size = 10;
                                    break;
                                case 188:
                                    // mac is reused here for the first two characters of the
                                    // serial number. Substring throws if the serial is shorter
                                    // than two characters, and the outer catch handles that.
                                    mac = trap.ba_data.serial_number.Substring(0, 2);
                                    if (mac == "MA"
                                             || mac == "DA"
                                             || mac == "SE")
                                        trap.fu_data[n].barcode_type = "バーコード無し";
                                    else
                                        trap.fu_data[n].barcode_type = "出荷検査";
                                    bar_code_size = 0;
                                    break;
                                default:
                                    trap.fu_data[n].barcode_type = "３２桁バーコード";
                                    bar_code_size = 32;
                                    break;
                            }

                            //バーコード格納
                            if (bar_code_size != 0)
                            {
                                // Passes half the digit count as the length read from offset 56,
                                // e.g. 12 for a 24-digit barcode.
                                BarcodeJWEF b = new BarcodeJWEF();      // バーコードデータ
                                trap = b.BarcodeDist(trap, trapChargeDataBuffer, 56
                                                                               , bar_code_size / 2, n);

                            }
                        }

                    }

                    //終端データを抽出
                    byte[] trap_end_data = BinaryFileRead.BinaryRead(fs, allsize - 4,
                                                                        4);
                    // The trailer is read at the computed size minus 4, not at the real end of the
                    // file, and must be CR, LF, 255, 255.
                    if (trap_end_data[0] != 13
                        || trap_end_data[1] != 10
                        || trap_end_data[2] != 255
                        || trap_end_data[3] != 255)
                    {
                        MessageBox.Show("トレーラの内容が不正です\n融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                }
                catch (Exception oe)
                {
                    // Any exception shows only its message, and the partly filled trap is still
                    // returned below.
                    MessageBox.Show(oe.Message);

                }
                finally
                {
                    if (fs != null)
                    {
                        // Runs on every exit path, including the early size return and the
                        // hand-off to FilereadJWEF.
                        fs.Close();
                    }
                }

                // Returns the same static object that was passed to the constructor, now filled in
                // place.
                return trap;

            }
        }
    }
}
