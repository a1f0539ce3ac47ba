/*
 * Exports an array of fusion records into a new Excel workbook by driving Excel through COM late
 * binding. It saves the workbook and leaves Excel open and visible. FusionToExcel fills a
 * two-dimensional object array with one row per record. The caller's header array sets the column
 * order, and each header name picks which record field fills that column. The excel_num setting
 * chooses the output style: either raw numbers with per-column Excel number formats, or
 * preformatted strings with units in text-formatted cells. The Excel objects are kept in locals so
 * that the finally block can release them and force garbage collection.
 */
namespace TASK {
    using System;
    using System.Windows.Forms;

    partial class ToExcel {
        /// <summary>
        /// These are file-format codes passed to Workbook.SaveAs at the end of FusionToExcel. Which
        /// code is used depends only on how the save file name ends.
        /// </summary>
        const long xlWorkbookDefault = 51;
        /// <summary>
        /// This code is chosen when savefilename ends with "xls", and the check is case-sensitive.
        /// For example, "data.xls" gets this value, while "data.xlsx" ends in "lsx" and gets
        /// xlWorkbookDefault.
        /// </summary>
        const long xlWorkbookNormal = -4143;

        /// <summary>
        /// fusion, header and savefilename must be non-null, because their members are read without
        /// checks. Header entries are matched exactly against the column names in the switches
        /// below. An unrecognised name produces an empty column rather than an error. Exceptions
        /// from COM calls are not caught here; they reach the caller after the cleanup in finally.
        /// </summary>
        public void FusionToExcel(TrapData.FusionData[] fusion, string[] header,
            string savefilename) {
            // 融着情報出力用配列の準備
            object[,] wd = new object[fusion.Length, header.Length];

            // 数値をそのまま出力する場合、フラグをセット
            bool format = Properties.Settings.Default.excel_num;

            // Excel用パラメータ
            dynamic Excelapp = null;
            // Each Excel object starts as null so the finally block can tell which ones were
            // actually obtained before a failure. It then releases only those.
            dynamic Workbooks = null;
            dynamic Workbook = null;
            dynamic Worksheets = null;
            dynamic Worksheet = null;
            dynamic objRange = null;
            dynamic objFont = null;
            dynamic objWindow = null;

            // There is no catch block. On any failure control goes straight to finally, which
            // still shows Excel and releases what was created.
            try {
                // Excelワークブック新規作成
                Excelapp = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));
                // If Excel is not registered, the ProgID lookup above returns null and
                // CreateInstance throws, leaving every local here still null.
                Workbooks = Excelapp.Workbooks;
                Workbook = Workbooks.Add();
                Worksheets = Workbook.Sheets;
                // Excel collections are indexed from 1, so this is the first sheet of the new
                // workbook.
                Worksheet = Worksheets[1];

                // 見出し部
                objRange = Worksheet.Range["A1"];
                Worksheet.Name = "履歴データ";
                Worksheet.Select();

                // 見出しを貼り付けます。
                objRange = Worksheet.Range[Worksheet.Cells[1, 1], Worksheet.Cells[1, header.Length]];
                // Value2 takes the one-dimensional header array as a single row. The range spans
                // exactly header.Length columns from A1, so each heading sits over the column that
                // its index selects in wd.
                objRange.Value2 = header;

                // 見出し部のフォント設定
                objFont = objRange.Font;
                // objRange still refers to the heading row at this point, so only row 1 becomes
                // bold.
                objFont.Bold = true;

                // 全セルを文字列形式に設定
                objRange = Worksheet.Cells;
                // Every cell on the sheet gets the text format "@" before any data is written, so
                // preformatted strings are kept as typed. The per-column formats set next override
                // it for data rows only. Row 1 and any column without a listed heading stay as
                // text.
                objRange.NumberFormatLocal = "@";

