/*
 * Shows one row per fusion record of a TrapData in a list whose columns the user can choose,
 * filter, sort, print and export. The TrapData, the displayed record array and the sort flags are
 * static, so they are shared by every instance. The constructor that takes a TrapData must run
 * first, because Load reads them. Selecting a row drives a companion FusionChartDetailJWEF window,
 * which is created once, guarded by Option.fusiondetailopen, and then told which record to show.
 * Rows carry record numbers, not list positions, so filtered and sorted rows still map back to
 * records.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TASK
{
	public partial class FusionChartJWEF : Form
	{
		static TrapData trap;
		static TrapData.FusionData[] fusion;
		FusionChartDetailJWEF detail;
		static bool[] sort_flag;
		string[] visible;

		public FusionChartJWEF()
		{
			InitializeComponent();
		}

		public FusionChartJWEF(TrapData main)
		{
			trap = main;

			//トラップデータの融着データ保持のインスタンスを本クラス内で保有
			fusion = main.fu_data;

			InitializeComponent();

			// debugmode時、かつ対象機種がMEF以外なら検索条件の項目を上に追加
			if (Option.debugmode && Option.now_target != "MEF" )
			{
				// The form is taller in debug mode for non-MEF targets: 640 at ratio 1.25 gives
				// 800, against 607 otherwise.
				this.Height = (int)(640 * Option.dpiratio);
			}
			else
			{
				this.Height = (int)(486 * Option.dpiratio);
			}
		}

		private void FusionChart_Load(object sender, EventArgs e)
		{
			this.Text = "融着一覧：" + trap.ba_data.serial_number;

			this.textBox1.Text = String.Format("{0}", trap.fu_data.Length);
			this.label2.Text = String.Format("／{0,4}", trap.fu_data.Length);

			this.visible = new string[] { "No.", "作業日・時刻", "作業結果" };

			DisplayChart();

			//abstractのカラムの幅に合わせて幅を調整する
			int width = 0;
			for (int i = 0; i < listView1.Columns.Count; i++)
				width += listView1.Columns[i].Width;
			//左右の枠分を足す
			this.Width = width + 58;

			//HACK 可変にすると一発で表が表示されない
			listView1.TopItem.Selected = true;
		}

		private void FusionChart_MouseEnter(object sender, EventArgs e)
		{
			Activate();
		}

		private void FusionChart_FormClosed(object sender, FormClosedEventArgs e)
		{
			Option.fusionopen = false;

			// detail is set only by DisplayDetail, which the first row selection runs.
			detail.Close();
		}

		private void FusionChart_Shown(object sender, EventArgs e)
		{
			// Opacity is limited to the range 0 to 1, so the first pass already makes the form
			// fully opaque; the designer starts it at 0 to hide it until it is shown.
			for (int x = 0; x < 100; x++)
				Opacity += 1.0;
		}

		private void FusionChart_FormClosing(object sender, FormClosingEventArgs e)
		{
			for (int x = 0; x < 100; x++)
				Opacity -= 1.0;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			using (FusionOptionGAS FO = new FusionOptionGAS(trap.ba_data.serial_number))
			{
				if (FO.ShowDialog() == DialogResult.Cancel)
					return;

				visible = FO.visible;
			}

			//表示オプションの変更を反映
			DisplayChart();

			// The new column choice may change the column count, so the flags are rebuilt to
			// match.
			sort_flag = new bool[this.listView1.Columns.Count];

			// 検索条件変更によって再表示された時くらいはトップに戻してよい
			listView1.TopItem.Selected = true;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			using (FusionMask mask = new FusionMask(trap.fu_data))
			{
				//戻り値がCancelであれば戻る
				if (mask.ShowDialog() == DialogResult.Cancel)
					return;
				//融着データにマスクをかけたものを渡す
				fusion = mask.fu();
			}

			//マスクした融着データを表示
			DisplayChart();

			// A filter that matched nothing leaves an empty list.
			if (listView1.Items.Count > 0)
				listView1.TopItem.Selected = true;
		}

		private void button4_Click(object sender, EventArgs e)
		{
			// The first column holds the record number plus one, so subtracting one recovers the
			// record's index.
			if (listView1.SelectedItems.Count == 0)
				return;
			((TASK_MAIN)this.Owner).ExtraDetail(fusion, int.Parse(listView1.SelectedItems[0].SubItems[0].Text) - 1);
		}

		private void button6_Click(object sender, EventArgs e)
		{
			if (PrinterSettings.InstalledPrinters.Count == 0)
			{
				MessageBox.Show("プリンターがインストールされていません", "エラー");
				return;
			}

			// A saved page setup is reused; otherwise landscape is the default, and only an OK
			// stores the choice in the settings.
			if (Properties.Settings.Default.pagesetting != null)
				pageSetupDialog1.PageSettings = Properties.Settings.Default.pagesetting;
			else
			{
				pageSetupDialog1.PageSettings = new PageSettings();
				pageSetupDialog1.PageSettings.Landscape = true;
			}
			if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
			{
				Properties.Settings.Default.pagesetting = this.pageSetupDialog1.PageSettings;
				Properties.Settings.Default.Save();
			}
		}

		private void button7_Click(object sender, EventArgs e)
		{
			using (DattoCSVJWEF csv = new DattoCSVJWEF(trap, fusion))
			{
				csv.button_Source.Visible = false;
				csv.ShowDialog();
			}
		}

		private void button5_Click(object sender, EventArgs e)
		{
			printscreen();
		}

		private void button3_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Each click flips that column's flag, so repeated clicks alternate the flag passed to
			// the comparer.
			if (sort_flag[e.Column])
				sort_flag[e.Column] = false;
			else
				sort_flag[e.Column] = true;
			this.listView1.ListViewItemSorter = new ListViewItemComparer(e.Column, sort_flag[e.Column]);
		}

		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listView1.SelectedItems.Count == 0)
				return;
			//カレントの表示場所テキストボックスの位置
			textBox2.Text = listView1.SelectedItems[0].Text;

			// The detail window is built only on the first selection; later selections reuse it
			// through Detail.
			if (!Option.fusiondetailopen)
				DisplayDetail();

			//detailに送るインデックスは表示している番号ではなく、trap.fu_data一番目を０とした時の番号のため
			//-1をしている
			detail.Detail(int.Parse(listView1.SelectedItems[0].SubItems[0].Text) - 1);
			detail.Show();
			this.AddOwnedForm(detail);
		}

		private void textBox2_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				int p;
				// The number is a 1-based list position, not a record number: typing 3 selects the
				// third visible row, which also runs SelectedIndexChanged. Bad input leaves the
				// selection, and the box is reset to the selected row's text.
				if (int.TryParse(textBox2.Text, out p) == true)
					if (p <= listView1.Items.Count && p > 0)
						listView1.Items[p - 1].Selected = true;
				if (listView1.SelectedItems.Count > 0)
					textBox2.Text = listView1.SelectedItems[0].Text;
			}
		}


		private void textBox2_Enter(object sender, EventArgs e)
		{
			(sender as TextBox).SelectAll();
		}

		private void textBox2_Click(object sender, EventArgs e)
		{
			(sender as TextBox).SelectAll();
		}

		private void textBox2_Leave(object sender, EventArgs e)
		{
			if (listView1.SelectedItems.Count > 0)
				textBox2.Text = listView1.SelectedItems[0].Text;
		}

		//選択されている融着と同じ融着の融着日時を受け取りリストの中で一致するものを
		//アクティブにする
		public void DirectSelect(ulong dateall)
		{
			// Finds the first record with the given dateall that also has a visible row, then
			// selects it and scrolls it to the top.
			for (int i = 0; i < trap.fu_data.Length; i++)
			{
				if (dateall == trap.fu_data[i].dateall)
				{
					//融着日時が等しい融着がリストにあれば、それをアクティブにする
					for (int j = 0; j < this.listView1.Items.Count; j++)
					{
						if (int.Parse(listView1.Items[j].SubItems[0].Text) - 1 == i)
						{
							listView1.Items[j].Selected = true;
							listView1.TopItem = listView1.Items[j];
							return;
						}
					}
				}
			}
			//見つからなければメッセージボックスを表示
			MessageBox.Show("融着データの中に該当するものがありません。\r\n先頭データを表示します。");
		}

		//表示オプションで選択された項目をlistviewの中に
		private void DisplayChart()
		{
			listView1.BeginUpdate();

			//保持しているカラムを削除（これがないとオプションで表示した黄中に表示       され
			//る
			this.listView1.Clear();

			//表示用カラムヘッダーリストの初期化
			//カラムヘッダーの列挙の場合、AddRange()を最後に１回行うだけのほうがインスタンスの生成やプロパティ設定の時間を減らせる
			ColumnHeader colHeader;

			//lvすのカラム名リスト
			List<ColumnHeader> colHeaderList = new List<ColumnHeader>();
			//lvすのリスト情報
			ListViewItem lvitem;

			// Column labels not handled in the switch below add no subitem, so later columns would
			// shift under the wrong headers.
			foreach (string fo in this.visible)
			{
				//カラムヘッダーを１つづつ表示事項リストから受け取り設定していく
				colHeader = new ColumnHeader();
				colHeader.Text = fo;

				//表示するカラムヘッダーのリストに加える
				colHeaderList.Add(colHeader);
			}
			//カラムのリストをカラムヘッダーに追加
			this.listView1.Columns.AddRange(colHeaderList.ToArray());


			for (int i = 0; i < fusion.Length; i++)
			{
				lvitem = new ListViewItem();
				// Needed so that the red text on failed results applies to that cell alone.
				lvitem.UseItemStyleForSubItems = false;
				foreach (string str in this.visible)
				{
					switch (str)
					{
						case "No.":
							// "No." fills the item's own Text, which is always column 0, so it
							// must stay first in visible for headers and cells to line up.
							lvitem.Text = String.Format("{0,4}", fusion[i].number + 1);
							break;

						case "作業日・時刻":
							TrapData.FusionData.Datetime t = fusion[i].datetime;
							lvitem.SubItems.Add(t.year + "/" + t.month + "/" + t.day + " " + t.hour + ":" + t.minute);
							break;
						case "累積融着回数":
							lvitem.SubItems.Add(String.Format("{0,5}回", fusion[i].fusion_count));
							break;
						case "BarCode種類":
							lvitem.SubItems.Add(fusion[i].barcode_type);
							break;
						case "継手メーカー":
							lvitem.SubItems.Add(fusion[i].manufacture);
							break;
						case "継手種類":
							lvitem.SubItems.Add(fusion[i].connecter_type);
							break;
						case "口径":
							lvitem.SubItems.Add(fusion[i].connecter_size);
							break;
						case "ロット番号":
							lvitem.SubItems.Add(fusion[i].serial_code);
							break;
						case "SDR":
							lvitem.SubItems.Add(fusion[i].sdr_code);
							break;
						case "継手材質":
							lvitem.SubItems.Add(fusion[i].connecter_material);
							break;
						case "ショート検知量":
							lvitem.SubItems.Add(fusion[i].connecter_short_limit);
							break;
						case "制御":
							lvitem.SubItems.Add(fusion[i].va_control);
							break;
						case "抵抗設定値":
							lvitem.SubItems.Add(fusion[i].connector_resist);
							break;
						case "抵抗許容差":
							lvitem.SubItems.Add(fusion[i].connector_resist_margin);
							break;
						case "抵抗変化率":
							lvitem.SubItems.Add(fusion[i].connector_resist_ratio);
							break;
						case "標準融着時間":
							lvitem.SubItems.Add(fusion[i].connector_current_time);
							break;
						case "時間補正係数":
							lvitem.SubItems.Add(fusion[i].connector_current_coefficient);
							break;
						case "抵抗測定値":
							// Raw values are fixed-point: resist 1234 shows as "12.34 Ω", voltage
							// 1005 as "100.5 V", energy 125 as "12.5 KJ".
							lvitem.SubItems.Add(String.Format("{0,5:0.00} Ω", fusion[i].resist / 100f));
							break;
						case "環境温度":
							lvitem.SubItems.Add(String.Format("{0,3} ℃", fusion[i].temperature));
							break;
						case "最高出力電圧":
							lvitem.SubItems.Add(String.Format("{0,5:0.0} V", fusion[i].max_output_volt / 10f));
							break;
						case "最低出力電圧":
							lvitem.SubItems.Add(String.Format("{0,5:0.0} V", fusion[i].min_output_volt / 10f));
							break;
						case "最高出力電流":
							lvitem.SubItems.Add(String.Format("{0,4:0.00} A", fusion[i].max_amp / 100f));
							break;
						case "最低出力電流":
							lvitem.SubItems.Add(String.Format("{0,4:0.00} A", fusion[i].min_amp / 100f));
							break;
						case "最高入力電圧":
							lvitem.SubItems.Add(String.Format("{0,3} V", fusion[i].max_input_volt));
							break;
						case "最低入力電圧":
							lvitem.SubItems.Add(String.Format("{0,3} V", fusion[i].min_input_volt));
							break;
						case "実融着時間":
							lvitem.SubItems.Add(String.Format("{0,4} 秒", fusion[i].fusion_time));
							break;
						case "供給エネルギー":
							lvitem.SubItems.Add(String.Format("{0,6:0.0} KJ", fusion[i].supply_energy / 10f));
							break;
						case "作業結果":
							if (fusion[i].error_info != "正常終了")
								lvitem.SubItems.Add(fusion[i].error_info, Color.Empty, Color.Red, null);
							else
								lvitem.SubItems.Add(fusion[i].error_info);
							break;
						case "製造番号":
							lvitem.SubItems.Add(fusion[i].serial_number);
							break;
						case "S.W. Version":
							lvitem.SubItems.Add(fusion[i].software_version);
							break;
						case "点検年月":
							lvitem.SubItems.Add(fusion[i].maintenance_date);
							break;
						case "H.W. Version":
							lvitem.SubItems.Add(fusion[i].hardware_version);
							break;
						case "TR40":
							lvitem.SubItems.Add(fusion[i].tr40);
							break;
						case "TR26":
							lvitem.SubItems.Add(fusion[i].tr26);
							break;
					}
				}

				listView1.Items.Add(lvitem);
			}

			this.listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

			listView1.EndUpdate();
		}

		private void DisplayDetail()
		{
			sort_flag = new bool[this.listView1.Columns.Count];

			// With a 1920-wide screen and the form at X 1200 and 300 wide, 1200 + 300 + 560
			// exceeds 1920, so the detail goes to X 1360; a form at X 100 puts it at X 386 on
			// Windows 10 or later, else 400.
			detail = new FusionChartDetailJWEF(fusion, int.Parse(listView1.SelectedItems[0].SubItems[0].Text) - 1);
			//画面右端から一定距離まで達していなければ右端に表示。
			//Windows10だと右とのスキマがでるので、それをもつのをやめる
			if (Screen.PrimaryScreen.Bounds.Width < this.Location.X + this.Width + 560)
				detail.Location = new Point(Screen.PrimaryScreen.Bounds.Width - 560, this.Location.Y);
			else
				if (Environment.OSVersion.Version.Major >= 10)
				detail.Location = new Point(this.Location.X + this.Width - 14, this.Location.Y);
			else
				detail.Location = new Point(this.Location.X + this.Width, this.Location.Y);

			// Set before the next selection so SelectedIndexChanged skips building a second
			// window.
			Option.fusiondetailopen = true;
			this.AddOwnedForm(detail);
			//dから親にメッセージを送れるようにする
			detail.TopLevel = true;
		}

		private float printratio;
		Bitmap image;

		//自動的に呼びだされる印刷処理 プリンターの指定等を行うもので、変更がなければ基本的にここから呼び出されることはない
		private void printDocument1_PrintPage(Object sender, PrintPageEventArgs e)
		{
			// The scale is the smaller of the two fit ratios, each 1 when that side fits: an
			// 800x600 image in 700x1000 margins gets 0.875 and prints at 700x525.
			float heightratio = 1, widthratio = 1;
			//指定したページサイズより印刷イメージの方が縦に大きいなら、その差分を縮小率に設定
			if (image.Height > e.MarginBounds.Height)
				heightratio = (float)e.MarginBounds.Height / image.Height;
			//指定したページサイズより印刷イメージの方が横に大きいなら、その差分を縮小率に設定
			if (image.Width > e.MarginBounds.Width)
				widthratio = (float)e.MarginBounds.Width / image.Width;
			//縦、横用に算出した縮小率を比較し、よりイメージを縮小させる方を選択
			if (heightratio >= widthratio)
				printratio = widthratio;
			else
				printratio = heightratio;

			//印刷したときとしていないときの比率を、変換前と変換後のイメージを開放し、メモリリークを防ぐために一時的にbitmapインスタンスをここで使用
			Bitmap printimage = new Bitmap((int)(image.Width * printratio), (int)(image.Height * printratio));
			
			//使用したグラフィックスをすぐにリソース開放するためにusing
			using (Graphics g = Graphics.FromImage(printimage))
				g.DrawImage(image, 0, 0, image.Width * printratio, image.Height * printratio);
			e.Graphics.DrawImage(printimage, e.MarginBounds.X, e.MarginBounds.Y);

			//変換前変換後のイメージの解放
			printimage.Dispose();
			// image is released after this page, so each print job covers one page only.
			image.Dispose();

		}

		private void printscreen()
		{
			// The form is captured to a bitmap, which the print handler releases; on cancel it is
			// released here instead.
			image = new Bitmap(this.Width, this.Height);

			this.DrawToBitmap(image, new Rectangle(0, 0, this.Width, this.Height));

			if (Properties.Settings.Default.pagesetting == null)
			{
				printDocument1.DefaultPageSettings = new PageSettings();
				printDocument1.DefaultPageSettings.Landscape = true;
			}
			else
				printDocument1.DefaultPageSettings = Properties.Settings.Default.pagesetting;

			printDialog1.Document = printDocument1;
			if (printDialog1.ShowDialog() == DialogResult.OK)
				printDocument1.Print();
			else
				image.Dispose();
		}
	}
}
