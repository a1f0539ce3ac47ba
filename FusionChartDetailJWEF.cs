/*
 * Shows every field of one fusion record as item and value rows in a ListView, looking the record
 * up by its number in whatever array it was given. One form serves both as the detail pane beside
 * the list and as a separate window, and slot tells them apart. The FormClosed handler uses slot
 * to clear either Option.fusiondetailopen or the owner's extraopen entry. Detail can be called
 * again on an open form to show another record.
 */
using System;
using System.Windows.Forms;

namespace TASK
{
	/// <summary>
	/// 融着記録1件の全項目を表示する。一覧の横に出す詳細と、TASK_MAINが開く別窓（最大5枚）の両方に使う。
	/// </summary>
	public partial class FusionChartDetailJWEF : Form
	{
		/// <summary>
		/// Set by the second constructor or by ExtraDetail; after the parameterless constructor it
		/// stays null, so ExtraDetail must run before Detail is called.
		/// </summary>
		TrapData.FusionData[] fusion;
		// 別窓の番号。-1は一覧の横の詳細
		int slot = -1;

		public FusionChartDetailJWEF()
		{
			InitializeComponent();
		}

		public FusionChartDetailJWEF(TrapData.FusionData[] fusion, int index)
		{
			InitializeComponent();

			this.fusion = fusion;
			Detail(index);
		}

		/// <summary>
		/// indexは表示位置ではなく記録の番号（trap.fu_dataの先頭を0とした番号）なので、絞り込んだ配列でも番号で探す
		/// </summary>
		public void Detail(int index)
		{
			// index must match some record's number, because Array.Find returns the type's default
			// when nothing matches.
			TrapData.FusionData f = Array.Find(fusion, x => x.number == index);
			TrapData.FusionData.Datetime t = f.datetime;

			// number counts from 0, so the title and the No. row add 1, and record 0 shows as
			// No.1.
			Text = "融着詳細：No." + (index + 1);

			// Raw counts are scaled by float division: resist 150 shows as 1.50 Ω, max_output_volt
			// 205 as 20.5 V, max_amp 123 as 1.23 A, and supply_energy 45 as 4.5 KJ.
			string[,] rows =
			{
				{ "No.", (f.number + 1).ToString() },
				{ "作業日・時刻", t.year + "/" + t.month + "/" + t.day + " " + t.hour + ":" + t.minute },
				{ "工事番号", f.constID },
				{ "工区番号", f.constnumber },
				{ "作業者ID", f.workerID },
				{ "累積融着回数", f.fusion_count + " 回" },
				{ "BarCode種類", f.barcode_type },
				{ "全バーコード", f.barcode },
				{ "継手メーカー", f.manufacture },
				{ "継手種類", f.connecter_type },
				{ "口径", f.connecter_size },
				{ "ロット番号", f.serial_code },
				{ "SDR", f.sdr_code },
				{ "継手材質", f.connecter_material },
				{ "ショート検知量", f.connecter_short_limit },
				{ "制御", f.va_control },
				{ "抵抗設定値", f.connector_resist },
				{ "抵抗許容差", f.connector_resist_margin },
				{ "抵抗変化率", f.connector_resist_ratio },
				{ "標準融着時間", f.connector_current_time },
				{ "時間補正係数", f.connector_current_coefficient },
				{ "抵抗測定値", string.Format("{0:0.00} Ω", f.resist / 100f) },
				{ "環境温度", f.temperature + " ℃" },
				{ "最高出力電圧", string.Format("{0:0.0} V", f.max_output_volt / 10f) },
				{ "最低出力電圧", string.Format("{0:0.0} V", f.min_output_volt / 10f) },
				{ "最高出力電流", string.Format("{0:0.00} A", f.max_amp / 100f) },
				{ "最低出力電流", string.Format("{0:0.00} A", f.min_amp / 100f) },
				{ "最高入力電圧", f.max_input_volt + " V" },
				{ "最低入力電圧", f.min_input_volt + " V" },
				{ "実融着時間", f.fusion_time + " 秒" },
				{ "供給エネルギー", string.Format("{0:0.0} KJ", f.supply_energy / 10f) },
				{ "作業結果", f.error_info },
				{ "製造番号", f.serial_number },
				{ "S.W. Version", f.software_version },
				{ "点検年月", f.maintenance_date },
				{ "H.W. Version", f.hardware_version },
				{ "TR26", f.tr26 },
				{ "TR40", f.tr40 },
				{ "緯度", f.GPS_latitude },
				{ "経度", f.GPS_longitude }
			};

			// BeginUpdate and EndUpdate hold back redrawing while the list is cleared and
			// refilled.
			listView1.BeginUpdate();
			listView1.Items.Clear();
			for (int i = 0; i < rows.GetLength(0); i++)
			{
				// A null field is shown as an empty cell.
				listView1.Items.Add(new ListViewItem(new string[] { rows[i, 0], rows[i, 1] ?? "" }));
			}
			listView1.EndUpdate();
		}

		/// <summary>
		/// 別窓として1件を表示する。slotは閉じたときに空けるTASK_MAIN.extraopenの番号
		/// </summary>
		public void ExtraDetail(TrapData.FusionData[] fusion, int index, int slot)
		{
			this.fusion = fusion;
			// A slot of 0 or more marks a separate window; a negative slot makes closing act like
			// the side pane.
			this.slot = slot;
			Detail(index);
		}

		/// <summary>
		/// The cast to TASK_MAIN runs only when slot is 0 or more, so Owner must be the TASK_MAIN
		/// form for separate windows.
		/// </summary>
		private void FusionChartDetail_FormClosed(object sender, FormClosedEventArgs e)
		{
			// 一覧の横の詳細は、次に行を選んだときに一覧が開き直す
			if (slot < 0)
				Option.fusiondetailopen = false;
			else
				((TASK_MAIN)Owner).extraopen[slot] = false;
		}
	}
}