                // 数値をそのまま出力する場合、セルのフォームを印刷形式から「標準」に設定
                if (format) {
                    // In numeric mode each recognised heading gets a display format that supplies
                    // the unit the text mode would have appended. For example, a 抵抗測定値 value of
                    // 5.12 displays with " Ω".
                    for (int i = 0; i < header.Length; i++) {
                        // Data occupies rows 2 to fusion.Length + 1, one row per record below the
                        // heading. With 3 records, column i + 1 is formatted over rows 2 to 4.
                        objRange = Worksheet.Range[Worksheet.Cells[2, i + 1], Worksheet.Cells[fusion.Length + 1, i + 1]];
                        // Headings missing from this switch, such as 工事番号 or 制御, keep the text
                        // format set above.
                        switch (header[i]) {
                            case "No.":
                            case "SDR":
                                objRange.NumberFormatLocal = "G/標準";
                                break;
                            case "累積融着回数":
                                objRange.NumberFormatLocal = "#0 回";
                                break;
                            case "抵抗短絡率":
                            case "ショート検知量":
                                objRange.NumberFormatLocal = "#0.0 \"%\"";
                                break;
                            case "抵抗測定値":
                            case "抵抗設定値":
                            case "継手抵抗上昇最大値":
                                objRange.NumberFormatLocal = "#0.00 Ω";
                                break;
                            case "実融着時間":
                                objRange.NumberFormatLocal = "#0 秒";
                                break;
                            case "メイン基板FET終了温度":
                            case "サブ基板FET開始温度":
                            case "メイン基板FET開始温度":
                            case "サブ基板FET終了温度":
                            case "環境温度":
                                objRange.NumberFormatLocal = "#0 ℃";
                                break;
                            case "最低出力電圧":
                            case "最高出力電圧":
                                objRange.NumberFormatLocal = "#0.0 V";
                                break;
                            case "最高入力電圧":
                            case "最低入力電圧":
                                objRange.NumberFormatLocal = "#0 V";
                                break;
                            case "最低出力電流":
                            case "最高出力電流":
                                objRange.NumberFormatLocal = "#0.00 A";
                                break;
                            case "供給エネルギー":
                                objRange.NumberFormatLocal = "###0.0 KJ";
                                break;
                            case "作業日・時刻":
                                objRange.NumberFormatLocal = "yyyy/mm/dd hh:mm";
                                break;
                        }
                    }
                }
                else {
                    // In text mode only the date column gets a non-text format. IndexOf returns -1
                    // when the caller did not request that column, and then no format is changed.
                    int ix = Array.IndexOf(header, "作業日・時刻");
                    if (ix != -1) {
                        objRange = Worksheet.Range[Worksheet.Cells[2, ix + 1], Worksheet.Cells[fusion.Length + 1, ix + 1]];
                        objRange.NumberFormatLocal = "yyyy/mm/dd hh:mm";
                    }
                }

