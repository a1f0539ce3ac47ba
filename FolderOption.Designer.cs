namespace TASK
{
    partial class FolderOption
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Dat = new System.Windows.Forms.TextBox();
            this.button_Dat = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Csv = new System.Windows.Forms.TextBox();
            this.button_Csv = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "融着履歴(dat)ファイルの保存先";
            // 
            // textBox_Dat
            // 
            this.textBox_Dat.Location = new System.Drawing.Point(14, 30);
            this.textBox_Dat.Name = "textBox_Dat";
            this.textBox_Dat.Size = new System.Drawing.Size(330, 19);
            this.textBox_Dat.TabIndex = 1;
            // 
            // button_Dat
            // 
            this.button_Dat.Location = new System.Drawing.Point(350, 28);
            this.button_Dat.Name = "button_Dat";
            this.button_Dat.Size = new System.Drawing.Size(60, 23);
            this.button_Dat.TabIndex = 2;
            this.button_Dat.Text = "参照...";
            this.button_Dat.UseVisualStyleBackColor = true;
            this.button_Dat.Click += new System.EventHandler(this.Button_Dat_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "変換(csv・Excel)ファイルの保存先";
            // 
            // textBox_Csv
            // 
            this.textBox_Csv.Location = new System.Drawing.Point(14, 80);
            this.textBox_Csv.Name = "textBox_Csv";
            this.textBox_Csv.Size = new System.Drawing.Size(330, 19);
            this.textBox_Csv.TabIndex = 4;
            // 
            // button_Csv
            // 
            this.button_Csv.Location = new System.Drawing.Point(350, 78);
            this.button_Csv.Name = "button_Csv";
            this.button_Csv.Size = new System.Drawing.Size(60, 23);
            this.button_Csv.TabIndex = 5;
            this.button_Csv.Text = "参照...";
            this.button_Csv.UseVisualStyleBackColor = true;
            this.button_Csv.Click += new System.EventHandler(this.Button_Csv_Click);
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(254, 116);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(335, 116);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // FolderOption
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(424, 151);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Csv);
            this.Controls.Add(this.textBox_Csv);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_Dat);
            this.Controls.Add(this.textBox_Dat);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FolderOption";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データを記録するフォルダの設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Dat;
        private System.Windows.Forms.Button button_Dat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Csv;
        private System.Windows.Forms.Button button_Csv;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
