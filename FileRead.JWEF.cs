/*
 * Reads a fusion-history binary file named by the instance's filename into the instance's trap
 * object and returns it. Failed checks are reported in message boxes and do not stop the read. The
 * getter reads a 32-byte header, picks an offset from its first byte, and uses the two ASCII
 * characters at that offset to set the static Option.now_target. For the PA and SM codes it closes
 * its stream and hands the whole parse to Mef or Mef2, which reopen the file and use their own
 * layouts. For other codes it reads fixed-size error records, then fusion records, skipping any
 * slot whose marker byte is not 0xAA, and ends by checking a four-byte trailer.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Excel_Ch; //追加

namespace TASK
{
    public partial class FileRead
    {
        /// <summary>
        /// Each access re-reads the file and refills trap. On any failure the user sees a message
        /// and whatever trap holds at that point is returned.
        /// </summary>
        public TrapData FilereadJWEF
        {
            get
            {
                // Declared outside the try so finally can close it. It stays null if the size
                // check returns early or if FileInfo throws.
                FileStream parfile = null;          // バイナリーファイル
                Functions funcs = new Functions();  // ファンクションオブジェクト
                ErrorJWEF er_dist = new ErrorJWEF();// エラー情報処理

                try
                {
                    FileInfo test_file = new FileInfo(filename);

                    // Files over 1048576 bytes are refused before the stream is opened. This also
                    // keeps the int cast below from overflowing.
                    if (test_file.Length > 1048576)
                    {
                        MessageBox.Show("ファイルサイズが大きすぎます\n融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Nothing in trap has been touched by this call yet, so it is returned as
                        // it already was.
                        return trap; //追加 2013/9/18
                    }

                    int filesize = (int)test_file.Length;

                    parfile = new FileStream(filename, FileMode.Open, FileAccess.Read,FileShare.Read); //変更 2012/10/14

                    // Every header field below comes from these first 32 bytes, which are read
                    // once.
                    byte[] a1 = BinaryFileRead.BinaryRead(parfile, 0, 32);

                    // correction shifts every header offset. With 2 the model code sits at bytes
                    // 2-3, with 1 at bytes 1-2, and it stays 0 when the first byte matches neither
                    // case.
                    int correction = 0; //変更  2012/10/6     

                    switch (a1[0])
                    {
                        case 82: //'R'
                            correction =  2;  // 将来の修正に備え すでに２バイト引いているのでー２してマイナス４バイトにする

                            // With correction 2, the counts are little-endian ushorts at bytes 18
                            // and 20, the error pointer is at bytes 26-27 and the data pointer at
                            // bytes 29-30.
                            trap.ba_data.edata_cnt1 = BitConverter.ToUInt16(a1, correction + 16); 
                            trap.ba_data.ddata_cnt1 = BitConverter.ToUInt16(a1, correction + 18); 
                            trap.ba_data.err_ptr = BitConverter.ToInt16(a1, correction + 24);
                            trap.ba_data.data_ptr = BitConverter.ToInt16(a1, correction + 27); // 変更 2010/10/29
                            // Builds a little-endian 32-bit total from bytes 22..25. For example,
                            // 0x10, 0x27, 0x00, 0x00 gives 0x2710 = 10000.
                            trap.ba_data.total_fusion_times = (uint)a1[correction + 23] * 0x1000000 + (uint)a1[correction + 22] * 0x10000 + (uint)a1[correction + 21] * 0x100 + a1[correction + 20]; 
                            break;

                        case 115: //'s'
                            correction = 1;     // 現在はここのみ 当面はここで対応する

                            // Here the counts are fixed rather than read, so the size check
                            // expects 32 + 256*8 + 1000*128 + 4 = 130084 bytes.
                            trap.ba_data.edata_cnt1 = 256;              // F450は固定
                            trap.ba_data.ddata_cnt1 = 1000;             // F450(旧)は固定
                            trap.ba_data.err_ptr = BitConverter.ToInt16(a1, correction + 22);
                            // Adds 500 per unit of byte 31 to the short at bytes 26-27. For
                            // example, a short of 20 with byte 31 = 1 gives 520.
                            trap.ba_data.data_ptr = BitConverter.ToInt16(a1, correction + 25) + a1[31]*500;
                            trap.ba_data.total_fusion_times = BitConverter.ToUInt32(a1, correction + 17);
                            break;

                        // Parsing continues after this warning, with correction 0 and the counts
                        // left as trap already held them.
                        default:
                            MessageBox.Show("ヘッダの様式が違います\n融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }

                    //以下の部分はファイルヘッダが先頭にならんでいるのでa1[0]にする必要ない
                    string model_name = Encoding.ASCII.GetString(a1, correction, 2);
                    // These two characters decide Option.now_target and, for PA and SM, switch to
                    // a wholly separate parser.
                    switch (model_name)
                    {
                        #region MEF記述
                        case "PA":  // MEF用
                            Option.now_target = "MEF";
                            // The stream is closed here because the return below skips everything
                            // after it. finally then closes it again, which a FileStream accepts.
                            parfile.Close(); //追加 変更 2012/10/14

                            //項目がMEF固有なので別途処理する
                            trap = Mef(trap);
                            // Mef opens the file itself and fills trap from its own layout. It
                            // runs inside this try, so any exception it throws ends up in the
                            // catch below.
                            return trap;
                            #endregion

                        case "SM":  // MEF用　追加 2013/9/20
                            Option.now_target = "MEF2";
                            parfile.Close();

                            // Mef2 likewise reopens the file. It re-reads the header counts with
                            // its own offsets for the 80-byte record layout.
                            trap = Mef2(trap);
                            return trap;

                        // These codes keep the header counts read above.
                        case "SR":  // JWEF用
                        case "SP": //追加 2012/11/05     F8XXの一部
                        case "SY": //追加 2013/09/09 F900の兄弟機
                            Option.now_target = "JWEF";
                            break;

                        case "SF":  //追加 No3用
                        case "SS"://追加 2012/11/19  F100用
						case "SJ": //追加 2012/12/26 F600用
                        case "SN"://追加 2013/5/16 F700用
                            Option.now_target = "JWEF_Gen3";
                            // For these models the header counts are replaced with fixed ones, and
                            // dattype 3 selects Work's type 3 record layout further down.
                            trap.ba_data.edata_cnt1 = 8192;   //暫定的にマスタからデータを読んでいるから固定の値を入れる。                                                    
                            trap.ba_data.ddata_cnt1 = 3500;     //暫定的にマスタからデータを読んでいるから固定の値を入れる。                                                  
                            trap.ba_data.dattype = 3; //脱落防止
                            break;

                        case "SK"://追加 2012/11/05 BEF用
                            Option.now_target = "BEF";
                            // With these fixed counts the expected size is 32 + 8192*8 + 3500*128
                            // + 4 = 513572 bytes.
                            trap.ba_data.edata_cnt1 = 8192;   //暫定的にマスタからデータを読んでいるから固定の値を入れる。                                                    
                            trap.ba_data.ddata_cnt1 = 3500;   //暫定的にマスタからデータを読んでいるから固定の値を入れる。                                                    
                            trap.ba_data.dattype = 3; //脱落防止
                            break;

                        default:
                            Option.now_target = "JWEF";
                            // An unknown code only warns. Parsing goes on with the JWEF target and
                            // the header counts.
                            MessageBox.Show("対応機種ではありません。\r\nこのソフトの対応機種は" + global::TASK.Properties.Settings.Default.target_machines + "です。", "警告");
                            break;

                    }

                    //ファイルサイズを計算して不整合をチェックする
                    long filesize2 = 32 + trap.ba_data.edata_cnt1 * 8 + trap.ba_data.ddata_cnt1 * 128 + 4;
                    // The layout is a 32-byte header, then edata_cnt1 records of 8 bytes, then
                    // ddata_cnt1 records of 128 bytes, then a 4-byte trailer. A mismatch only
                    // warns, and the loops below still read at offsets computed from the counts.
                    if (filesize != filesize2)
                    {
                        MessageBox.Show("ファイルサイズが異常です\n融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    //6バイトの機器情報を読む
                    string head_str = Encoding.ASCII.GetString(a1, correction, 2);
                    // The serial joins the two ASCII model characters with the BCD digits of the
                    // two bytes that follow.
                    trap.ba_data.serial_number = head_str + funcs.BCDString(a1, 2 + correction, 2, 0);
                    trap.ba_data.manufacture_date = funcs.BCDString(a1, 4 + correction, 2, 0);
                    trap.ba_data.maintenance_date = funcs.BCDString(a1, 6 + correction, 2, 0);
                    trap.ba_data.software_version = funcs.BCDString(a1, 8 + correction, 2, 0);
                    trap.ba_data.hardware_version = funcs.BCDString(a1, 10 + correction, 2, 0);
                    // Dividing by 16 keeps only the upper nibble, so 0x35 gives 3.
                    trap.ba_data.benchmark_times = (byte)(a1[12 + correction] / 16);


                    //エラーデータ構造体の数に変数を用入れる
                    trap.er_data = new TrapData.ErrorData[trap.ba_data.edata_cnt1];

                    byte[] a2 = new byte[8];
                    //エラーデータ処理と構造体への値の挿入
                    for (int i = 0; i < trap.ba_data.edata_cnt1; i++)
                    {
                        // Error record i starts at 32 + i*8. Byte 6 must be 0xAA, or the slot is
                        // treated as empty.
                        a2 = BinaryFileRead.BinaryRead(parfile, 32 + i * 8, 8);

                        if (a2[6] != 0xAA)
                        {
                            // Empty slots stay in the array, so each index still matches its
                            // position in the file. Only edata_cnt2 is advanced, once per filled
                            // slot.
                            trap.er_data[i].available = false;
                            continue;
                        }

                        trap.er_data[i].available = true;
                        trap.ba_data.edata_cnt2 += 1;

                        //0-4バイトまで時刻データ BCDで来るから10進に直す。
                        trap.er_data[i].datetime.year = "20" + funcs.BCDString(a2, 0, 1, 0);
                        trap.er_data[i].datetime.month = funcs.BCDString(a2, 1, 1, 0);
                        trap.er_data[i].datetime.day = funcs.BCDString(a2, 2, 1, 0);
                        trap.er_data[i].datetime.hour = funcs.BCDString(a2, 3, 1, 0);
                        trap.er_data[i].datetime.minute = funcs.BCDString(a2, 4, 1, 0);
                        // Adding 20*10^10 puts 20 in front of the ten digits from bytes 0..4, so
                        // 1234567890 becomes 201234567890. The sum is computed as a double and
                        // then cast to ulong.
                        trap.er_data[i].dateall = (ulong)(20 * Math.Pow(10, 10) + funcs.BCDlong(a2, 0, 5));

                        trap.er_data[i].error_code = a2[5];
                        // Every model that reaches this loop gets its error text from the JWEF
                        // table.
                        trap.er_data[i].error_info = er_dist.ErrorDist(a2[5]);
                    }

                    a2 = new byte[0]; //変数解放

                    trap.fu_data = new TrapData.FusionData[trap.ba_data.ddata_cnt1];

                    byte[] f1 = new byte[128];
                    //融着回数データ処理と構造体への値の挿入

                    for (int i = 0; i < trap.ba_data.ddata_cnt1; i++)
                    {
                        // Fusion records follow the error block. Record i starts at 32 +
                        // edata_cnt1*8 + i*128, so i = 2 with 256 error records starts at 2336.
                        f1 = BinaryFileRead.BinaryRead(parfile, 32 + trap.ba_data.edata_cnt1 * 8 + i * 128, 128);

                        // Byte 126 is the fill marker of a fusion record. Any other value leaves
                        // the slot marked unavailable and undecoded.
                        if (f1[126] != 0xAA)
                        {
                            trap.fu_data[i].available = false;
                            continue;
                        }

                        WorkdataGAS work = new WorkdataGAS();

                        // Work decodes the dattype 3 layout for the models that set it; the
                        // result code is read again with this part's own JWEF table.
                        trap = work.Work(trap, f1, i);
                        trap.fu_data[i].error_info = er_dist.ErrorDist(f1[54]);

                        int barcode_length = 0; //変更
                        // Byte 71 selects the barcode form. Any value other than the three listed
                        // is treated as a 32-digit barcode.
                        switch (f1[71])
                        {
                            case 170: // 追加
                                trap.fu_data[i].barcode_type = "２４桁バーコード";
                                barcode_length = 24;
                                break;

                            case 204: // 追加
                                trap.fu_data[i].barcode_type = "手入力１０桁";
                                barcode_length = 10;
                                break;

                            case 188: //追加 
                                trap.fu_data[i].barcode_type = "出荷検査";
                                // A length of zero makes the block below skip barcode decoding.
                                barcode_length = 0;
                                break;

                            default:
                                trap.fu_data[i].barcode_type = "３２桁バーコード";
                                barcode_length = 32;
                                break;
                        }

                        //手入力モードの場合、バーコード文字列を取得しない。
                        if (barcode_length != 0)
                        {
                            BarcodeJWEF barcode = new BarcodeJWEF();
                            // The barcode starts at byte 56 and BarcodeDist is given half the
                            // digit count, so 24 digits pass 12.
                            trap = barcode.BarcodeDist(trap, f1, 56, barcode_length / 2, i);
                        }

                        //4x20、10、13桁までの数字情報は適当な場所に移す。
                        switch (f1[72])
                        {
                            // 0xAA in the first byte marks the field as empty, and then the 13
                            // bytes are not decoded.
                            case 0xAA:
                                trap.fu_data[i].tr26 = "データ無し";
                                break;

                            default:
                                // Decodes the 13 bytes at 72..84.
                                trap.fu_data[i].tr26 = funcs.BCDString(f1, 72, 13, 0);
                                break;
                        }

                        switch (f1[88])
                        {
                            case 0xAA:
                                trap.fu_data[i].tr40 = "データ無し";
                                break;

                            default:
                                // Decodes the 20 bytes at 88..107, with the same 0xAA empty marker
                                // on the first byte.
                                trap.fu_data[i].tr40 = funcs.BCDString(f1, 88, 20, 0);
                                break;
                        }


                        //6バイトの機器情報を挿入
                        trap.fu_data[i].serial_number = trap.ba_data.serial_number;
                        // Per-record device info is in bytes 120..125: a year byte with a literal
                        // 20 prefix and a month byte, then two dotted version pairs.
                        trap.fu_data[i].maintenance_date = "20" + funcs.BCDString(f1, 120, 1, 0) + "年" + funcs.BCDString(f1, 121, 1, 0) + "月";
                        trap.fu_data[i].software_version = funcs.BCDString(f1, 122, 1, 0) + "." + funcs.BCDString(f1, 123, 1, 0);
                        trap.fu_data[i].hardware_version = funcs.BCDString(f1, 124, 1, 0) + "." + funcs.BCDString(f1, 125, 1, 0);

                    }

                    // The trailer is located from the computed size, so it sits at the real end of
                    // the file only when the size check passed. The single | evaluates all four
                    // comparisons before the result is tested.
                    byte[] ter = BinaryFileRead.BinaryRead(parfile, filesize2 - 4, 4);
                    if ((ter[0] != 0x0D) | (ter[1] != 0x0A) | (ter[2] != 0xFF) | (ter[3] != 0xFF))
                    {
                        MessageBox.Show("トレーラの内容が不正です\n融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                catch (Exception e)
                {
                    // Any exception, including those thrown from Mef, Mef2 or the record decoders,
                    // is shown as its message, and trap is still returned with whatever was filled
                    // so far.
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    if (parfile != null)
                    {
                        parfile.Close();
                    }
                }

                return trap;
            }
        }



        //新３P用追加 2013/9/18
        TrapData Mef(TrapData trap)
        {
            // Parses the PA layout: a 27-byte header, 1952 fixed error records of 8 bytes and 1792
            // fusion records of 64 bytes, then the same trailer bytes. It uses the MEF error table
            // and WorkdataMEF decoding.
            Functions funcs = new Functions();
            ErrorMEF er_dist = new ErrorMEF();

            // The getter closed its own stream before calling here, so this method opens a new one
            // on the same file.
            FileStream parfile = new FileStream(filename, FileMode.Open, FileAccess.Read,FileShare.Read); //変更 2012/10/14

            byte[] a1 = BinaryFileRead.BinaryRead(parfile, 0, 27);

            // With these fixed counts the expected size is 27 + 1952*8 + 1792*64 + 4 = 130335
            // bytes.
            trap.ba_data.edata_cnt1 = 1952;
            trap.ba_data.ddata_cnt1 = 1792;
            // Values are assembled little-endian byte by byte, so byte 21 = 0x34 and byte 22 =
            // 0x12 give 0x1234 = 4660. The total here is only 16 bits wide, taken from bytes
            // 18-19.
            trap.ba_data.err_ptr = a1[22] * 0x100 + a1[21];
            trap.ba_data.data_ptr = a1[25] * 0x100 + a1[24];
            trap.ba_data.total_fusion_times = (uint)a1[19] * 0x100 + a1[18];

            //以下の部分はファイルヘッダが先頭にならんでいるのでa1[0]にする必要ない
            string model_name = Encoding.ASCII.GetString(a1, 1, 2);
            //6バイトの機器情報を読む
            trap.ba_data.serial_number = model_name + funcs.BCDString(a1, 3, 2, 0);
            // The header fields start at byte 3 and are not shifted by a correction. Byte 9 sits
            // unread between the maintenance date (7-8) and the software version (10-11).
            trap.ba_data.manufacture_date = funcs.BCDString(a1, 5, 2, 0);
            trap.ba_data.maintenance_date = funcs.BCDString(a1, 7, 2, 0);
            trap.ba_data.software_version = funcs.BCDString(a1, 10, 2, 0);
            trap.ba_data.hardware_version = funcs.BCDString(a1, 12, 2, 0);
            trap.ba_data.benchmark_times = (byte)(a1[14] / 16);

            //ファイルサイズを計算して不整合をチェックする
            long filesize2 = 27 + trap.ba_data.edata_cnt1 * 8 + trap.ba_data.ddata_cnt1 * 0x40 + 4;

            FileInfo test_file = new FileInfo(filename);
            // As in the getter, a size mismatch only warns.
            if (test_file.Length != filesize2)
            {
                MessageBox.Show("ファイルサイズが異常です\n融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //エラーデータ構造体の数に変数を用入れる
            trap.er_data = new TrapData.ErrorData[trap.ba_data.edata_cnt1];

            //エラーデータ処理と構造体への値の挿入
            for (int i = 0; i < trap.ba_data.edata_cnt1; i++)
            {
                // Error record i starts at 27 + i*8 and uses the same 0xAA marker at byte 6.
                byte[] a2 = BinaryFileRead.BinaryRead(parfile, 27 + i * 8, 8);

                if (a2[6] != 0xAA)
                {
                    trap.er_data[i].available = false;
                    continue;
                }

                trap.er_data[i].available = true;
                trap.ba_data.edata_cnt2 += 1;

                //0-4バイトまで時刻データ BCDで来るから10進に直す。
                trap.er_data[i].datetime.year = "20" + funcs.BCDString(a2, 0, 1, 0);
                trap.er_data[i].datetime.month = funcs.BCDString(a2, 1, 1, 0);
                trap.er_data[i].datetime.day = funcs.BCDString(a2, 2, 1, 0);
                trap.er_data[i].datetime.hour = funcs.BCDString(a2, 3, 1, 0);
                trap.er_data[i].datetime.minute = funcs.BCDString(a2, 4, 1, 0);
                trap.er_data[i].dateall = (ulong)(20 * Math.Pow(10, 10) + funcs.BCDlong(a2, 0, 5));

                trap.er_data[i].error_code = a2[5];
                // Error text comes from the MEF table here, not from the JWEF one.
                trap.er_data[i].error_info = er_dist.ErrorDist(a2[5]);
            }

            trap.fu_data = new TrapData.FusionData[trap.ba_data.ddata_cnt1];

            //融着回数データ処理と構造体への値の挿入
            for (int i = 0; i < trap.ba_data.ddata_cnt1; i++)
            {
                // Record i starts at 27 + 1952*8 + i*64 = 15643 + i*64. Byte 62 (0x3E) is its fill
                // marker.
                byte[] f1 = BinaryFileRead.BinaryRead(parfile, 27 + trap.ba_data.edata_cnt1 * 8 + i * 0x40, 0x40);

                if (f1[0x3E] != 0xAA)
                {
                    trap.fu_data[i].available = false;
                    continue;
                }

                WorkdataMEF work = new WorkdataMEF();
                trap = work.work(trap, f1, i);

                int barcode_length = 0;
                // Byte 39 (0x27) selects the barcode form, and 0xBC means no barcode. The barcode
                // digits start at byte 24.
                switch (f1[0x27])
                {
                    case 0xAA:
                        trap.fu_data[i].barcode_type = "２４桁バーコード";
                        barcode_length = 24;
                        break;

                    case 0xCC:
                        trap.fu_data[i].barcode_type = "手入力１０桁";
                        barcode_length = 10;
                        break;

                    case 0xBC:
                        trap.fu_data[i].barcode_type = "バーコード無し";
                        barcode_length = 0;
                        break;

                    default:
                        trap.fu_data[i].barcode_type = "３２桁バーコード";
                        barcode_length = 32;
                        break;
                }

                //手入力モードの場合、バーコード文字列を取得しない。
                if (barcode_length != 0)
                {
                    BarcodeJWEF barcode = new BarcodeJWEF();
                    trap = barcode.BarcodeDist(trap, f1, 24, barcode_length / 2, i);
                }

                //6バイトの機器情報を挿入
                trap.fu_data[i].serial_number = trap.ba_data.serial_number;
                // The device info for a 64-byte record is in bytes 55..60.
                trap.fu_data[i].maintenance_date = "20" + funcs.BCDString(f1, 55, 1, 0) + "年" + funcs.BCDString(f1, 56, 1, 0) + "月";
                trap.fu_data[i].software_version = funcs.BCDString(f1, 57, 1, 0) + "." + funcs.BCDString(f1, 58, 1, 0);
                trap.fu_data[i].hardware_version = funcs.BCDString(f1, 59, 1, 0) + "." + funcs.BCDString(f1, 60, 1, 0);

            }

            // The trailer is found from the computed size, as in the getter.
            byte[] ter = BinaryFileRead.BinaryRead(parfile, filesize2 - 4, 4);
            if ((ter[0] != 0x0D) | (ter[1] != 0x0A) | (ter[2] != 0xFF) | (ter[3] != 0xFF))
            {
                MessageBox.Show("トレーラの内容が不正です\n融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            parfile.Close();

            return trap;
        }



        //新MEF追加 2013/9/20
        TrapData Mef2(TrapData trap)
        {
            // Parses the SM layout: a 32-byte header, 8-byte error records and 80-byte fusion
            // records. The header offsets are chosen by the first byte, and it uses JWEF error
            // texts with WorkdataMEF2 decoding.
            Functions funcs = new Functions();
            ErrorJWEF er_dist = new ErrorJWEF();
            FileStream parfile = new FileStream(filename, FileMode.Open, FileAccess.Read,FileShare.Read); //変更 2012/10/14

            byte[] a1 = BinaryFileRead.BinaryRead(parfile, 0, 32);

            // Offsets here are absolute rather than shifted by a correction. For a first byte
            // other than 82 or 115 nothing is reassigned, and trap keeps the values the getter
            // set.
            switch (a1[0])
            {
                case 82: //'R'
                    // For 'R' the model code is at bytes 2-3 and the counts are ushorts at 18 and
                    // 20, the same bytes the getter reads.
                    trap.ba_data.edata_cnt1 = BitConverter.ToUInt16(a1, 18);
                    trap.ba_data.ddata_cnt1 = BitConverter.ToUInt16(a1, 20);
                    trap.ba_data.err_ptr = a1[27] * 0x100 + a1[26];
                    trap.ba_data.data_ptr = a1[30] * 0x100 + a1[29];
                    // Little-endian total from bytes 22..25. For example, 0xE8, 0x03, 0x00, 0x00
                    // gives 1000.
                    trap.ba_data.total_fusion_times = (uint)a1[25] * 0x1000000 + (uint)a1[24] * 0x10000 + (uint)a1[23] * 0x100 + a1[22];
                    trap.ba_data.serial_number = Encoding.ASCII.GetString(a1, 2, 2) + funcs.BCDString(a1, 4, 2, 0);
                    trap.ba_data.manufacture_date = funcs.BCDString(a1, 6, 2, 0);
                    trap.ba_data.maintenance_date = funcs.BCDString(a1, 8, 2, 0);
                    trap.ba_data.software_version = funcs.BCDString(a1, 10, 2, 0);
                    trap.ba_data.hardware_version = funcs.BCDString(a1, 12, 2, 0);
                    trap.ba_data.benchmark_times = (byte)(a1[14] / 16);
                    break;

                case 115: //'s'
                    trap.ba_data.edata_cnt1 = 256;              // F450は固定
                    // With these fixed counts the expected size is 32 + 256*8 + 1600*80 + 4 =
                    // 130084 bytes.
                    trap.ba_data.ddata_cnt1 = 1600;             // F450(旧)は固定
                    trap.ba_data.err_ptr = a1[24] * 0x100 + a1[23];
                    trap.ba_data.data_ptr = a1[27] * 0x100 + a1[26];
                    // BitConverter reads bytes 18..21 in the machine's byte order.
                    trap.ba_data.total_fusion_times = BitConverter.ToUInt32(a1, 18);
                    trap.ba_data.serial_number = Encoding.ASCII.GetString(a1, 1, 2) + funcs.BCDString(a1, 3, 2, 0);
                    trap.ba_data.manufacture_date = funcs.BCDString(a1, 5, 2, 0);
                    trap.ba_data.maintenance_date = funcs.BCDString(a1, 7, 2, 0);
                    trap.ba_data.software_version = funcs.BCDString(a1, 10, 2, 0);
                    trap.ba_data.hardware_version = funcs.BCDString(a1, 12, 2, 0);
                    trap.ba_data.benchmark_times = (byte)(a1[14] / 16);
                    break;
            }

            //ファイルサイズを計算して不整合をチェックする
            long filesize2 = 32 + trap.ba_data.edata_cnt1 * 8 + trap.ba_data.ddata_cnt1 * 80 + 4;

            FileInfo test_file = new FileInfo(filename);
            // A mismatch only warns, and the reads below still follow the computed offsets.
            if (test_file.Length != filesize2)
            {
                MessageBox.Show("ファイルサイズが異常です\n融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //エラーデータ構造体の数に変数を用入れる
            trap.er_data = new TrapData.ErrorData[trap.ba_data.edata_cnt1];

            //エラーデータ処理と構造体への値の挿入
            for (int i = 0; i < trap.ba_data.edata_cnt1; i++)
            {
                byte[] a2 = BinaryFileRead.BinaryRead(parfile, 32 + i * 8, 8);

                if (a2[6] != 0xAA)
                {
                    trap.er_data[i].available = false;
                    continue;
                }

                trap.er_data[i].available = true;
                trap.ba_data.edata_cnt2 += 1;

                //0-4バイトまで時刻データ BCDで来るから10進に直す。
                trap.er_data[i].datetime.year = "20" + funcs.BCDString(a2, 0, 1, 0);
                trap.er_data[i].datetime.month = funcs.BCDString(a2, 1, 1, 0);
                trap.er_data[i].datetime.day = funcs.BCDString(a2, 2, 1, 0);
                trap.er_data[i].datetime.hour = funcs.BCDString(a2, 3, 1, 0);
                trap.er_data[i].datetime.minute = funcs.BCDString(a2, 4, 1, 0);
                trap.er_data[i].dateall = (ulong)(20 * Math.Pow(10, 10) + funcs.BCDlong(a2, 0, 5));

                trap.er_data[i].error_code = a2[5];
                // The error text uses the JWEF table, unlike Mef.
                trap.er_data[i].error_info = er_dist.ErrorDist(a2[5]);
            }

            trap.fu_data = new TrapData.FusionData[trap.ba_data.ddata_cnt1];

            //融着回数データ処理と構造体への値の挿入
            for (int i = 0; i < trap.ba_data.ddata_cnt1; i++)
            {
                // Record i starts at 32 + edata_cnt1*8 + i*80, so with 256 error records that is
                // 2080 + i*80. Byte 78 is its fill marker.
                byte[] f1 = BinaryFileRead.BinaryRead(parfile, 32 + trap.ba_data.edata_cnt1 * 8 + i * 80, 80);

                if (f1[78] != 0xAA)
                {
                    trap.fu_data[i].available = false;
                    continue;
                }

                WorkdataMEF2 work = new WorkdataMEF2();
                trap = work.work(trap, f1, i);

                int barcode_length = 0;
                // Byte 39 selects the barcode form, with the same codes as Mef. The barcode digits
                // start at byte 24.
                switch (f1[39])
                {
                    case 0xAA:
                        trap.fu_data[i].barcode_type = "２４桁バーコード";
                        barcode_length = 24;
                        break;

                    case 0xCC:
                        trap.fu_data[i].barcode_type = "手入力１０桁";
                        barcode_length = 10;
                        break;

                    case 0xBC:
                        trap.fu_data[i].barcode_type = "バーコード無し";
                        barcode_length = 0;
                        break;

                    default:
                        trap.fu_data[i].barcode_type = "３２桁バーコード";
                        barcode_length = 32;
                        break;
                }

                //手入力モードの場合、バーコード文字列を取得しない。
                if (barcode_length != 0)
                {
                    BarcodeJWEF barcode = new BarcodeJWEF();
                    trap = barcode.BarcodeDist(trap, f1, 24, barcode_length / 2, i);
                }

                //6バイトの機器情報を挿入
                trap.fu_data[i].serial_number = trap.ba_data.serial_number;
                // The device info for an 80-byte record is in bytes 72..77.
                trap.fu_data[i].maintenance_date = "20" + funcs.BCDString(f1, 72, 1, 0) + "年" + funcs.BCDString(f1, 73, 1, 0) + "月";
                trap.fu_data[i].software_version = funcs.BCDString(f1, 74, 1, 0) + "." + funcs.BCDString(f1, 75, 1, 0);
                trap.fu_data[i].hardware_version = funcs.BCDString(f1, 76, 1, 0) + "." + funcs.BCDString(f1, 77, 1, 0);
            }

            // The trailer check matches the other two parsers and only warns.
            byte[] ter = BinaryFileRead.BinaryRead(parfile, filesize2 - 4, 4);
            if ((ter[0] != 0x0D) | (ter[1] != 0x0A) | (ter[2] != 0xFF) | (ter[3] != 0xFF))
            {
                MessageBox.Show("トレーラの内容が不正です\n融着履歴のファイルではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            parfile.Close();

            return trap;
        }
    }
}