                // Excelワークシート作成
                for (int i = 0; i < fusion.Length; i++) {
                    // wd[i, j] holds record i under header j, so the filled array matches the
                    // sheet layout row for row and column for column.
                    for (int j = 0; j < header.Length; j++) {
                        switch (header[j]) {
                            case "No.":
                                // The stored number is shifted by one for display, so a stored 0
                                // appears as 1.
                                wd[i, j] = fusion[i].number + 1;
                                break;
                            case "作業日・時刻":
                                // The string is built as year/month/day hour:minute with no zero
                                // padding, so month 3 and minute 5 appear as "3" and "5". Unlike
                                // other text-mode cells, this column carries the date format set
                                // above in both modes.
                                wd[i, j] = fusion[i].datetime.year + "/"
                                    + fusion[i].datetime.month + "/"
                                    + fusion[i].datetime.day + " "
                                    + fusion[i].datetime.hour + ":"
                                    + fusion[i].datetime.minute;
                                break;
                            case "工事番号":
                                wd[i, j] = fusion[i].constID;
                                break;
                            case "作業者ID":
                                wd[i, j] = fusion[i].workerID;
                                break;
                            case "累積融着回数":
                                // Numeric mode boxes the raw value. Text mode right-aligns it to
                                // width 5 and appends the unit, so 12 becomes "   12回".
                                wd[i, j] = format ? (object)fusion[i].fusion_count :
                                    string.Format("{0,5}回", fusion[i].fusion_count);
                                break;
                            case "BarCode種類":
                                wd[i, j] = fusion[i].barcode_type;
                                break;
                            case "継手メーカー":
                                wd[i, j] = fusion[i].manufacture;
                                break;
                            case "継手種類":
                                wd[i, j] = fusion[i].connecter_type;
                                break;
                            case "口径":
                                wd[i, j] = fusion[i].connecter_size;
                                break;
                            case "ロット番号":
                                wd[i, j] = fusion[i].serial_code;
                                break;
                            case "SDR":
                                wd[i, j] = fusion[i].sdr_code;
                                break;
                            case "継手材質":
                                wd[i, j] = fusion[i].connecter_material;
                                break;
                            case "ショート検知量":
                                // In numeric mode the final character of the stored string is
                                // dropped, so a string ending in a one-character unit keeps only
                                // its leading part. A null value skips the trimming and is written
                                // as null.
                                wd[i, j] = format && fusion[i].connecter_short_limit != null ?
                                    fusion[i].connecter_short_limit.Substring(0, fusion[i].connecter_short_limit.Length - 1) :
                                    fusion[i].connecter_short_limit;
                                break;
                            case "制御":
                                wd[i, j] = fusion[i].va_control;
                                break;
                            case "抵抗設定値":
                                wd[i, j] = format && fusion[i].connector_resist != null ?
                                    fusion[i].connector_resist.Substring(0, fusion[i].connector_resist.Length - 1) :
                                    fusion[i].connector_resist;
                                break;
                            case "抵抗許容差":
                                wd[i, j] = fusion[i].connector_resist_margin;
                                break;
                            case "抵抗変化率":
                                wd[i, j] = fusion[i].connector_resist_ratio;
                                break;
                            case "標準融着時間":
                                wd[i, j] = fusion[i].connector_current_time;
                                break;
                            case "時間補正係数":
                                wd[i, j] = fusion[i].connector_current_coefficient;
                                break;
                            case "抵抗測定値":
                                // The value is stored in hundredths. Dividing by 100.0f gives a
                                // float, so a raw 512 becomes 5.12, and text mode writes " 5.12 Ω"
                                // (padded to width 5).
                                wd[i, j] = format ? (object)(fusion[i].resist / 100.0f) :
                                    string.Format("{0,5:0.00} Ω", fusion[i].resist / 100.0f);
                                break;
                            case "環境温度":
                                wd[i, j] = format ? (object)fusion[i].temperature :
                                    string.Format("{0,3} ℃", fusion[i].temperature);
                                break;
                            case "最高出力電圧":
                                // Output voltages are stored in tenths, so a raw 2005 becomes
                                // 200.5. That already fills width 5, so text mode writes "200.5 V"
                                // with no padding.
                                wd[i, j] = format ? (object)(fusion[i].max_output_volt / 10.0f) :
                                    string.Format("{0,5:0.0} V", fusion[i].max_output_volt / 10.0f);
                                break;
                            case "最低出力電圧":
                                wd[i, j] = format ? (object)(fusion[i].min_output_volt / 10.0f) :
                                    string.Format("{0,5:0.0} V", fusion[i].min_output_volt / 10.0f);
                                break;
                            case "最高出力電流":
                                // Currents are stored in hundredths, so a raw 1550 becomes 15.50.
                                // That is wider than the width of 4, so no padding is added.
                                wd[i, j] = format ? (object)(fusion[i].max_amp / 100.0f) :
                                    string.Format("{0,4:0.00} A", fusion[i].max_amp / 100.0f);
                                break;
                            case "最低出力電流":
                                wd[i, j] = format ? (object)(fusion[i].min_amp / 100.0f) :
                                    string.Format("{0,4:0.00} A", fusion[i].min_amp / 100.0f);
                                break;
                            case "最高入力電圧":
                                wd[i, j] = format ? (object)fusion[i].max_input_volt :
                                    string.Format("{0,3} V", fusion[i].max_input_volt);
                                break;
                            case "最低入力電圧":
                                wd[i, j] = format ? (object)fusion[i].min_input_volt :
                                    string.Format("{0,3} V", fusion[i].min_input_volt);
                                break;
                            case "実融着時間":
                                wd[i, j] = format ? (object)fusion[i].fusion_time :
                                    string.Format("{0,4} 秒", fusion[i].fusion_time);
                                break;
                            case "供給エネルギー":
                                // Energy is stored in tenths, so a raw 1234 becomes 123.4 and text
                                // mode writes " 123.4 KJ" (padded to width 6).
                                wd[i, j] = format ? (object)(fusion[i].supply_energy / 10.0f) :
                                    string.Format("{0,6:0.0} KJ", fusion[i].supply_energy / 10.0f);
                                break;
                            case "作業結果":
                                wd[i, j] = fusion[i].error_info;
                                break;
                            case "製造番号":
                                wd[i, j] = fusion[i].serial_number;
                                break;
                            case "S.W. Version":
                                wd[i, j] = fusion[i].software_version;
                                break;
                            case "点検年月":
                                wd[i, j] = fusion[i].maintenance_date;
                                break;
                            case "H.W. Version":
                                wd[i, j] = fusion[i].hardware_version;
                                break;
                            case "TR40":
                                wd[i, j] = fusion[i].tr40;
                                break;
                            case "TR26":
                                wd[i, j] = fusion[i].tr26;
                                break;
                            case "メイン基板FET開始温度":
                                // Unlike the environment temperature, these text-mode temperatures
                                // get no width padding, only the unit.
                                wd[i, j] = format ? (object)fusion[i].debug.mainfet_temp_stat :
                                    string.Format("{0} ℃", fusion[i].debug.mainfet_temp_stat);
                                break;
                            case "メイン基板FET終了温度":
                                wd[i, j] = format ? (object)fusion[i].debug.mainfet_temp_end :
                                    string.Format("{0} ℃", fusion[i].debug.mainfet_temp_end);
                                break;
                            case "サブ基板FET開始温度":
                                wd[i, j] = format ? (object)fusion[i].debug.subfet_temp_stat :
                                    string.Format("{0} ℃", fusion[i].debug.subfet_temp_stat);
                                break;
                            case "サブ基板FET終了温度":
                                wd[i, j] = format ? (object)fusion[i].debug.subfet_temp_end :
                                    string.Format("{0} ℃", fusion[i].debug.subfet_temp_end);
                                break;
                            // In numeric mode only the scaled float is stored; the column's format
                            // adds the percent sign when displayed.
                            case "抵抗短絡率":
                                // The raw count is in tenths of a percent, so 25 is written as 2.5.
                                wd[i, j] = format ? (object)(fusion[i].debug.connecter_short_count / 10.0f) :
                                    string.Format("{0} ％", fusion[i].debug.connecter_short_count / 10.0f);
                                break;
                            case "継手抵抗上昇最大値":
                                wd[i, j] = format ? (object)fusion[i].debug.connector_resist_max :
                                    string.Format("{0} Ω", fusion[i].debug.connector_resist_max);
                                break;
                            case "AC電圧変動回数":
                                wd[i, j] = format ? (object)fusion[i].debug.volt_move_count :
                                    string.Format("{0} 回", fusion[i].debug.volt_move_count);
                                break;

                            case "再通電継手":
                                // The flag becomes one of two labels: true gives 新規継手 and false
                                // gives 再通電継手. These cells are text in both modes.
                                wd[i, j] = fusion[i].debug.connecter_virgin ? "新規継手" : "再通電継手";
                                break;
                            case "継手情報入力方法":
                                wd[i, j] = fusion[i].debug.use_barcode ? "バーコード入力" : "手入力";
                                break;
                            case "連続通電回数":
                                wd[i, j] = format ? (object)fusion[i].debug.continue_count :
                                    string.Format("{0} 回", fusion[i].debug.continue_count);
                                break;
                            case "出力電圧監視(1)":
                                // These three monitor values are always written as strings,
                                // whatever the format flag. Their columns have no numeric format,
                                // so they stay text in every mode.
                                wd[i, j] = string.Format("{0}", fusion[i].debug.dc_volt_monitor1);
                                break;
                            case "出力電圧監視(2)":
                                wd[i, j] = string.Format("{0}", fusion[i].debug.dc_volt_monitor2);
                                break;
                            case "出力電圧変動異常回数":
                                wd[i, j] = string.Format("{0}", fusion[i].debug.abnormal_out_count);
                                break;
                            case "全バーコード表示":
                                wd[i, j] = fusion[i].barcode;
                                break;
                            case "緯度":
                                wd[i, j] = fusion[i].GPS_latitude;
                                break;
                            case "経度":
                                wd[i, j] = fusion[i].GPS_longitude;
                                break;
                            // An unrecognised heading leaves wd[i, j] null, so that cell is pasted
                            // as empty.
                            default:
                                break;
                        }
                    }
                }

