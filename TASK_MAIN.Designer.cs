namespace TASK
{
    partial class TASK_MAIN
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TASK_MAIN));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.シリアルポート選択 = new System.Windows.Forms.ToolStripButton();
            this.ファイル読み込み = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.エラー記録 = new System.Windows.Forms.ToolStripButton();
            this.融着記録 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.オプションボタン = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "dat";
            this.openFileDialog1.Filter = "datファイル(*.dat)|*.dat";
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.シリアルポート選択,
            this.ファイル読み込み,
            this.toolStripSeparator1,
            this.エラー記録,
            this.融着記録,
            this.toolStripButton2,
            this.toolStripSeparator2,
            this.オプションボタン,
            this.toolStripButton6});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(464, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // シリアルポート選択
            // 
            this.シリアルポート選択.AccessibleDescription = "コントローラとの通信に使うポートを選択します";
            this.シリアルポート選択.AccessibleName = "シリアルポート選択";
            this.シリアルポート選択.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.シリアルポート選択.Image = ((System.Drawing.Image)(resources.GetObject("シリアルポート選択.Image")));
            this.シリアルポート選択.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.シリアルポート選択.Name = "シリアルポート選択";
            this.シリアルポート選択.Size = new System.Drawing.Size(23, 22);
            this.シリアルポート選択.Text = "toolStripButton1";
            this.シリアルポート選択.ToolTipText = "コントローラから、融着履歴を取得します";
            this.シリアルポート選択.Click += new System.EventHandler(this.シリアルポート選択_Click);
            // 
            // ファイル読み込み
            // 
            this.ファイル読み込み.AccessibleDescription = "以前の融着データを読み込みます";
            this.ファイル読み込み.AccessibleName = "ファイル読み込み";
            this.ファイル読み込み.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ファイル読み込み.Image = ((System.Drawing.Image)(resources.GetObject("ファイル読み込み.Image")));
            this.ファイル読み込み.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ファイル読み込み.Name = "ファイル読み込み";
            this.ファイル読み込み.Size = new System.Drawing.Size(23, 22);
            this.ファイル読み込み.Text = "toolStripButton3";
            this.ファイル読み込み.ToolTipText = "以前の融着データを読み込みます";
            this.ファイル読み込み.Click += new System.EventHandler(this.ファイル読み込み_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // エラー記録
            // 
            this.エラー記録.AccessibleDescription = "エラー記録を表示します";
            this.エラー記録.AccessibleName = "エラー記録";
            this.エラー記録.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.エラー記録.Image = ((System.Drawing.Image)(resources.GetObject("エラー記録.Image")));
            this.エラー記録.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.エラー記録.Name = "エラー記録";
            this.エラー記録.Size = new System.Drawing.Size(23, 22);
            this.エラー記録.Text = "toolStripButton4";
            this.エラー記録.ToolTipText = "エラー記録を表示します";
            this.エラー記録.Click += new System.EventHandler(this.エラー記録_Click);
            // 
            // 融着記録
            // 
            this.融着記録.AccessibleDescription = "融着記録を表示します";
            this.融着記録.AccessibleName = "融着記録";
            this.融着記録.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.融着記録.Image = ((System.Drawing.Image)(resources.GetObject("融着記録.Image")));
            this.融着記録.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.融着記録.Name = "融着記録";
            this.融着記録.Size = new System.Drawing.Size(23, 22);
            this.融着記録.Text = "融着記録";
            this.融着記録.ToolTipText = "融着記録を表示します";
            this.融着記録.Click += new System.EventHandler(this.融着記録_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "CSV変換";
            this.toolStripButton2.ToolTipText = "データをCSVに変換します";
            this.toolStripButton2.Click += new System.EventHandler(this.ToolStripButton2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // オプションボタン
            // 
            this.オプションボタン.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.オプションボタン.Image = ((System.Drawing.Image)(resources.GetObject("オプションボタン.Image")));
            this.オプションボタン.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.オプションボタン.Name = "オプションボタン";
            this.オプションボタン.Size = new System.Drawing.Size(23, 22);
            this.オプションボタン.Text = "データを記録するフォルダを変更します";
            this.オプションボタン.Click += new System.EventHandler(this.オプションボタン_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton6.Text = "ヘルプ";
            this.toolStripButton6.ToolTipText = "バージョン情報を表示します";
            this.toolStripButton6.Click += new System.EventHandler(this.ToolStripButton6_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "dat";
            this.saveFileDialog1.Filter = "datファイル(*.dat)|*.dat";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(55, 163);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "現在読み込み中のデータ：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(203, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "なし";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Location = new System.Drawing.Point(113, 185);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "エラーデータ数：　なし";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.Location = new System.Drawing.Point(113, 198);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(117, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "融着データ数 ：　なし";
            this.label5.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(27, 100);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(21, 21);
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(44, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(388, 21);
            this.label6.TabIndex = 18;
            this.label6.Text = "を押して、以前のデータを読み出してください";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(27, 60);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 21);
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(44, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(397, 21);
            this.label1.TabIndex = 16;
            this.label1.Text = "を押して、コントローラからデータを取得するか\r\n";
            // 
            // TASK_MAIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(464, 282);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(30, 30);
            this.Name = "TASK_MAIN";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Trace Ability Service Kit -融着履歴- [GAS]";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TASK_MAIN_FormClosing);
            this.Shown += new System.EventHandler(this.TASK_MAIN_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TASK_MAIN_KeyPress);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton シリアルポート選択;
        private System.Windows.Forms.ToolStripButton ファイル読み込み;
        private System.Windows.Forms.ToolStripButton エラー記録;
        private System.Windows.Forms.ToolStripButton 融着記録;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton オプションボタン;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
    }
}
