namespace TASK
{
    partial class DebugOption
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
            this.checkBox_Debug = new System.Windows.Forms.CheckBox();
            this.label_Target = new System.Windows.Forms.Label();
            this.textBox_Target = new System.Windows.Forms.TextBox();
            this.checkBox_Rexusb = new System.Windows.Forms.CheckBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox_Debug
            // 
            this.checkBox_Debug.AutoSize = true;
            this.checkBox_Debug.Location = new System.Drawing.Point(14, 12);
            this.checkBox_Debug.Name = "checkBox_Debug";
            this.checkBox_Debug.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Debug.TabIndex = 0;
            this.checkBox_Debug.Text = "デバッグモード";
            this.checkBox_Debug.UseVisualStyleBackColor = true;
            // 
            // label_Target
            // 
            this.label_Target.AutoSize = true;
            this.label_Target.Location = new System.Drawing.Point(12, 40);
            this.label_Target.Name = "label_Target";
            this.label_Target.Size = new System.Drawing.Size(53, 12);
            this.label_Target.TabIndex = 1;
            this.label_Target.Text = "対象機種";
            // 
            // textBox_Target
            // 
            this.textBox_Target.Location = new System.Drawing.Point(80, 37);
            this.textBox_Target.Name = "textBox_Target";
            this.textBox_Target.Size = new System.Drawing.Size(180, 19);
            this.textBox_Target.TabIndex = 2;
            // 
            // checkBox_Rexusb
            // 
            this.checkBox_Rexusb.AutoSize = true;
            this.checkBox_Rexusb.Location = new System.Drawing.Point(14, 12);
            this.checkBox_Rexusb.Name = "checkBox_Rexusb";
            this.checkBox_Rexusb.Size = new System.Drawing.Size(150, 16);
            this.checkBox_Rexusb.TabIndex = 3;
            this.checkBox_Rexusb.Text = "REX-USBケーブルを使う";
            this.checkBox_Rexusb.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(104, 70);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(185, 70);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // DebugOption
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(274, 105);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.checkBox_Rexusb);
            this.Controls.Add(this.textBox_Target);
            this.Controls.Add(this.label_Target);
            this.Controls.Add(this.checkBox_Debug);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DebugOption";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "デバッグ設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox checkBox_Debug;
        private System.Windows.Forms.Label label_Target;
        private System.Windows.Forms.TextBox textBox_Target;
        private System.Windows.Forms.CheckBox checkBox_Rexusb;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