                // 見出し下の融着情報表の範囲を決めます。
                objRange = Worksheet.Range[Worksheet.Cells[2, 1],
                    Worksheet.Cells[1 + wd.GetLength(0), wd.GetLength(1)]];

                // 融着情報の表を貼り付け
                objRange.Value = wd;

                // カラム幅を自動調整する
                objRange = Worksheet.Cells.EntireColumn;
                // AutoFit runs after the table is pasted, so column widths are measured on the
                // final content, heading row included.
                objRange.AutoFit();

                // セルA2の内容が表示されるように、スクロールする
                objRange = Worksheet.Range["A2"];
                // Selecting A2 sets the active cell that FreezePanes below uses. The rows above it
                // are frozen, so the heading row stays in view while scrolling.
                objRange.Select();

                // フリーズペインを実施する
                objWindow = Excelapp.ActiveWindow;
                // FreezePanes is a window property, not a sheet property, so the application's
                // active window is fetched to apply it.
                objWindow.FreezePanes = true;

                // Excelファイルの保存
                if (savefilename.EndsWith("xls")) {
                    // 97~2003形式
                    Workbook.SaveAs(savefilename, xlWorkbookNormal);
                }
                else {
                    // 2007形式
                    Workbook.SaveAs(savefilename, xlWorkbookDefault);
                }

                // 可視化
                Excelapp.Visible = true;
            }
            finally {
                // 解放
                if (objWindow != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objWindow);

                // Releases go from the inner objects outward, and the application object is
                // released last.
                if (objRange != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objRange);

                if (Worksheet != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(Worksheet);

                if (Worksheets != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(Worksheets);

                if (Workbook != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(Workbook);

                if (Workbooks != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(Workbooks);

                // Visible is set again here so that Excel is shown even when an exception skipped
                // the assignment in try. The Excel process stays running for the user; only the
                // .NET references to it are dropped.
                if (Excelapp != null)
                    Excelapp.Visible = true;

                if (Excelapp != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(Excelapp);

                // システム開放
                GC.Collect();
                // The first Collect queues unreachable COM wrappers for finalization, and this
                // wait lets their finalizers drop the remaining COM references.
                GC.WaitForPendingFinalizers(); // 開放を待機する
                // This second pass reclaims the wrappers whose finalizers have just run.
                GC.Collect();
            }
        }
    }
}
