/*
 * Turns an array of fusion records into a grid of spreadsheet cell strings, with one row per
 * record and one column per header entry. The code picks each cell by matching the header text.
 * When the excel_num setting is on, numeric columns get bare numbers. Otherwise they get padded
 * display text with the unit inside. A second pass builds one spreadsheet number format per
 * column. Numeric columns get a format that carries the unit, and every other column falls back to
 * the text format "@". Both the grid and the format array line up index for index with header.
 */
using System;

namespace TASK
{
	internal partial class ToExcel
	{
		/// <summary>
		/// Convenience overload that returns the same grid as the full overload and throws away
		/// both format arrays.
		/// </summary>
		public string[,] FusionToString(TrapData.FusionData[] fusion, string[] header)
		{
			return FusionToString(fusion, header, out _, out _);
		}

		/// <summary>
		/// The grid is fusion.Length rows by header.Length columns. excel_num_header[k] is the
		/// format for column k. excel_header hands back the caller's header array.
		/// </summary>
		public string[,] FusionToString(TrapData.FusionData[] fusion, string[] header, out string[] excel_num_header, out string[] excel_header)
		{
			string[,] dest = new string[fusion.Length, header.Length];
			// The setting is read once, so the cell text chosen in the first pass and the formats
			// chosen in the second pass always agree on the same mode.
			bool EXCELnum = Properties.Settings.Default.excel_num;
			// This assigns the same array reference, not a copy, so any later change to
			// excel_header also changes header.
			excel_header = header;
			excel_num_header = new string[header.Length];
			for (int i = 0; i < fusion.Length; i++)
			{
				for (int j = 0; j < header.Length; j++)
				{
					switch (header[j])
					{
						case "No.":
							// The stored number is zero-based and is shown one-based, e.g. a
							// stored 0 becomes "1".
							dest[i, j] = (fusion[i].number + 1U).ToString();
							break;
						case "作業日・時刻":
							{
								TrapData.FusionData.Datetime datetime = fusion[i].datetime;
								// Parts are joined without zero padding. A month of 3 and a minute
								// of 7 appear as "3" and "7", not "03" and "07".
								dest[i, j] = datetime.year + "/" + datetime.month + "/" + datetime.day + " " + datetime.hour + ":" + datetime.minute;
							}
							break;
						case "工事番号":
							dest[i, j] = fusion[i].constID;
							break;
						case "工区番号":
							dest[i, j] = fusion[i].constnumber;
							break;
						case "作業者ID":
							dest[i, j] = fusion[i].workerID;
							break;
						case "累積融着回数":
							if (EXCELnum)
							{
								dest[i, j] = fusion[i].fusion_count.ToString();
							}
							else
							{
								// The alignment {0,5} right-pads to width five, e.g. a count of 12
								// becomes "   12回".
								dest[i, j] = string.Format("{0,5}回", fusion[i].fusion_count);
							}
							break;
						case "BarCode種類":
							dest[i, j] = fusion[i].barcode_type;
							break;
						case "継手メーカー":
							dest[i, j] = fusion[i].manufacture;
							break;
						case "継手種類":
							dest[i, j] = fusion[i].connecter_type;
							break;
						case "口径":
							dest[i, j] = fusion[i].connecter_size;
							break;
						case "ロット番号":
							dest[i, j] = fusion[i].serial_code;
							break;
						case "SDR":
							dest[i, j] = fusion[i].sdr_code;
							break;
						case "継手材質":
							dest[i, j] = fusion[i].connecter_material;
							break;
						case "ショート検知量":
							// In numeric mode the last character is cut off, so only the number
							// remains. The unit comes from this column's format instead. A null
							// value skips the cut and is written through as null.
							if (EXCELnum && fusion[i].connecter_short_limit != null)
							{
								dest[i, j] = fusion[i].connecter_short_limit.Substring(0, fusion[i].connecter_short_limit.Length - 1);
							}
							else
							{
								dest[i, j] = fusion[i].connecter_short_limit;
							}
							break;
						case "制御":
							dest[i, j] = fusion[i].va_control;
							break;
						case "抵抗設定値":
							if (EXCELnum && fusion[i].connector_resist != null)
							{
								dest[i, j] = fusion[i].connector_resist.Substring(0, fusion[i].connector_resist.Length - 1);
							}
							else
							{
								dest[i, j] = fusion[i].connector_resist;
							}
							break;
						case "抵抗許容差":
							dest[i, j] = fusion[i].connector_resist_margin;
							break;
						case "抵抗変化率":
							dest[i, j] = fusion[i].connector_resist_ratio;
							break;
						case "標準融着時間":
							dest[i, j] = fusion[i].connector_current_time;
							break;
						case "時間補正係数":
							dest[i, j] = fusion[i].connector_current_coefficient;
							break;
						case "抵抗測定値":
							if (EXCELnum)
							{
								// The raw resistance is in hundredths of an ohm, e.g. 1234 becomes
								// 12.34. float.ToString uses the current culture's decimal
								// separator.
								dest[i, j] = (fusion[i].resist / 100f).ToString();
							}
							else
							{
								// For example, a raw 1234 is written as "12.34 Ω", with the number
								// padded to width five.
								dest[i, j] = string.Format("{0,5:0.00} Ω", fusion[i].resist / 100f);
							}
							break;
						case "環境温度":
							if (EXCELnum)
							{
								dest[i, j] = fusion[i].temperature.ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0,3} ℃", fusion[i].temperature);
							}
							break;
						case "最高出力電圧":
							if (EXCELnum)
							{
								// Voltage is stored in tenths of a volt, e.g. a raw 1005 becomes
								// 100.5.
								dest[i, j] = (fusion[i].max_output_volt / 10f).ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0,5:0.0} V", fusion[i].max_output_volt / 10f);
							}
							break;
						case "最低出力電圧":
							if (EXCELnum)
							{
								dest[i, j] = (fusion[i].min_output_volt / 10f).ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0,5:0.0} V", fusion[i].min_output_volt / 10f);
							}
							break;
						case "最高出力電流":
							if (EXCELnum)
							{
								// Current is stored in hundredths of an ampere, e.g. a raw 250
								// becomes 2.5 in numeric mode and "2.50 A" in text mode.
								dest[i, j] = (fusion[i].max_amp / 100f).ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0,4:0.00} A", fusion[i].max_amp / 100f);
							}
							break;
						case "最低出力電流":
							if (EXCELnum)
							{
								dest[i, j] = (fusion[i].min_amp / 100f).ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0,4:0.00} A", fusion[i].min_amp / 100f);
							}
							break;
						case "最高入力電圧":
							if (EXCELnum)
							{
								// Input voltage is taken as whole volts with no scaling, unlike
								// output voltage.
								dest[i, j] = fusion[i].max_input_volt.ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0,3} V", fusion[i].max_input_volt);
							}
							break;
						case "最低入力電圧":
							if (EXCELnum)
							{
								dest[i, j] = fusion[i].min_input_volt.ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0,3} V", fusion[i].min_input_volt);
							}
							break;
						case "実融着時間":
							if (EXCELnum)
							{
								dest[i, j] = fusion[i].fusion_time.ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0,4} 秒", fusion[i].fusion_time);
							}
							break;
						case "供給エネルギー":
							if (EXCELnum)
							{
								// Energy is stored in tenths of a kilojoule, e.g. a raw 1234
								// becomes 123.4.
								dest[i, j] = (fusion[i].supply_energy / 10f).ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0,6:0.0} KJ", fusion[i].supply_energy / 10f);
							}
							break;
						case "作業結果":
							dest[i, j] = fusion[i].error_info;
							break;
						case "製造番号":
							dest[i, j] = fusion[i].serial_number;
							break;
						case "S.W. Version":
							dest[i, j] = fusion[i].software_version;
							break;
						case "点検年月":
							dest[i, j] = fusion[i].maintenance_date;
							break;
						case "H.W. Version":
							dest[i, j] = fusion[i].hardware_version;
							break;
						case "TR40":
							dest[i, j] = fusion[i].tr40;
							break;
						case "TR26":
							dest[i, j] = fusion[i].tr26;
							break;
						case "メイン基板FET開始温度":
							if (EXCELnum)
							{
								dest[i, j] = fusion[i].debug.mainfet_temp_stat.ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0} ℃", fusion[i].debug.mainfet_temp_stat);
							}
							break;
						case "メイン基板FET終了温度":
							if (EXCELnum)
							{
								dest[i, j] = fusion[i].debug.mainfet_temp_end.ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0} ℃", fusion[i].debug.mainfet_temp_end);
							}
							break;
						case "サブ基板FET開始温度":
							if (EXCELnum)
							{
								dest[i, j] = fusion[i].debug.subfet_temp_stat.ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0} ℃", fusion[i].debug.subfet_temp_stat);
							}
							break;
						case "サブ基板FET終了温度":
							if (EXCELnum)
							{
								dest[i, j] = fusion[i].debug.subfet_temp_end.ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0} ℃", fusion[i].debug.subfet_temp_end);
							}
							break;
						case "抵抗短絡率":
							if (EXCELnum)
							{
								// The raw count is in tenths of a percent, e.g. 25 becomes 2.5.
								dest[i, j] = (fusion[i].debug.connecter_short_count / 10f).ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0} ％", fusion[i].debug.connecter_short_count / 10f);
							}
							break;
						case "継手抵抗上昇最大値":
							if (EXCELnum)
							{
								dest[i, j] = fusion[i].debug.connector_resist_max.ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0} Ω", fusion[i].debug.connector_resist_max);
							}
							break;
						case "AC電圧変動回数":
							if (EXCELnum)
							{
								dest[i, j] = fusion[i].debug.volt_move_count.ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0} 回", fusion[i].debug.volt_move_count);
							}
							break;
						case "再通電継手":
							// A true flag means a new fitting and false means a re-energised
							// fitting. No numeric form exists, so the column always gets the text
							// format.
							if (fusion[i].debug.connecter_virgin)
							{
								dest[i, j] = "新規継手";
							}
							else
							{
								dest[i, j] = "再通電継手";
							}
							break;
						case "継手情報入力方法":
							if (fusion[i].debug.use_barcode)
							{
								dest[i, j] = "バーコード入力";
							}
							else
							{
								dest[i, j] = "手入力";
							}
							break;
						case "連続通電回数":
							if (EXCELnum)
							{
								dest[i, j] = fusion[i].debug.continue_count.ToString();
							}
							else
							{
								dest[i, j] = string.Format("{0} 回", fusion[i].debug.continue_count);
							}
							break;
						case "出力電圧監視(1)":
							// These three monitor values are written as plain text in both modes.
							// Their column format is still the general format in the second pass.
							dest[i, j] = string.Format("{0}", fusion[i].debug.dc_volt_monitor1);
							break;
						case "出力電圧監視(2)":
							dest[i, j] = string.Format("{0}", fusion[i].debug.dc_volt_monitor2);
							break;
						case "出力電圧変動異常回数":
							dest[i, j] = string.Format("{0}", fusion[i].debug.abnormal_out_count);
							break;
						case "スクレープ確認":
							// A "○" is written only when dalvabex is true. Otherwise the cell is
							// left at its array default of null, not "". The same rule holds for
							// the next two checks.
							if (fusion[i].dalvabex)
							{
								dest[i, j] = "○";
							}
							break;
						case "清掃確認":
							if (fusion[i].dalvabex)
							{
								dest[i, j] = "○";
							}
							break;
						case "クランプ確認":
							if (fusion[i].dalvabex)
							{
								dest[i, j] = "○";
							}
							break;
						case "全バーコード表示":
							dest[i, j] = fusion[i].barcode;
							break;
						case "緯度":
							dest[i, j] = fusion[i].GPS_latitude;
							break;
						case "経度":
							dest[i, j] = fusion[i].GPS_longitude;
							break;
						// An unrecognised header gives an empty string, so that column is blank in
						// every row.
						default:
							dest[i, j] = "";
							break;
					}
				}
			}
			// This second pass chooses one format per column. A matched case that sets its format
			// uses continue to skip the fallback. A case that breaks, or a header with no match,
			// falls through to "@".
			for (int k = 0; k < header.Length; k++)
			{
				switch (header[k])
				{
					case "No.":
					case "累積融着回数":
					case "SDR":
					case "AC電圧変動回数":
					case "連続通電回数":
					case "出力電圧監視(1)":
					case "出力電圧監視(2)":
					case "出力電圧変動異常回数":
						// These count-like columns always get the general format, whatever the
						// setting.
						excel_num_header[k] = "G/標準";
						continue;
					case "ショート検知量":
					case "抵抗短絡率":
						if (EXCELnum)
						{
							// The quotes make % a literal suffix rather than a percent scale, so a
							// value of 2.5 displays as "2.5 %".
							excel_num_header[k] = "#0.0 \"%\"";
							continue;
						}
						// In text mode the cell already holds its unit as text, so break leads to
						// the "@" fallback.
						break;
					case "抵抗設定値":
					case "抵抗測定値":
					case "継手抵抗上昇最大値":
						if (EXCELnum)
						{
							// The unit Ω is carried by the format, which is why the numeric
							// branches of the first pass drop the unit.
							excel_num_header[k] = "#0.00 Ω";
							continue;
						}
						break;
					case "実融着時間":
						if (EXCELnum)
						{
							excel_num_header[k] = "#0 秒";
							continue;
						}
						break;
					case "環境温度":
					case "メイン基板FET開始温度":
					case "メイン基板FET終了温度":
					case "サブ基板FET開始温度":
					case "サブ基板FET終了温度":
						if (EXCELnum)
						{
							excel_num_header[k] = "#0 ℃";
							continue;
						}
						break;
					case "最高出力電圧":
					case "最低出力電圧":
						if (EXCELnum)
						{
							excel_num_header[k] = "#0.0 V";
							continue;
						}
						break;
					case "最高入力電圧":
					case "最低入力電圧":
						if (EXCELnum)
						{
							excel_num_header[k] = "#0 V";
							continue;
						}
						break;
					case "最高出力電流":
					case "最低出力電流":
						if (EXCELnum)
						{
							excel_num_header[k] = "#0.00 A";
							continue;
						}
						break;
					case "供給エネルギー":
						if (EXCELnum)
						{
							excel_num_header[k] = "###0.0 KJ";
							continue;
						}
						break;
					case "作業日・時刻":
						// The date format is applied in both modes, while the cell itself is the
						// slash-joined string built in the first pass.
						excel_num_header[k] = "yyyy/mm/dd hh:mm";
						continue;
				}
				// Reached after a break or when no case matches, marking the column as text so the
				// spreadsheet keeps the string as written.
				excel_num_header[k] = "@";
			}
			// The grid is returned, and the format arrays have already been set through the out
			// parameters.
			return dest;
		}
	}
}
