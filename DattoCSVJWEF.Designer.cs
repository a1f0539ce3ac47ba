namespace TASK
{
    partial class DattoCSVJWEF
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
            this.groupBox_Controler = new System.Windows.Forms.GroupBox();
            this.checkedListBox_Controler = new System.Windows.Forms.CheckedListBox();
            this.button_AllCancel = new System.Windows.Forms.Button();
            this.button_AllCheck = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox_KB = new System.Windows.Forms.GroupBox();
            this.checkBox_Datetime = new System.Windows.Forms.CheckBox();
            this.checkBox_No = new System.Windows.Forms.CheckBox();
            this.checkedListBox_KB = new System.Windows.Forms.CheckedListBox();
            this.groupBox_Sagyou = new System.Windows.Forms.GroupBox();
            this.checkBox_Sagyoukekka = new System.Windows.Forms.CheckBox();
            this.checkedListBox_Sagyou = new System.Windows.Forms.CheckedListBox();
            this.groupBox_TR = new System.Windows.Forms.GroupBox();
            this.checkedListBox_TR = new System.Windows.Forms.CheckedListBox();
            this.label_Serial = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Dest = new System.Windows.Forms.TextBox();
            this.button_Source = new System.Windows.Forms.Button();
            this.button_Dest = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBox_Xlsx = new System.Windows.Forms.CheckBox();
            this.checkBox_NumRec = new System.Windows.Forms.CheckBox();
            this.groupBox_Data = new System.Windows.Forms.GroupBox();
            this.label_FusionTimes = new System.Windows.Forms.Label();
            this.button_Mask = new System.Windows.Forms.Button();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.checkedListBox_GPS = new System.Windows.Forms.CheckedListBox();
            this.radioButton_CSV = new System.Windows.Forms.RadioButton();
            this.radioButton_Excel = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_Henkan = new System.Windows.Forms.GroupBox();
            this.groupBox_Debug = new System.Windows.Forms.GroupBox();
            this.groupBox_GPS = new System.Windows.Forms.GroupBox();
            this.groupBox_Controler.SuspendLayout();
            this.groupBox_KB.SuspendLayout();
            this.groupBox_Sagyou.SuspendLayout();
            this.groupBox_TR.SuspendLayout();
            this.groupBox_Data.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_Henkan.SuspendLayout();
            this.groupBox_Debug.SuspendLayout();
            this.groupBox_GPS.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Controler
            // 
            this.groupBox_Controler.Controls.Add(this.checkedListBox_Controler);
            this.groupBox_Controler.Location = new System.Drawing.Point(180, 381);
            this.groupBox_Controler.Name = "groupBox_Controler";
            this.groupBox_Controler.Size = new System.Drawing.Size(158, 83);
            this.groupBox_Controler.TabIndex = 19;
            this.groupBox_Controler.TabStop = false;
            this.groupBox_Controler.Text = "コントローラ情報";
            // 
            // checkedListBox_Controler
            // 
            this.checkedListBox_Controler.CheckOnClick = true;
            this.checkedListBox_Controler.FormattingEnabled = true;
            this.checkedListBox_Controler.Items.AddRange(new object[] {
            "製造番号",
            "S.W. Version",
            "点検年月",
            "H.W. Version"});
            this.checkedListBox_Controler.Location = new System.Drawing.Point(6, 16);
            this.checkedListBox_Controler.Name = "checkedListBox_Controler";
            this.checkedListBox_Controler.Size = new System.Drawing.Size(146, 60);
            this.checkedListBox_Controler.TabIndex = 0;
            this.toolTip1.SetToolTip(this.checkedListBox_Controler, "必要な項目をチェックしてください");
            // 
            // button_AllCancel
            // 
            this.button_AllCancel.Location = new System.Drawing.Point(344, 294);
            this.button_AllCancel.Name = "button_AllCancel";
            this.button_AllCancel.Size = new System.Drawing.Size(75, 23);
            this.button_AllCancel.TabIndex = 3;
            this.button_AllCancel.Text = "全解除";
            this.toolTip1.SetToolTip(this.button_AllCancel, "全項目のチェックを外します");
            this.button_AllCancel.UseVisualStyleBackColor = true;
            this.button_AllCancel.Click += new System.EventHandler(this.Button4_Click);
            // 
            // button_AllCheck
            // 
            this.button_AllCheck.Location = new System.Drawing.Point(344, 265);
            this.button_AllCheck.Name = "button_AllCheck";
            this.button_AllCheck.Size = new System.Drawing.Size(75, 23);
            this.button_AllCheck.TabIndex = 2;
            this.button_AllCheck.Text = "全選択";
            this.toolTip1.SetToolTip(this.button_AllCheck, "全項目をチェックします");
            this.button_AllCheck.UseVisualStyleBackColor = true;
            this.button_AllCheck.Click += new System.EventHandler(this.Button3_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(344, 446);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.button_Cancel, "変換をキャンセルします");
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Button2_Click);
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(344, 409);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.toolTip1.SetToolTip(this.button_OK, "チェックした項目を元にファイルを変換します");
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.Button1_Click);
            // 
            // groupBox_KB
            // 
            this.groupBox_KB.Controls.Add(this.checkBox_Datetime);
            this.groupBox_KB.Controls.Add(this.checkBox_No);
            this.groupBox_KB.Controls.Add(this.checkedListBox_KB);
            this.groupBox_KB.Location = new System.Drawing.Point(12, 200);
            this.groupBox_KB.Name = "groupBox_KB";
            this.groupBox_KB.Size = new System.Drawing.Size(162, 320);
            this.groupBox_KB.TabIndex = 15;
            this.groupBox_KB.TabStop = false;
            this.groupBox_KB.Text = "管理・バーコード情報";
            // 
            // checkBox_Datetime
            // 
            this.checkBox_Datetime.AutoSize = true;
            this.checkBox_Datetime.Checked = true;
            this.checkBox_Datetime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Datetime.Location = new System.Drawing.Point(9, 28);
            this.checkBox_Datetime.Name = "checkBox_Datetime";
            this.checkBox_Datetime.Size = new System.Drawing.Size(90, 16);
            this.checkBox_Datetime.TabIndex = 2;
            this.checkBox_Datetime.TabStop = false;
            this.checkBox_Datetime.Text = "作業日・時刻";
            this.toolTip1.SetToolTip(this.checkBox_Datetime, "必須項目です。選択解除できません");
            this.checkBox_Datetime.UseVisualStyleBackColor = true;
            this.checkBox_Datetime.CheckedChanged += new System.EventHandler(this.CheckBox2_CheckedChanged);
            // 
            // checkBox_No
            // 
            this.checkBox_No.AutoSize = true;
            this.checkBox_No.Checked = true;
            this.checkBox_No.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_No.Location = new System.Drawing.Point(9, 13);
            this.checkBox_No.Name = "checkBox_No";
            this.checkBox_No.Size = new System.Drawing.Size(40, 16);
            this.checkBox_No.TabIndex = 1;
            this.checkBox_No.TabStop = false;
            this.checkBox_No.Text = "No.";
            this.toolTip1.SetToolTip(this.checkBox_No, "必須項目です。選択解除できません");
            this.checkBox_No.UseVisualStyleBackColor = true;
            this.checkBox_No.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // checkedListBox_KB
            // 
            this.checkedListBox_KB.CheckOnClick = true;
            this.checkedListBox_KB.FormattingEnabled = true;
            this.checkedListBox_KB.Items.AddRange(new object[] {
            "工事番号",
            "工区番号",
            "作業者ID",
            "累積融着回数",
            "BarCode種類",
            "継手メーカー",
            "継手種類",
            "口径",
            "ロット番号",
            "SDR",
            "継手材質",
            "ショート検知量",
            "制御",
            "抵抗設定値",
            "抵抗許容差",
            "抵抗変化率",
            "標準融着時間",
            "時間補正係数",
            "全バーコード表示"});
            this.checkedListBox_KB.Location = new System.Drawing.Point(6, 44);
            this.checkedListBox_KB.Name = "checkedListBox_KB";
            this.checkedListBox_KB.Size = new System.Drawing.Size(150, 270);
            this.checkedListBox_KB.TabIndex = 0;
            this.toolTip1.SetToolTip(this.checkedListBox_KB, "必要な項目をチェックしてください");
            // 
            // groupBox_Sagyou
            // 
            this.groupBox_Sagyou.Controls.Add(this.checkBox_Sagyoukekka);
            this.groupBox_Sagyou.Controls.Add(this.checkedListBox_Sagyou);
            this.groupBox_Sagyou.Location = new System.Drawing.Point(180, 200);
            this.groupBox_Sagyou.Name = "groupBox_Sagyou";
            this.groupBox_Sagyou.Size = new System.Drawing.Size(158, 180);
            this.groupBox_Sagyou.TabIndex = 17;
            this.groupBox_Sagyou.TabStop = false;
            this.groupBox_Sagyou.Text = "作業情報";
            // 
            // checkBox_Sagyoukekka
            // 
            this.checkBox_Sagyoukekka.AutoSize = true;
            this.checkBox_Sagyoukekka.Checked = true;
            this.checkBox_Sagyoukekka.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Sagyoukekka.Location = new System.Drawing.Point(10, 161);
            this.checkBox_Sagyoukekka.Name = "checkBox_Sagyoukekka";
            this.checkBox_Sagyoukekka.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Sagyoukekka.TabIndex = 3;
            this.checkBox_Sagyoukekka.Text = "作業結果";
            this.toolTip1.SetToolTip(this.checkBox_Sagyoukekka, "必須項目です。選択解除できません");
            this.checkBox_Sagyoukekka.UseVisualStyleBackColor = true;
            this.checkBox_Sagyoukekka.CheckedChanged += new System.EventHandler(this.CheckBox3_CheckedChanged);
            // 
            // checkedListBox_Sagyou
            // 
            this.checkedListBox_Sagyou.CheckOnClick = true;
            this.checkedListBox_Sagyou.FormattingEnabled = true;
            this.checkedListBox_Sagyou.Items.AddRange(new object[] {
            "抵抗測定値",
            "環境温度",
            "最高出力電圧",
            "最低出力電圧",
            "最高出力電流",
            "最低出力電流",
            "最高入力電圧",
            "最低入力電圧",
            "実融着時間",
            "供給エネルギー"});
            this.checkedListBox_Sagyou.Location = new System.Drawing.Point(6, 16);
            this.checkedListBox_Sagyou.Name = "checkedListBox_Sagyou";
            this.checkedListBox_Sagyou.Size = new System.Drawing.Size(146, 144);
            this.checkedListBox_Sagyou.TabIndex = 0;
            this.toolTip1.SetToolTip(this.checkedListBox_Sagyou, "必要な項目をチェックしてください");
            // 
            // groupBox_TR
            // 
            this.groupBox_TR.Controls.Add(this.checkedListBox_TR);
            this.groupBox_TR.Location = new System.Drawing.Point(180, 465);
            this.groupBox_TR.Name = "groupBox_TR";
            this.groupBox_TR.Size = new System.Drawing.Size(158, 51);
            this.groupBox_TR.TabIndex = 18;
            this.groupBox_TR.TabStop = false;
            this.groupBox_TR.Text = "TR情報";
            // 
            // checkedListBox_TR
            // 
            this.checkedListBox_TR.CheckOnClick = true;
            this.checkedListBox_TR.FormattingEnabled = true;
            this.checkedListBox_TR.Items.AddRange(new object[] {
            "TR40",
            "TR26"});
            this.checkedListBox_TR.Location = new System.Drawing.Point(6, 12);
            this.checkedListBox_TR.Name = "checkedListBox_TR";
            this.checkedListBox_TR.Size = new System.Drawing.Size(146, 32);
            this.checkedListBox_TR.TabIndex = 0;
            this.toolTip1.SetToolTip(this.checkedListBox_TR, "必要な項目をチェックしてください");
            // 
            // label_Serial
            // 
            this.label_Serial.AutoSize = true;
            this.label_Serial.Location = new System.Drawing.Point(10, 19);
            this.label_Serial.Name = "label_Serial";
            this.label_Serial.Size = new System.Drawing.Size(71, 12);
            this.label_Serial.TabIndex = 21;
            this.label_Serial.Text = "シリアル番号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "変換先：";
            this.toolTip1.SetToolTip(this.label2, "参照ボタンを押して変換先の.csvファイルを指定してください");
            // 
            // textBox_Dest
            // 
            this.textBox_Dest.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Dest.Location = new System.Drawing.Point(51, 17);
            this.textBox_Dest.Name = "textBox_Dest";
            this.textBox_Dest.ReadOnly = true;
            this.textBox_Dest.Size = new System.Drawing.Size(257, 19);
            this.textBox_Dest.TabIndex = 23;
            this.textBox_Dest.TabStop = false;
            this.toolTip1.SetToolTip(this.textBox_Dest, "変更する場合は右の変換先変更ボタンを押してください");
            // 
            // button_Source
            // 
            this.button_Source.Location = new System.Drawing.Point(322, 12);
            this.button_Source.Name = "button_Source";
            this.button_Source.Size = new System.Drawing.Size(75, 23);
            this.button_Source.TabIndex = 0;
            this.button_Source.Text = "データ読込";
            this.toolTip1.SetToolTip(this.button_Source, "参照ボタンを押して変換元の.datファイルを指定してください");
            this.button_Source.UseVisualStyleBackColor = true;
            this.button_Source.Click += new System.EventHandler(this.Button_Source_Click);
            // 
            // button_Dest
            // 
            this.button_Dest.Location = new System.Drawing.Point(322, 15);
            this.button_Dest.Name = "button_Dest";
            this.button_Dest.Size = new System.Drawing.Size(75, 23);
            this.button_Dest.TabIndex = 1;
            this.button_Dest.Text = "変換先変更";
            this.toolTip1.SetToolTip(this.button_Dest, "参照ボタンを押して変換先の.csvファイルを指定してください");
            this.button_Dest.UseVisualStyleBackColor = true;
            this.button_Dest.Click += new System.EventHandler(this.Button6_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "REX融着履歴ファイル(*.dat)|*.dat|全てのファイル(*.*)|*.*";
            this.openFileDialog1.Title = "融着履歴ファイルを選択してください";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.FileName = "csvdata.csv";
            this.saveFileDialog1.Filter = "CSVファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*";
            // 
            // checkBox_Xlsx
            // 
            this.checkBox_Xlsx.AutoSize = true;
            this.checkBox_Xlsx.Location = new System.Drawing.Point(39, 59);
            this.checkBox_Xlsx.Name = "checkBox_Xlsx";
            this.checkBox_Xlsx.Size = new System.Drawing.Size(197, 16);
            this.checkBox_Xlsx.TabIndex = 30;
            this.checkBox_Xlsx.Text = ".xlsxとして記録(要Excel 2007以降)";
            this.toolTip1.SetToolTip(this.checkBox_Xlsx, "Excel2007以降の新形式であるxlsxとして記録します。\r\nExcel2003以前では読めない場合があります。");
            this.checkBox_Xlsx.UseVisualStyleBackColor = true;
            this.checkBox_Xlsx.CheckedChanged += new System.EventHandler(this.CheckBox_Xlsx_CheckedChanged);
            // 
            // checkBox_NumRec
            // 
            this.checkBox_NumRec.AutoSize = true;
            this.checkBox_NumRec.Location = new System.Drawing.Point(39, 41);
            this.checkBox_NumRec.Name = "checkBox_NumRec";
            this.checkBox_NumRec.Size = new System.Drawing.Size(150, 16);
            this.checkBox_NumRec.TabIndex = 29;
            this.checkBox_NumRec.Text = "結果を数値として記録する";
            this.toolTip1.SetToolTip(this.checkBox_NumRec, "一部の情報を文字列ではなく数値として変換します。");
            this.checkBox_NumRec.UseVisualStyleBackColor = true;
            // 
            // groupBox_Data
            // 
            this.groupBox_Data.Controls.Add(this.label_FusionTimes);
            this.groupBox_Data.Controls.Add(this.label_Serial);
            this.groupBox_Data.Controls.Add(this.button_Source);
            this.groupBox_Data.Location = new System.Drawing.Point(12, 8);
            this.groupBox_Data.Name = "groupBox_Data";
            this.groupBox_Data.Size = new System.Drawing.Size(407, 41);
            this.groupBox_Data.TabIndex = 32;
            this.groupBox_Data.TabStop = false;
            this.groupBox_Data.Text = "読み込み中のデータ";
            this.toolTip1.SetToolTip(this.groupBox_Data, "読み込まれているデータの内容です。\r\n新たなファイルを読み込む際には右のデータ読込ボタンを押してください。");
            // 
            // label_FusionTimes
            // 
            this.label_FusionTimes.AutoSize = true;
            this.label_FusionTimes.Location = new System.Drawing.Point(162, 19);
            this.label_FusionTimes.Name = "label_FusionTimes";
            this.label_FusionTimes.Size = new System.Drawing.Size(71, 12);
            this.label_FusionTimes.TabIndex = 22;
            this.label_FusionTimes.Text = "総融着回数：";
            // 
            // button_Mask
            // 
            this.button_Mask.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Mask.Location = new System.Drawing.Point(344, 323);
            this.button_Mask.Name = "button_Mask";
            this.button_Mask.Size = new System.Drawing.Size(75, 23);
            this.button_Mask.TabIndex = 34;
            this.button_Mask.Text = "絞り込み";
            this.toolTip1.SetToolTip(this.button_Mask, "日付や内容を元に変換対象を絞り込みます");
            this.button_Mask.UseVisualStyleBackColor = true;
            this.button_Mask.Click += new System.EventHandler(this.Button_Mask_Click);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[] {
            "メイン基板FET開始温度",
            "メイン基板FET終了温度",
            "サブ基板FET開始温度",
            "サブ基板FET終了温度",
            "環境温度終了値",
            "抵抗短絡率",
            "継手抵抗上昇最大値",
            "AC電圧変動回数",
            "再通電継手",
            "継手情報入力方法",
            "連続通電回数",
            "出力電圧監視(1)",
            "出力電圧監視(2)",
            "出力電圧変動異常回数"});
            this.checkedListBox1.Location = new System.Drawing.Point(6, 16);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(152, 200);
            this.checkedListBox1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.checkedListBox1, "必要な項目をチェックしてください");
            // 
            // checkedListBox_GPS
            // 
            this.checkedListBox_GPS.CheckOnClick = true;
            this.checkedListBox_GPS.FormattingEnabled = true;
            this.checkedListBox_GPS.Items.AddRange(new object[] {
            "緯度",
            "経度"});
            this.checkedListBox_GPS.Location = new System.Drawing.Point(6, 13);
            this.checkedListBox_GPS.Name = "checkedListBox_GPS";
            this.checkedListBox_GPS.Size = new System.Drawing.Size(146, 32);
            this.checkedListBox_GPS.TabIndex = 0;
            this.toolTip1.SetToolTip(this.checkedListBox_GPS, "必要な項目をチェックしてください");
            // 
            // radioButton_CSV
            // 
            this.radioButton_CSV.AutoSize = true;
            this.radioButton_CSV.Checked = true;
            this.radioButton_CSV.Location = new System.Drawing.Point(6, 3);
            this.radioButton_CSV.Name = "radioButton_CSV";
            this.radioButton_CSV.Size = new System.Drawing.Size(113, 16);
            this.radioButton_CSV.TabIndex = 25;
            this.radioButton_CSV.TabStop = true;
            this.radioButton_CSV.Text = "CSVファイルに変換";
            this.radioButton_CSV.UseVisualStyleBackColor = true;
            this.radioButton_CSV.CheckedChanged += new System.EventHandler(this.RadioButton1_CheckedChanged);
            // 
            // radioButton_Excel
            // 
            this.radioButton_Excel.AutoSize = true;
            this.radioButton_Excel.Location = new System.Drawing.Point(6, 22);
            this.radioButton_Excel.Name = "radioButton_Excel";
            this.radioButton_Excel.Size = new System.Drawing.Size(311, 16);
            this.radioButton_Excel.TabIndex = 26;
            this.radioButton_Excel.Text = "Excelファイルに変換(Excelがインストールされている場合のみ)";
            this.radioButton_Excel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Controls.Add(this.checkBox_Xlsx);
            this.panel1.Controls.Add(this.checkBox_NumRec);
            this.panel1.Controls.Add(this.radioButton_CSV);
            this.panel1.Controls.Add(this.radioButton_Excel);
            this.panel1.Location = new System.Drawing.Point(51, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(322, 78);
            this.panel1.TabIndex = 27;
            // 
            // groupBox_Henkan
            // 
            this.groupBox_Henkan.Controls.Add(this.label2);
            this.groupBox_Henkan.Controls.Add(this.textBox_Dest);
            this.groupBox_Henkan.Controls.Add(this.button_Dest);
            this.groupBox_Henkan.Controls.Add(this.panel1);
            this.groupBox_Henkan.Location = new System.Drawing.Point(12, 53);
            this.groupBox_Henkan.Name = "groupBox_Henkan";
            this.groupBox_Henkan.Size = new System.Drawing.Size(407, 124);
            this.groupBox_Henkan.TabIndex = 33;
            this.groupBox_Henkan.TabStop = false;
            this.groupBox_Henkan.Text = "変換設定";
            // 
            // groupBox_Debug
            // 
            this.groupBox_Debug.Controls.Add(this.checkedListBox1);
            this.groupBox_Debug.Location = new System.Drawing.Point(424, 200);
            this.groupBox_Debug.Name = "groupBox_Debug";
            this.groupBox_Debug.Size = new System.Drawing.Size(162, 223);
            this.groupBox_Debug.TabIndex = 35;
            this.groupBox_Debug.TabStop = false;
            this.groupBox_Debug.Text = "Debug情報";
            // 
            // groupBox_GPS
            // 
            this.groupBox_GPS.Controls.Add(this.checkedListBox_GPS);
            this.groupBox_GPS.Location = new System.Drawing.Point(180, 530);
            this.groupBox_GPS.Name = "groupBox_GPS";
            this.groupBox_GPS.Size = new System.Drawing.Size(158, 51);
            this.groupBox_GPS.TabIndex = 36;
            this.groupBox_GPS.TabStop = false;
            this.groupBox_GPS.Text = "GPS情報";
            // 
            // DattoCSVJWEF
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(592, 593);
            this.Controls.Add(this.groupBox_GPS);
            this.Controls.Add(this.groupBox_Debug);
            this.Controls.Add(this.button_Mask);
            this.Controls.Add(this.groupBox_Henkan);
            this.Controls.Add(this.groupBox_Data);
            this.Controls.Add(this.groupBox_TR);
            this.Controls.Add(this.groupBox_Controler);
            this.Controls.Add(this.button_AllCancel);
            this.Controls.Add(this.button_AllCheck);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_KB);
            this.Controls.Add(this.groupBox_Sagyou);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(608, 632);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(440, 200);
            this.Name = "DattoCSVJWEF";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.Text = "CSVまたはエクセルファイルに変換します。";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DattoCSV_FormClosing);
            this.Shown += new System.EventHandler(this.DattoCSV_Shown);
            this.groupBox_Controler.ResumeLayout(false);
            this.groupBox_KB.ResumeLayout(false);
            this.groupBox_KB.PerformLayout();
            this.groupBox_Sagyou.ResumeLayout(false);
            this.groupBox_Sagyou.PerformLayout();
            this.groupBox_TR.ResumeLayout(false);
            this.groupBox_Data.ResumeLayout(false);
            this.groupBox_Data.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox_Henkan.ResumeLayout(false);
            this.groupBox_Henkan.PerformLayout();
            this.groupBox_Debug.ResumeLayout(false);
            this.groupBox_GPS.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_Controler;
        private System.Windows.Forms.CheckedListBox checkedListBox_Controler;
        private System.Windows.Forms.Button button_AllCancel;
        private System.Windows.Forms.Button button_AllCheck;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.GroupBox groupBox_KB;
        private System.Windows.Forms.CheckBox checkBox_Datetime;
        private System.Windows.Forms.CheckBox checkBox_No;
        private System.Windows.Forms.CheckedListBox checkedListBox_KB;
        private System.Windows.Forms.GroupBox groupBox_Sagyou;
        private System.Windows.Forms.CheckBox checkBox_Sagyoukekka;
        private System.Windows.Forms.CheckedListBox checkedListBox_Sagyou;
        private System.Windows.Forms.GroupBox groupBox_TR;
        private System.Windows.Forms.CheckedListBox checkedListBox_TR;
        private System.Windows.Forms.Label label_Serial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Dest;
        private System.Windows.Forms.Button button_Dest;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton radioButton_CSV;
        private System.Windows.Forms.RadioButton radioButton_Excel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox_NumRec;
        private System.Windows.Forms.CheckBox checkBox_Xlsx;
        private System.Windows.Forms.GroupBox groupBox_Data;
        private System.Windows.Forms.Label label_FusionTimes;
        private System.Windows.Forms.GroupBox groupBox_Henkan;
        private System.Windows.Forms.Button button_Mask;
        private System.Windows.Forms.GroupBox groupBox_Debug;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.GroupBox groupBox_GPS;
        private System.Windows.Forms.CheckedListBox checkedListBox_GPS;
        internal System.Windows.Forms.Button button_Source;
    }
}
