namespace TASK
{
    partial class ErrorChart
    {
        /// <summary>
        /// 必要なデザイナ変数。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "  1", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "2008"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "12"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "29"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "22"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "59"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "内部電源が異常です（センサー）", System.Drawing.SystemColors.WindowText, System.Drawing.Color.Red, new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)))),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "0", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.Window, new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))))}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorChart));
            this.listView_Error = new System.Windows.Forms.ListView();
            this.no = new System.Windows.Forms.ColumnHeader();
            this.year = new System.Windows.Forms.ColumnHeader();
            this.month = new System.Windows.Forms.ColumnHeader();
            this.day = new System.Windows.Forms.ColumnHeader();
            this.hour = new System.Windows.Forms.ColumnHeader();
            this.minute = new System.Windows.Forms.ColumnHeader();
            this.info = new System.Windows.Forms.ColumnHeader();
            this.errorindex = new System.Windows.Forms.ColumnHeader();
            this.button_Mask = new System.Windows.Forms.Button();
            this.button_Print = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_Data = new System.Windows.Forms.Button();
            this.button_PrintPage = new System.Windows.Forms.Button();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // listView_Error
            // 
            this.listView_Error.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.listView_Error.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.no,
            this.year,
            this.month,
            this.day,
            this.hour,
            this.minute,
            this.info,
            this.errorindex});
            this.listView_Error.FullRowSelect = true;
            this.listView_Error.GridLines = true;
            this.listView_Error.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_Error.HideSelection = false;
            listViewItem4.Checked = true;
            listViewItem4.StateImageIndex = 1;
            listViewItem4.ToolTipText = "ダブルクリックするとエラー内容に合致する融着記録を表示します（存在する場合）";
            listViewItem4.UseItemStyleForSubItems = false;
            this.listView_Error.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem4});
            this.listView_Error.Location = new System.Drawing.Point(12, 35);
            this.listView_Error.MultiSelect = false;
            this.listView_Error.Name = "listView_Error";
            this.listView_Error.Size = new System.Drawing.Size(362, 244);
            this.listView_Error.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listView_Error, "ダブルクリックすると対応する融着記録を開きます（存在する場合）");
            this.listView_Error.UseCompatibleStateImageBehavior = false;
            this.listView_Error.View = System.Windows.Forms.View.Details;
            this.listView_Error.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListView_Error_MouseDoubleClick);
            // 
            // no
            // 
            this.no.Text = "No.";
            this.no.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.no.Width = 31;
            // 
            // year
            // 
            this.year.Text = "西暦";
            this.year.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.year.Width = 39;
            // 
            // month
            // 
            this.month.Text = "月";
            this.month.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.month.Width = 25;
            // 
            // day
            // 
            this.day.Text = "日";
            this.day.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.day.Width = 25;
            // 
            // hour
            // 
            this.hour.Text = "時";
            this.hour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.hour.Width = 25;
            // 
            // minute
            // 
            this.minute.Text = "分";
            this.minute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.minute.Width = 25;
            // 
            // info
            // 
            this.info.Text = "異常内容";
            this.info.Width = 165;
            // 
            // errorindex
            // 
            this.errorindex.Text = "";
            this.errorindex.Width = 0;
            // 
            // button_Mask
            // 
            this.button_Mask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Mask.Location = new System.Drawing.Point(14, 292);
            this.button_Mask.Name = "button_Mask";
            this.button_Mask.Size = new System.Drawing.Size(75, 23);
            this.button_Mask.TabIndex = 1;
            this.button_Mask.Text = "絞りこみ";
            this.toolTip1.SetToolTip(this.button_Mask, "日時・異常内容などでデータを絞り込みます");
            this.button_Mask.UseVisualStyleBackColor = true;
            this.button_Mask.Click += new System.EventHandler(this.Button_Mask_Click);
            // 
            // button_Print
            // 
            this.button_Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Print.Location = new System.Drawing.Point(95, 292);
            this.button_Print.Name = "button_Print";
            this.button_Print.Size = new System.Drawing.Size(75, 23);
            this.button_Print.TabIndex = 2;
            this.button_Print.Text = "画面印刷";
            this.toolTip1.SetToolTip(this.button_Print, "この画面を印刷します");
            this.button_Print.UseVisualStyleBackColor = true;
            this.button_Print.Click += new System.EventHandler(this.Button_Print_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.Location = new System.Drawing.Point(59, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(30, 19);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "1";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.textBox1, "エラーデータの総数です");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "データ数：";
            this.toolTip1.SetToolTip(this.label1, "エラーデータの総数です");
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.Location = new System.Drawing.Point(299, 320);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.TabIndex = 5;
            this.button_Close.Text = "閉じる";
            this.toolTip1.SetToolTip(this.button_Close, "このフォームを閉じます");
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.Button_Close_Click);
            // 
            // button_Data
            // 
            this.button_Data.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Data.Location = new System.Drawing.Point(299, 291);
            this.button_Data.Name = "button_Data";
            this.button_Data.Size = new System.Drawing.Size(75, 23);
            this.button_Data.TabIndex = 4;
            this.button_Data.Text = "融着データ";
            this.toolTip1.SetToolTip(this.button_Data, "現在選択されているデータの融着記録を表示します");
            this.button_Data.UseVisualStyleBackColor = true;
            this.button_Data.Click += new System.EventHandler(this.Button_Data_Click);
            // 
            // button_PrintPage
            // 
            this.button_PrintPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_PrintPage.Location = new System.Drawing.Point(95, 322);
            this.button_PrintPage.Name = "button_PrintPage";
            this.button_PrintPage.Size = new System.Drawing.Size(75, 23);
            this.button_PrintPage.TabIndex = 3;
            this.button_PrintPage.Text = "ページ設定";
            this.toolTip1.SetToolTip(this.button_PrintPage, "画面印刷の際のページ設定をします");
            this.button_PrintPage.UseVisualStyleBackColor = true;
            this.button_PrintPage.Click += new System.EventHandler(this.Button_PrintPage_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // ErrorChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(384, 362);
            this.Controls.Add(this.button_Data);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_PrintPage);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_Print);
            this.Controls.Add(this.button_Mask);
            this.Controls.Add(this.listView_Error);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 3000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "ErrorChart";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.Text = "エラーデータ：(serial_number)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ErrorChart_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ErrorChart_FormClosed);
            this.Shown += new System.EventHandler(this.ErrorChart_Shown);
            this.MouseEnter += new System.EventHandler(this.ErrorChart_MouseEnter);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listView_Error;
        private System.Windows.Forms.ColumnHeader no;
        private System.Windows.Forms.ColumnHeader year;
        private System.Windows.Forms.ColumnHeader month;
        private System.Windows.Forms.ColumnHeader day;
        private System.Windows.Forms.ColumnHeader hour;
        private System.Windows.Forms.ColumnHeader minute;
        private System.Windows.Forms.ColumnHeader info;
        private System.Windows.Forms.Button button_Mask;
        private System.Windows.Forms.Button button_Print;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button_Data;
        private System.Windows.Forms.ColumnHeader errorindex;
        private System.Windows.Forms.Button button_PrintPage;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
