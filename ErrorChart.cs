/*
 * Shows error records in a list, one row per record with its date fields and a red-highlighted
 * message, and lets the user filter them, print a snapshot of the window and open the matching
 * fusion record. The constructor fills the list from a TrapData kept in a static field, and the
 * filter button always rebuilds the rows from that full array. Printing shares the image field:
 * Printscreen captures the window, then PrintDocument1_PrintPage scales, draws and disposes it.
 * Opening a record packs the selected row's date into dateall and passes it to the owning
 * TASK_MAIN.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace TASK
{
	public partial class ErrorChart : Form
	{
		/// <summary>
		/// Window capture made by Printscreen; it is disposed either after the page is printed or
		/// when the print dialog is cancelled.
		/// </summary>
		private Bitmap image=null;
		private float printratio;

		/// <summary>
		/// Static, so every open ErrorChart reads the data given to the most recently constructed
		/// one.
		/// </summary>
		static private TrapData trap;
		private ulong dateall;

		/// <summary>
		/// Builds only the designer layout; trap is not set here.
		/// </summary>
		public ErrorChart()
		{
			// 
			// windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();	
		}


		public ErrorChart(TrapData main)
		{
			trap = main;

			InitializeComponent();	

			this.Text = "エラーデータ："+trap.ba_data.serial_number;

			textBox1.Text = trap.er_data.Length.ToString();

			listView_Error.BeginUpdate();
			listView_Error.Items.Clear();

			Functions cal;

			for(int count=0; count<trap.er_data.Length; count++)
			{
				// "{0,3}" right-aligns the position in three characters, e.g. 7 becomes "  7".
				// Turning off UseItemStyleForSubItems lets each sub-item keep its own colors.
				ListViewItem lvi = new ListViewItem(string.Format("{0,3}", count+1)){UseItemStyleForSubItems=false};
				lvi.SubItems.Add(trap.er_data[count].datetime.year);
				lvi.SubItems.Add(trap.er_data[count].datetime.month);
				lvi.SubItems.Add(trap.er_data[count].datetime.day);
				lvi.SubItems.Add(trap.er_data[count].datetime.hour);
				lvi.SubItems.Add(trap.er_data[count].datetime.minute);
				lvi.SubItems.Add(trap.er_data[count].error_info, Color.Black, Color.Red, null);
				// The errorindex column is zero width in the designer, so this value is stored but
				// not seen.
				lvi.SubItems.Add(string.Format("{0}", trap.er_data[count].number, Color.White, Color.White, null));

				listView_Error.Items.Add(lvi);
			}


			cal = new Functions();
			for(int i=0;i<listView_Error.Columns.Count;i++)
			{
				// Each column's width is replaced by what CalDPI returns for it.
				listView_Error.Columns[i].Width = cal.CalDPI(listView_Error.Columns[i].Width);
			}

			// Preselecting the first row gives the fusion-record button a row to act on.
			if (listView_Error.Items.Count > 0) listView_Error.TopItem.Selected = true;//１行目を選択

			listView_Error.EndUpdate();
		}

		public ulong Dateall
		{
			get{return dateall;}
			set{dateall = value;}
		}


		//絞りこみ機能
		private void Button_Mask_Click(object sender, System.EventArgs e)
		{
			TrapData.ErrorData[] er_mask;

			er_mask = trap.er_data;

			// The dialog starts from the full record array, so filters do not build on each other.
			// Er() is read whatever way the dialog was closed.
			using(ErrorMask input = new ErrorMask(er_mask))
			{
				input.ShowDialog();
				er_mask = input.Er();
			}

			listView_Error.BeginUpdate();

			listView_Error.Items.Clear();

			for(int count=0; count<er_mask.Length; count++)
			{
				// Here No. is the record's number plus one, padded to five characters, not its
				// position in the filtered list.
				ListViewItem lvi = new ListViewItem(string.Format("{0,5}",er_mask[count].number+1)){UseItemStyleForSubItems=false};
				lvi.SubItems.Add(er_mask[count].datetime.year);
				lvi.SubItems.Add(er_mask[count].datetime.month);
				lvi.SubItems.Add(er_mask[count].datetime.day);
				lvi.SubItems.Add(er_mask[count].datetime.hour);
				lvi.SubItems.Add(er_mask[count].datetime.minute);
				lvi.SubItems.Add(er_mask[count].error_info, Color.Empty, Color.Red, null);
				lvi.SubItems.Add(string.Format("{0}", er_mask[count].number, Color.White, Color.White, null));

				listView_Error.Items.Add(lvi);
			}

			listView_Error.EndUpdate();
		}

		private void Button_Print_Click(object sender, System.EventArgs e)
		{//印刷！

			Printscreen();
		}

		private void Button_PrintPage_Click(object sender, System.EventArgs e)
		{//ページ設定

			if(PrinterSettings.InstalledPrinters.Count == 0)
			{
				MessageBox.Show("プリンターがインストールされていません","エラー");
				return;
			}

			// Settings saved by an earlier OK are reused; without them the dialog opens in
			// landscape.
			if(Properties.Settings.Default.pagesetting!=null)
			{
				pageSetupDialog1.PageSettings = Properties.Settings.Default.pagesetting;
			}
			else
			{
				pageSetupDialog1.PageSettings = new PageSettings();
				pageSetupDialog1.PageSettings.Landscape = true;//初期状態は横にする
			}

			if(pageSetupDialog1.ShowDialog()==DialogResult.OK)
			{
				Properties.Settings.Default.pagesetting = pageSetupDialog1.PageSettings;
				Properties.Settings.Default.Save();
			}
		}


		private void Button_Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void Button_Data_Click(object sender, System.EventArgs e)
		{
			DirectFusionChart();
		}

		private void ErrorChart_MouseEnter(object sender, System.EventArgs e)
		{
			Activate();
		}

		private void ListView_Error_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DirectFusionChart();
		}

		private void ErrorChart_FormClosed(object sender, FormClosedEventArgs e)
		{
			Option.erroropen=false;
		}

		private void PrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			float ratioxl=1, ratioyl=1;

			//イメージの倍率を決定
			if(image.Height>e.MarginBounds.Height)
			{
				ratioyl=(float)e.MarginBounds.Height/image.Height;
			}

			if(image.Width>e.MarginBounds.Width)
			{
				ratioxl=(float)e.MarginBounds.Width/image.Width;
			}

			// The smaller ratio keeps the aspect ratio, and each ratio stays at 1 unless the image
			// is larger than the margins, so the capture is shrunk but never enlarged. E.g. a
			// 400×362 image with a 300-high margin gives 300/362 ≈ 0.83, printed about 331×300.
			if(ratioxl>ratioyl)
			{
				printratio=ratioyl;
			}
			else
			{
				printratio=ratioxl;
			}

			Bitmap printimage = new Bitmap((int)(image.Width*printratio),(int)(image.Height*printratio));
			using (Graphics g = Graphics.FromImage(printimage))
				g.DrawImage(image, 0, 0, image.Width*printratio,image.Height*printratio);		

			e.Graphics.DrawImage(printimage, e.MarginBounds.X,e.MarginBounds.Y);

			printimage.Dispose();
			// The capture is used for one page only; Printscreen makes a new one for each print.
			image.Dispose();
		}

		private void ErrorChart_Shown(object sender, EventArgs e)
		{
			// The designer sets Opacity to 0; Form limits Opacity to the range 0 to 1, so the form
			// ends fully opaque.
			for(int loop=0; loop<100; loop++)
				Opacity+=1;		
		}

		private void ErrorChart_FormClosing(object sender, FormClosingEventArgs e)
		{
			for(int loop=0; loop<100; loop++)
				Opacity-=1;		
		}

		#region Function

		
		/// <summary>
		/// Needs Owner to be a TASK_MAIN; the parsed date is kept in dateall, which the Dateall
		/// property exposes.
		/// </summary>
		private void DirectFusionChart()
		{
			ListViewItem lvi;

			// A filter that matched nothing leaves no row to look up.
			if(listView_Error.Items.Count==0) return;

			// With nothing selected, the top visible row is used.
			if(listView_Error.SelectedItems.Count==0) listView_Error.TopItem.Selected=true;

			// The previous step guarantees a selection, and MultiSelect is off, so this is the
			// only selected row.
			lvi = listView_Error.SelectedItems[0];

			// An unused slot has no date, so there is no fusion record to show for it.
			if(lvi.SubItems[1].Text=="") return;

			// Packs the selected row's year, month, day, hour and minute into one number, e.g.
			// 2008/12/29 22:59 becomes 200812292259.
			dateall=ulong.Parse(lvi.SubItems[1].Text)*100000000+
				ulong.Parse(lvi.SubItems[2].Text)*1000000+
				ulong.Parse(lvi.SubItems[3].Text)*10000+
				ulong.Parse(lvi.SubItems[4].Text)*100+
				ulong.Parse(lvi.SubItems[5].Text);

			((TASK_MAIN)Owner).Directfusionchart(dateall);
		}
		
		private void Printscreen()
		{
			//PRINT

			image = new Bitmap(Width,Height);

			// Width and Height include the window frame, so the whole window is captured.
			DrawToBitmap(image, new Rectangle(0,0,Width,Height));

			if(Properties.Settings.Default.pagesetting!=null)
			{
				printDocument1.DefaultPageSettings = Properties.Settings.Default.pagesetting;
			}
			else
			{
				printDocument1.DefaultPageSettings = new PageSettings();
				printDocument1.DefaultPageSettings.Landscape = true;//初期状態は横にする
			}
				
			printDialog1.Document = printDocument1;

			if(printDialog1.ShowDialog()==DialogResult.OK)
			{		
				printDocument1.Print();
			}
			else
			{
				image.Dispose();
			}
		}

		#endregion
	}
}
