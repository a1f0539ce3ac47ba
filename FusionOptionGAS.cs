/*
 * Restores a saved column selection into grouped check lists, lets the user change it, and on OK
 * turns the checks into an ordered array of column names that it also persists. The constructor
 * reads the fusionoption_list setting and then trims the layout by the serial number's two-letter
 * prefix. Because trimming comes after restoring, only names that survive it can be written back
 * on OK. The three fixed checkboxes cannot be cleared. Select-all and clear-all act only on groups
 * that are visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TASK
{
    /// <summary>
    /// Dialog that picks the fusion-list columns. The choice is read from visible after OK and is
    /// also saved to the fusionoption_list setting.
    /// </summary>
    public class FusionOptionGAS : Form
    {
        /// <summary>
        /// Null until OK is pressed. The order is the column order: No., 作業日・時刻, KB, Sagyo, 作業結果,
        /// Controler, TR, then GPS when the GPS group is shown.
        /// </summary>
        public String[] visible;

        /// <summary>
        /// Used only for the CalDPI offsets in the constructor's layout trim.
        /// </summary>
        private readonly Functions func = new Functions();

        /// <summary>
        /// Skips the restore and model steps, so all items and the GPS group stay and the designer
        /// title is kept.
        /// </summary>
        public FusionOptionGAS()
        {
            InitializeComponent();
        }

        public FusionOptionGAS(string serial_number)
        {
            InitializeComponent();
            // For serial "DB1234" the title becomes 融着一覧Option：DB1234.
            Text = "融着一覧Option：" + serial_number;

            // The setting is null on first run. Creating it here keeps the restore loop and the OK
            // handler from failing.
            if (Properties.Settings.Default.fusionoption_list == null)
            {
                // The new empty list is not written to disk here; only the OK handler calls Save.
                Properties.Settings.Default.fusionoption_list = new List<string>();
            }

            // Each saved name checks the first list that contains it. The fixed names match no
            // list and are skipped.
            foreach (var str in Properties.Settings.Default.fusionoption_list.ToArray())
            {
                // Items are strings, so Contains and IndexOf match by value: a saved "TR40" fails
                // the first three lists and checks TR40 in the TR list.
                if (checkedListBox_KB.Items.Contains(str))
                {
                    checkedListBox_KB.SetItemChecked(checkedListBox_KB.Items.IndexOf(str), true);
                }
                else if (checkedListBox_Sagyo.Items.Contains(str))
                {
                    checkedListBox_Sagyo.SetItemChecked(checkedListBox_Sagyo.Items.IndexOf(str), true);
                }
                else if (checkedListBox_Controler.Items.Contains(str))
                {
                    checkedListBox_Controler.SetItemChecked(checkedListBox_Controler.Items.IndexOf(str), true);
                }
                else if (checkedListBox_TR.Items.Contains(str))
                {
                    checkedListBox_TR.SetItemChecked(checkedListBox_TR.Items.IndexOf(str), true);
                }
                else if (checkedListBox_GPS.Items.Contains(str))
                {
                    checkedListBox_GPS.SetItemChecked(checkedListBox_GPS.Items.IndexOf(str), true);
                }
            }

            // serial_number needs at least two characters or Substring throws. Its first two
            // characters pick the controller model.
            string cmbData = serial_number.Substring(0, 2);
            // "DB1234" gives "DB" and keeps the full layout, while "AB1234" falls to default and
            // trims it.
            switch (cmbData)
            {
                // Only these models keep the current items and the GPS group.
                case "DB":
                case "HB":
                    break;

                default:

                    // This runs after the restore loop, so saved current items are checked first
                    // and then dropped along with their rows.
                    checkedListBox_Sagyo.Items.Remove("最高出力電流");
                    // Removing an item also drops its checked state, so these two names never
                    // reach visible. After OK they are also missing from the saved list, so a
                    // later DB or HB dialog opens with them unchecked.
                    checkedListBox_Sagyo.Items.Remove("最低出力電流");

                    // While hidden, select-all and clear-all leave the GPS checks as they are, and
                    // OK keeps them out of visible.
                    groupBox_GPS.Visible = false;

                    // The list, the fixed 作業結果 box and the group all shrink or move by the same
                    // CalDPI(28), so the box stays under the shortened list.
                    checkedListBox_Sagyo.Height -= func.CalDPI(28);
                    // Only Y changes, so the box moves straight up by the same amount the list
                    // lost.
                    checkBox3.Location = new System.Drawing.Point(checkBox3.Location.X, checkBox3.Location.Y - func.CalDPI(28));
                    groupBox_Sagyo.Height -= func.CalDPI(28);

                    break;
            }
        }

        /// <summary>
        /// Fixed column: any uncheck is forced back to true, which raises the event once more with
        /// no further change.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked to a value it already has raises no event, so this cannot recurse
            // without end.
            checkBox1.Checked = true;
        }

        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            checkBox2.Checked = true;
        }

        private void CheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            checkBox3.Checked = true;
        }

        /// <summary>
        /// The button's DialogResult is OK, so the dialog closes after this runs.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)//項目選択ボタン押下
        {
            // The two fixed columns always come first, whatever is checked.
            var lisMnucheck = new List<string> { "No.", "作業日・時刻" };

            for (int i = 0; i < checkedListBox_KB.CheckedItems.Count; i++)
            {
                // CheckedItems follows item order, not click order, so each group's columns keep
                // the list's sequence. For example, checking 口径, 環境温度 and TR26 gives No., 作業日・時刻,
                // 口径, 環境温度, 作業結果, TR26.
                lisMnucheck.Add(checkedListBox_KB.CheckedItems[i].ToString());
            }
            for (int i = 0; i < checkedListBox_Sagyo.CheckedItems.Count; i++)
            {
                lisMnucheck.Add(checkedListBox_Sagyo.CheckedItems[i].ToString());
            }

            // Fixed column placed between the work and controller columns.
            lisMnucheck.Add("作業結果");//固定表示

            for (int i = 0; i < checkedListBox_Controler.CheckedItems.Count; i++)
            {
                lisMnucheck.Add(checkedListBox_Controler.CheckedItems[i].ToString());
            }
            for (int i = 0; i < checkedListBox_TR.CheckedItems.Count; i++)
            {
                lisMnucheck.Add(checkedListBox_TR.CheckedItems[i].ToString());
            }
            // This test must run before visible is taken, because it decides whether GPS names
            // become columns or are only stored.
            if (groupBox_GPS.Visible)
            {
                for (int i = 0; i < checkedListBox_GPS.CheckedItems.Count; i++)
                {
                    lisMnucheck.Add(checkedListBox_GPS.CheckedItems[i].ToString());
                }

                // With GPS shown, visible and the saved list hold the same names in the same
                // order.
                visible = lisMnucheck.ToArray();
            }
            else
            {
                // visible is taken before the GPS checks are appended. Hidden GPS choices are
                // stored but not shown.
                visible = lisMnucheck.ToArray();

                for (int i = 0; i < checkedListBox_GPS.CheckedItems.Count; i++)
                {
                    lisMnucheck.Add(checkedListBox_GPS.CheckedItems[i].ToString());
                }
            }

            Properties.Settings.Default.fusionoption_list.Clear();
            Properties.Settings.Default.fusionoption_list.AddRange(visible);
            // The setting ends up as the full list, so GPS choices return when a GPS model opens
            // the dialog.
            Properties.Settings.Default.fusionoption_list = lisMnucheck;

            // Without Save the setting changes last only while the program runs.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// DialogResult Cancel closes the dialog without saving, and visible stays as it was.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)//キャンセルボタン押下
        {
            //何もしない
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            // Select-all checks every item of each visible list by index, including items a
            // trimmed layout has left.
            for (int i = 0; i < checkedListBox_KB.Items.Count; i++)
            {
                checkedListBox_KB.SetItemChecked(i, true);
            }
            for (int i = 0; i < checkedListBox_Sagyo.Items.Count; i++)
            {
                checkedListBox_Sagyo.SetItemChecked(i, true);
            }
            for (int i = 0; i < checkedListBox_Controler.Items.Count; i++)
            {
                checkedListBox_Controler.SetItemChecked(i, true);
            }
            for (int i = 0; i < checkedListBox_TR.Items.Count; i++)
            {
                checkedListBox_TR.SetItemChecked(i, true);
            }

            if (groupBox_GPS.Visible)
            {
                for (int i = 0; i < checkedListBox_GPS.Items.Count; i++)
                {
                    checkedListBox_GPS.SetItemChecked(i, true);
                }
            }
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox_KB.Items.Count; i++)
            {
                checkedListBox_KB.SetItemChecked(i, false);
            }
            for (int i = 0; i < checkedListBox_Sagyo.Items.Count; i++)
            {
                checkedListBox_Sagyo.SetItemChecked(i, false);
            }
            for (int i = 0; i < checkedListBox_Controler.Items.Count; i++)
            {
                checkedListBox_Controler.SetItemChecked(i, false);
            }
            for (int i = 0; i < checkedListBox_TR.Items.Count; i++)
            {
                checkedListBox_TR.SetItemChecked(i, false);
            }

            // Hidden GPS checks survive clear-all and are saved again on the next OK.
            if (groupBox_GPS.Visible)
            {
                for (int i = 0; i < checkedListBox_GPS.Items.Count; i++)
                {
                    checkedListBox_GPS.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Opacity starts at 0 from the designer and is raised to full here.
        /// </summary>
        private void FusionOption_Shown(object sender, EventArgs e)//フォーム表示後のFormアニメーション
        {
            // Opacity is clamped to 0–1, so the first step takes it from 0 to 1 and the other 99
            // leave it at 1.
            for (int i = 0; i < 100; i++)
            {
                this.Opacity += 1D;
            }
        }

        private void FusionOption_FormClosing(object sender, FormClosingEventArgs e)//フォームかるーズ時のFormアニメーション
        {
            for (int i = 0; i < 100; i++)
            {
                // The first step takes Opacity from 1 to 0 under the same clamp, and the remaining
                // steps leave it at 0.
                this.Opacity -= 1D;
            }
        }

        #region Windowsフォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components;
        private CheckedListBox checkedListBox_KB;
        private CheckedListBox checkedListBox_Sagyo;
        private GroupBox groupBox_KB;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private GroupBox groupBox_Sagyo;
        private Button button1;
        private Button button2;
        private Label label1;
        private Label label2;
        private Button button3;
        private Button button4;
        private CheckedListBox checkedListBox_TR;
        private GroupBox groupBox_TR;
        private GroupBox groupBox_Controler;
        private CheckedListBox checkedListBox_Controler;
        /// <summary>
        /// Created with components as its container, so Dispose releases it with the container.
        /// </summary>
        private ToolTip toolTip1;
        private GroupBox groupBox_GPS;
        private CheckedListBox checkedListBox_GPS;


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here. The child controls are released by base.Dispose
            // through the form's Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkedListBox_KB = new System.Windows.Forms.CheckedListBox();
            this.checkedListBox_Sagyo = new System.Windows.Forms.CheckedListBox();
            this.groupBox_KB = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.groupBox_Sagyo = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.checkedListBox_TR = new System.Windows.Forms.CheckedListBox();
            this.groupBox_TR = new System.Windows.Forms.GroupBox();
            this.groupBox_Controler = new System.Windows.Forms.GroupBox();
            this.checkedListBox_Controler = new System.Windows.Forms.CheckedListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkedListBox_GPS = new System.Windows.Forms.CheckedListBox();
            this.groupBox_GPS = new System.Windows.Forms.GroupBox();

            this.groupBox_KB.SuspendLayout();
            this.groupBox_Sagyo.SuspendLayout();
            this.groupBox_TR.SuspendLayout();
            this.groupBox_Controler.SuspendLayout();
            this.groupBox_GPS.SuspendLayout();

            this.SuspendLayout();
            // 
            // checkedListBox_KB
            // 
            this.checkedListBox_KB.CheckOnClick = true;
            this.checkedListBox_KB.FormattingEnabled = true;
            this.checkedListBox_KB.Items.AddRange(new object[] {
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
            "時間補正係数"});
            this.checkedListBox_KB.Location = new System.Drawing.Point(6, 44);
            this.checkedListBox_KB.Name = "checkedListBox_KB";
            this.checkedListBox_KB.Size = new System.Drawing.Size(150, 200);
            this.checkedListBox_KB.TabIndex = 0;
            this.toolTip1.SetToolTip(this.checkedListBox_KB, "表示する項目を選択してください");
            // 
            // checkedListBox_Sagyo
            // 
            this.checkedListBox_Sagyo.CheckOnClick = true;
            this.checkedListBox_Sagyo.FormattingEnabled = true;
            this.checkedListBox_Sagyo.Items.AddRange(new object[] {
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
            this.checkedListBox_Sagyo.Location = new System.Drawing.Point(6, 16);
            this.checkedListBox_Sagyo.Name = "checkedListBox_Sagyo";
            this.checkedListBox_Sagyo.Size = new System.Drawing.Size(146, 144);
            this.checkedListBox_Sagyo.TabIndex = 0;
            this.toolTip1.SetToolTip(this.checkedListBox_Sagyo, "表示する項目を選択してください");
            // 
            // groupBox_KB
            // 
            this.groupBox_KB.Controls.Add(this.checkBox2);
            this.groupBox_KB.Controls.Add(this.checkBox1);
            this.groupBox_KB.Controls.Add(this.checkedListBox_KB);
            this.groupBox_KB.Location = new System.Drawing.Point(12, 58);
            this.groupBox_KB.Name = "groupBox_KB";
            this.groupBox_KB.Size = new System.Drawing.Size(162, 252);
            this.groupBox_KB.TabIndex = 2;
            this.groupBox_KB.TabStop = false;
            this.groupBox_KB.Text = "管理・バーコード情報";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(9, 28);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(90, 16);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.TabStop = false;
            this.checkBox2.Text = "作業日・時刻";
            this.toolTip1.SetToolTip(this.checkBox2, "固定項目です。選択は外せません");
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.CheckBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(9, 12);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(40, 16);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "No.";
            this.toolTip1.SetToolTip(this.checkBox1, "固定項目です。選択は外せません");
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Location = new System.Drawing.Point(9, 160);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(72, 16);
            this.checkBox3.TabIndex = 3;
            this.checkBox3.Text = "作業結果";
            this.toolTip1.SetToolTip(this.checkBox3, "固定項目です。選択は外せません");
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.CheckBox3_CheckedChanged);
            // 
            // groupBox_Sagyo
            // 
            this.groupBox_Sagyo.Controls.Add(this.checkBox3);
            this.groupBox_Sagyo.Controls.Add(this.checkedListBox_Sagyo);
            this.groupBox_Sagyo.Location = new System.Drawing.Point(180, 58);
            this.groupBox_Sagyo.Name = "groupBox_Sagyo";
            this.groupBox_Sagyo.Size = new System.Drawing.Size(158, 180);
            this.groupBox_Sagyo.TabIndex = 4;
            this.groupBox_Sagyo.TabStop = false;
            this.groupBox_Sagyo.Text = "作業情報";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(344, 305);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 24);
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            this.toolTip1.SetToolTip(this.button1, "選択された項目で再表示を行います");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(344, 351);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(72, 24);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.toolTip1.SetToolTip(this.button2, "項目選択をキャンセルして一覧表示に戻ります");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "融着一覧に表示する項目を設定します";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "項目を選択してOKを押してください";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(344, 71);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(72, 24);
            this.button3.TabIndex = 0;
            this.button3.Text = "全選択";
            this.toolTip1.SetToolTip(this.button3, "全項目を選択します");
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.Button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(344, 102);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(72, 24);
            this.button4.TabIndex = 1;
            this.button4.Text = "全解除";
            this.toolTip1.SetToolTip(this.button4, "全項目の選択を解除します");
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.Button4_Click);

            // 
            // checkedListBox_TR
            // 
            this.checkedListBox_TR.CheckOnClick = true;
            this.checkedListBox_TR.FormattingEnabled = true;
            this.checkedListBox_TR.Items.AddRange(new object[] {
                "TR40",
                "TR26"});
            this.checkedListBox_TR.Location = new System.Drawing.Point(6, 16);
            this.checkedListBox_TR.Name = "checkedListBox_TR";
            this.checkedListBox_TR.Size = new System.Drawing.Size(150, 32);
            this.checkedListBox_TR.TabIndex = 9;
            this.toolTip1.SetToolTip(this.checkedListBox_TR, "表示する項目を選択してください");
            // 
            // groupBox_TR
            // 
            this.groupBox_TR.Controls.Add(this.checkedListBox_TR);
            this.groupBox_TR.Location = new System.Drawing.Point(12, 324);
            this.groupBox_TR.Name = "groupBox_TR";
            this.groupBox_TR.Size = new System.Drawing.Size(162, 56);
            this.groupBox_TR.TabIndex = 10;
            this.groupBox_TR.TabStop = false;
            this.groupBox_TR.Text = "TR情報";
            // 
            // groupBox_Controler
            // 
            this.groupBox_Controler.Controls.Add(this.checkedListBox_Controler);
            this.groupBox_Controler.Location = new System.Drawing.Point(180, 240);
            this.groupBox_Controler.Name = "groupBox_Controler";
            this.groupBox_Controler.Size = new System.Drawing.Size(158, 84);
            this.groupBox_Controler.TabIndex = 11;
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
            this.checkedListBox_Controler.TabIndex = 9;
            this.toolTip1.SetToolTip(this.checkedListBox_Controler, "表示する項目を選択してください");
            // 
            // checkedListBox_GPS
            // 
            this.checkedListBox_GPS.CheckOnClick = true;
            this.checkedListBox_GPS.FormattingEnabled = true;
            this.checkedListBox_GPS.Items.AddRange(new object[] {
                "緯度",
                "経度"});
            this.checkedListBox_GPS.Location = new System.Drawing.Point(6, 16);
            this.checkedListBox_GPS.Name = "checkedListBox_GPS";
            this.checkedListBox_GPS.Size = new System.Drawing.Size(146, 32);
            this.checkedListBox_GPS.TabIndex = 9;
            this.toolTip1.SetToolTip(this.checkedListBox_GPS, "表示する項目を選択してください");
            // 
            // groupBox_GPS
            // 
            this.groupBox_GPS.Controls.Add(this.checkedListBox_GPS);
            this.groupBox_GPS.Location = new System.Drawing.Point(180, 324);
            this.groupBox_GPS.Name = "groupBox_GPS";
            this.groupBox_GPS.Size = new System.Drawing.Size(158, 56);
            this.groupBox_GPS.TabIndex = 12;
            this.groupBox_GPS.TabStop = false;
            this.groupBox_GPS.Text = "GPS情報";
            // 
            // FusionOptionGAS
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(424, 402);
            this.Controls.Add(this.groupBox_GPS);
            this.Controls.Add(this.groupBox_Controler);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox_KB);
            this.Controls.Add(this.groupBox_Sagyo);
            this.Controls.Add(this.groupBox_TR);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(440, 440);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(440, 440);
            this.Name = "FusionOptionGAS";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "融着一覧表示項目設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FusionOption_FormClosing);
            this.Shown += new System.EventHandler(this.FusionOption_Shown);
            this.groupBox_KB.ResumeLayout(false);
            this.groupBox_KB.PerformLayout();
            this.groupBox_Sagyo.ResumeLayout(false);
            this.groupBox_Sagyo.PerformLayout();
            this.groupBox_TR.ResumeLayout(false);
            this.groupBox_Controler.ResumeLayout(false);
            this.groupBox_GPS.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
