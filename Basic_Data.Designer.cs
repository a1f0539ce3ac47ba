namespace TASK
{
    partial class Basic_Data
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
            this.label_Data = new System.Windows.Forms.Label();
            this.button_Error = new System.Windows.Forms.Button();
            this.button_Fusion = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Data
            // 
            this.label_Data.AutoSize = true;
            this.label_Data.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Data.Location = new System.Drawing.Point(12, 12);
            this.label_Data.Name = "label_Data";
            this.label_Data.Size = new System.Drawing.Size(250, 160);
            this.label_Data.TabIndex = 0;
            // 
            // button_Error
            // 
            this.button_Error.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button_Error.Location = new System.Drawing.Point(14, 186);
            this.button_Error.Name = "button_Error";
            this.button_Error.Size = new System.Drawing.Size(85, 23);
            this.button_Error.TabIndex = 1;
            this.button_Error.Text = "エラー記録";
            this.button_Error.UseVisualStyleBackColor = true;
            // 
            // button_Fusion
            // 
            this.button_Fusion.DialogResult = System.Windows.Forms.DialogResult.No;
            this.button_Fusion.Location = new System.Drawing.Point(105, 186);
            this.button_Fusion.Name = "button_Fusion";
            this.button_Fusion.Size = new System.Drawing.Size(85, 23);
            this.button_Fusion.TabIndex = 2;
            this.button_Fusion.Text = "融着記録";
            this.button_Fusion.UseVisualStyleBackColor = true;
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Location = new System.Drawing.Point(196, 186);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(85, 23);
            this.button_Close.TabIndex = 3;
            this.button_Close.Text = "閉じる";
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // Basic_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(296, 221);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Fusion);
            this.Controls.Add(this.button_Error);
            this.Controls.Add(this.label_Data);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Basic_Data";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "基本データ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_Data;
        private System.Windows.Forms.Button button_Error;
        private System.Windows.Forms.Button button_Fusion;
        private System.Windows.Forms.Button button_Close;
    }
}
