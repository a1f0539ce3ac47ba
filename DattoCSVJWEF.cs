/*
 * Lets the user pick which fusion-record columns to export and writes the records to a CSV or
 * Excel file. A source file is read and sorted through FileRead and Sort, either by the caller or
 * by the load button, and Item_preload then adapts the column lists to the serial-number prefix,
 * restores saved ticks and proposes a free file name. The form keeps two views of the data:
 * csvtrap, used for the serial number, counts and column decisions, and csvfusion, the records
 * actually exported, which the filter dialog may narrow. DattoCSV_Shown must run before the export
 * buttons are useful, because it sets savefilename and the format controls from saved settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TASK
{
    public partial class DattoCSVJWEF : Form
    {
        /// <summary>
        /// Exports every record of trapin, since csvfusion starts as trapin.fu_data.
        /// </summary>
        public DattoCSVJWEF(TrapData trapin)
        {
            InitializeComponent();

            csvtrap = trapin;
            csvfusion = trapin.fu_data;
        }
        /// <summary>
        /// Exports only the given records, such as a subset chosen earlier, while trapin still
        /// supplies the serial number and file name.
        /// </summary>
        public DattoCSVJWEF(TrapData trapin, TrapData.FusionData[] fusionin)
        {
            InitializeComponent();

            csvtrap = trapin;
            csvfusion = fusionin;
        }

        /// <summary>
        /// Source of the serial number, fusion count and file name shown on the form; Button1_Click
        /// replaces it with a fresh reread.
        /// </summary>
        public TrapData csvtrap;
        /// <summary>
        /// Records that are written on OK; Button_Mask_Click replaces it with the filtered set and
        /// Button_Source_Click resets it to the newly read file.
        /// </summary>
        public TrapData.FusionData[] csvfusion;
        /// <summary>
        /// Column names in output order, built by Button1_Click and passed to the CSV or Excel
        /// writer.
        /// </summary>
        public string[] visible;

        /// <summary>
        /// Destination path; an empty string means none has been chosen, and Button1_Click then
        /// refuses to export.
        /// </summary>
        string savefilename;
        private readonly Functions func = new Functions();

        /// <summary>
        /// True only for the serial prefixes SF, SS, SJ and SN, set in Item_preload; it gates the
        /// GPS columns and the GPS ticks.
        /// </summary>
        bool gps_flag;

        private void DattoCSV_Shown(object sender, EventArgs e)
        {
            //変換先が前回から変更されているかどうかのチェック    
            if (Properties.Settings.Default.csv_change && Properties.Settings.Default.xls_change)
            {
                // Reached when both saved format flags are true, a state the two radio buttons
                // cannot save because only one of them is ever checked, so defaults are chosen:
                // Excel when some Excel version is present (non-zero), otherwise CSV.
                if (Option.excel_version != 0)
                {
                    this.radioButton_Excel.Checked = true;
                    checkBox_NumRec.Enabled = true;
                    checkBox_NumRec.Checked = false;
                }
                else
                {
                    this.radioButton_CSV.Checked = true;
                    checkBox_NumRec.Enabled = true;
                    checkBox_NumRec.Checked = false;
                }
                if (Option.excel_version >= 12.0)
                {
                    this.checkBox_Xlsx.Enabled = true;
                    checkBox_Xlsx.Checked = false;
                }
                else
                {
                    this.checkBox_Xlsx.Enabled = false;
                    checkBox_Xlsx.Checked = false;
                }

                // Saving here replaces the both-true state, so later openings take the else branch
                // and restore the saved choices.
                Properties.Settings.Default.csv_change = radioButton_CSV.Checked;
                Properties.Settings.Default.xls_change = radioButton_Excel.Checked;
                Properties.Settings.Default.excel_num = checkBox_NumRec.Checked;
                Properties.Settings.Default.excel_xlsx = checkBox_Xlsx.Checked;
                Properties.Settings.Default.Save();
            }
            else
            {
                this.radioButton_CSV.Checked = Properties.Settings.Default.csv_change;
                this.radioButton_Excel.Checked = Properties.Settings.Default.xls_change;
                checkBox_NumRec.Checked = Properties.Settings.Default.excel_num;
                checkBox_Xlsx.Checked = Properties.Settings.Default.excel_xlsx;
            }
            // Whatever was restored, a version of 0 forces CSV and locks the Excel options; below
            // 12 the .xlsx option is forced off.
            if (Option.excel_version == 0)
            {
                if (this.radioButton_Excel.Checked)
                {
                    radioButton_CSV.Checked = true;
                }
                this.radioButton_Excel.Enabled = false;
                checkBox_NumRec.Enabled = false;
            }
            if (Option.excel_version < 12)
            {
                checkBox_Xlsx.Checked = false;
                checkBox_Xlsx.Enabled = false;
            }
            savefilename = "";
            // Fixes the height to CalDPI(220) and the width to CalDPI(608) in debug mode or
            // CalDPI(440) otherwise; Item_preload later raises the height when a file is loaded.
            this.MaximumSize = new System.Drawing.Size(this.Width, func.CalDPI(220));
            this.MinimumSize = new System.Drawing.Size(this.Width, func.CalDPI(220));
            this.Height = func.CalDPI(220);

            if (Option.debugmode)
            {
                this.MaximumSize = new Size(func.CalDPI(608), this.Height);
                this.MinimumSize = new Size(func.CalDPI(608), this.Height);
                this.Width = func.CalDPI(608);
            }
            else
            {
                this.MinimumSize = new System.Drawing.Size(func.CalDPI(440), this.Height);
                this.MaximumSize = new System.Drawing.Size(func.CalDPI(440), this.Height);
                this.Width = func.CalDPI(440);
            }

            // Item_preload takes the first two characters of the serial number, so it is only run
            // when a source file is already known.
            if (csvtrap.ba_data.filename != null)
            {
                Item_preload();
            }

            // If the user declines to create the missing folder the form closes at once, skipping
            // the labels and the fade-in below.
            if (!System.IO.Directory.Exists(Properties.Settings.Default.csv_folder))
            {
                if (MessageBox.Show("ファイル保存のためのフォルダが存在しません\r\nフォルダ\"" + Properties.Settings.Default.csv_folder + "\"を作成しますか？", "保存フォルダエラー", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    System.IO.Directory.CreateDirectory(Properties.Settings.Default.csv_folder);
                }
                else
                {
                    MessageBox.Show("ファイル保存のためのフォルダが存在しません\r\n「データを記録するフォルダを設定します」より設定してください。", "保存フォルダエラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    Close();
                    return;
                }
            }
            // Without a serial number nothing has been loaded, so the conversion settings group is
            // disabled until a file is read.
            if (csvtrap.ba_data.serial_number != null)
            {
                label_Serial.Text = "シリアル番号：" + csvtrap.ba_data.serial_number;
                label_Serial.ForeColor = Color.Black;
                label_FusionTimes.Text = string.Format("総融着回数 {0}回", csvtrap.ba_data.total_fusion_times.ToString());
                groupBox_Henkan.Enabled = true;
            }
            else
            {
                label_Serial.Text = "融着データが読み込まれていません";
                label_Serial.ForeColor = Color.Red;
                label_FusionTimes.Text = "";
                groupBox_Henkan.Enabled = false;
            }

            // The form starts with Opacity 0 from the designer; Opacity only accepts values up to
            // 1, so the loop ends with the form fully opaque.
            for (int i = 0; i < 100; i++)
                Opacity += 1;
        }


        /// <summary>
        /// Keeps the required No. column ticked: an uncheck raises this handler, which sets it
        /// back; setting true when it is already true raises no further event.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_No.Checked = true;
        }

        /// <summary>
        /// Same rule for the required date-and-time column.
        /// </summary>
        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_Datetime.Checked = true;
        }

        /// <summary>
        /// Same rule for the required work-result column.
        /// </summary>
        private void CheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_Sagyoukekka.Checked = true;
        }

        /// <summary>
        /// Keeps the destination extension matched to the chosen format, for example "a.xls"
        /// becomes "a.csv" and "a.csv" becomes "a.xlsx" when .xlsx is ticked. savefilename follows
        /// the text so OK writes the renamed file.
        /// </summary>
        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only to the CSV button, but it still runs when Excel is chosen, because
            // checking Excel unchecks CSV and raises this event with radioButton_CSV.Checked
            // false.
            if (radioButton_CSV.Checked)
            {
                if (textBox_Dest.Text.Length > 3)
                {
                    if (textBox_Dest.Text.Substring(textBox_Dest.Text.Length - 3, 3) == "xls")
                    {
                        textBox_Dest.Text = textBox_Dest.Text.Substring(0, textBox_Dest.Text.Length - 3) + "csv";
                    }
                    // The "xls" test above does not match "a.xlsx", whose last three letters are
                    // "lsx", so this second test handles the four-letter extension.
                    if (textBox_Dest.Text.Substring(textBox_Dest.Text.Length - 4, 4) == "xlsx")
                    {
                        textBox_Dest.Text = textBox_Dest.Text.Substring(0, textBox_Dest.Text.Length - 4) + "csv";
                    }
                }
                checkBox_NumRec.Enabled = false;
                checkBox_Xlsx.Enabled = false;
            }
            else
            {
                if (textBox_Dest.Text.Length > 3 && textBox_Dest.Text.Substring(textBox_Dest.Text.Length - 3, 3) == "csv")
                {
                    if (checkBox_Xlsx.Checked)
                    {
                        textBox_Dest.Text = textBox_Dest.Text.Substring(0, textBox_Dest.Text.Length - 3) + "xlsx";
                    }
                    else
                    {
                        textBox_Dest.Text = textBox_Dest.Text.Substring(0, textBox_Dest.Text.Length - 3) + "xls";
                    }
                }
                checkBox_NumRec.Enabled = true;
                if (Option.excel_version < 12)
                {
                    checkBox_Xlsx.Checked = false;
                    checkBox_Xlsx.Enabled = false;
                }
                else
                {
                    checkBox_Xlsx.Enabled = true;
                }
            }
            savefilename = textBox_Dest.Text;
        }

        /// <summary>
        /// Exports csvfusion with the ticked columns to savefilename in the chosen format and saves
        /// the column list and format choices as the new defaults.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            if (savefilename == "")
            {
                MessageBox.Show("変換先のファイルが指定されていません", "ファイルエラー");
                return;
            }
            // Rereads and re-sorts the source file, from a new TrapData as the first read did, so
            // that the record counts start from zero. The export itself writes csvfusion, which may
            // have been narrowed by the filter dialog. The reread trap is only used below to
            // decide on the confirmation columns.
            TrapData reread = new TrapData();
            reread.ba_data.filename = csvtrap.ba_data.filename;
            FileRead fr = new FileRead(reread, reread.ba_data.filename);
            csvtrap = fr.Fileread;
            Sort st = new Sort(csvtrap);
            csvtrap = st.FirstsortJWEF;

            // Column order here is the order of the output: fixed columns, barcode, work, result,
            // controller, TR, debug, confirmations, all-barcodes, then GPS.
            List<string> List = new List<string>(new string[] { "No.", "作業日・時刻" });
            for (int i = 0; i < checkedListBox_KB.CheckedItems.Count; ++i)
                List.Add(checkedListBox_KB.CheckedItems[i].ToString());
            for (int i = 0; i < checkedListBox_Sagyou.CheckedItems.Count; ++i)
                List.Add(checkedListBox_Sagyou.CheckedItems[i].ToString());
            List.Add("作業結果");
            for (int i = 0; i < checkedListBox_Controler.CheckedItems.Count; ++i)
                List.Add(checkedListBox_Controler.CheckedItems[i].ToString());
            for (int i = 0; i < checkedListBox_TR.CheckedItems.Count; ++i)
                List.Add(checkedListBox_TR.CheckedItems[i].ToString());
            for (int i = 0; i < checkedListBox1.CheckedItems.Count; ++i)
                List.Add(checkedListBox1.CheckedItems[i].ToString());
            // If any single record has dalvabex set, the three confirmation columns are added once
            // for the whole export.
            for (int i = 0; i < csvtrap.fu_data.Length; ++i)
            {
                if (csvtrap.fu_data[i].dalvabex)
                {
                    List.Add("スクレープ確認");
                    List.Add("清掃確認");
                    List.Add("クランプ確認");
                    break;
                }
            }
            // Moves the all-barcodes column to the end of the list so far, placing it after the
            // confirmation columns and before GPS.
            if (List.Contains("全バーコード表示"))
            {
                List.Remove("全バーコード表示");
                List.Add("全バーコード表示");
            }
            // GPS columns are written only for models that set gps_flag, even if GPS items were
            // ticked from saved settings.
            if (gps_flag)
            {
                for (int i = 0; i < checkedListBox_GPS.CheckedItems.Count; ++i)
                    List.Add(checkedListBox_GPS.CheckedItems[i].ToString());
            }
            visible = List.ToArray();
            // The saved list includes the fixed and confirmation columns; Item_preload only ticks
            // names that exist in its lists, so those extra names are ignored when restoring.
            Properties.Settings.Default.dattocsv_list = List;
            Properties.Settings.Default.csv_change = this.radioButton_CSV.Checked;
            Properties.Settings.Default.xls_change = this.radioButton_Excel.Checked;
            Properties.Settings.Default.excel_num = this.checkBox_NumRec.Checked;
            Properties.Settings.Default.excel_xlsx = this.checkBox_Xlsx.Checked;
            Properties.Settings.Default.Save();

            if (radioButton_CSV.Checked)
            {
                ToCSV csv = new ToCSV();
                csv.FusionToCSV(csvfusion, visible, savefilename);
                Activate();
                MessageBox.Show("CSVファイルの作成に成功しました", "変換終了");
            }
            else
            {
                ToExcel excel = new ToExcel();
                // FusionToString turns the records into a grid of cell strings with a parallel
                // header and per-column formats, which Excel_Op then writes to the file.
                string[,] cells = excel.FusionToString(csvfusion, visible, out string[] formats, out string[] header);

                Excel_Ch.Change change = new Excel_Ch.Change();
                change.Excel_Op(header, cells, savefilename, formats);

                // Brings this form back to the front before the success message.
                Activate();
                MessageBox.Show("エクセルファイルの作成に成功しました", "変換終了");
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ticks every item in the barcode, work and controller lists, and the TR and GPS lists
        /// only while they apply to the loaded model; the debug list is left as it is.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox_KB.Items.Count; ++i)
                checkedListBox_KB.SetItemChecked(i, true);
            for (int i = 0; i < checkedListBox_Sagyou.Items.Count; ++i)
                checkedListBox_Sagyou.SetItemChecked(i, true);
            for (int i = 0; i < checkedListBox_Controler.Items.Count; ++i)
                checkedListBox_Controler.SetItemChecked(i, true);
            if (groupBox_TR.Visible)
            {
                for (int i = 0; i < checkedListBox_TR.Items.Count; i++)
                    checkedListBox_TR.SetItemChecked(i, true);
            }
            if (gps_flag)
            {
                for (int i = 0; i < checkedListBox_GPS.Items.Count; ++i)
                    checkedListBox_GPS.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Mirror of Button3_Click that clears the same lists under the same conditions.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox_KB.Items.Count; ++i)
                checkedListBox_KB.SetItemChecked(i, false);
            for (int i = 0; i < checkedListBox_Sagyou.Items.Count; ++i)
                checkedListBox_Sagyou.SetItemChecked(i, false);
            for (int i = 0; i < checkedListBox_Controler.Items.Count; ++i)
                checkedListBox_Controler.SetItemChecked(i, false);
            if (groupBox_TR.Visible)
            {
                for (int i = 0; i < checkedListBox_TR.Items.Count; i++)
                    checkedListBox_TR.SetItemChecked(i, false);
            }
            if (gps_flag)
            {
                for (int i = 0; i < checkedListBox_GPS.Items.Count; ++i)
                    checkedListBox_GPS.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Replaces the loaded data with a newly chosen file, discarding any filter applied to
        /// csvfusion, and reruns Item_preload so the lists, ticks and proposed destination match
        /// the new serial number.
        /// </summary>
        private void Button_Source_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = Properties.Settings.Default.dat_folder;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                //前回のデータを破棄
                csvtrap = new TrapData();
                csvfusion = null;

                csvtrap.ba_data.filename = openFileDialog1.FileName;
                // Reads and sorts in the same order as the caller and Button1_Click, starting from
                // a fresh TrapData.
                FileRead fr = new FileRead(csvtrap, csvtrap.ba_data.filename);
                csvtrap = fr.Fileread;
                Sort st = new Sort(csvtrap);
                csvtrap = st.FirstsortJWEF;
                csvfusion = csvtrap.fu_data;

                label_Serial.Text = "シリアル番号：" + csvtrap.ba_data.serial_number;
                label_Serial.ForeColor = Color.Black;
                label_FusionTimes.Text = string.Format("総融着回数 {0}回", csvtrap.ba_data.total_fusion_times.ToString());
                groupBox_Henkan.Enabled = true;

                Item_preload();
            }
        }

        /// <summary>
        /// Opens the save dialog at the current destination, with the filter set by format; on
        /// cancel the destination stays unchanged.
        /// </summary>
        private void Button6_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = textBox_Dest.Text;
            saveFileDialog1.InitialDirectory = Properties.Settings.Default.csv_folder;
            if (radioButton_CSV.Checked)
                saveFileDialog1.Filter = "CSVファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*";
            else if (checkBox_Xlsx.Checked)
                saveFileDialog1.Filter = "エクセルファイル(*.xlsx)|*.xlsx|全てのファイル(*.*)|*.*";
            else
                saveFileDialog1.Filter = "エクセルファイル(*.xls)|*.xls|全てのファイル(*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                savefilename = saveFileDialog1.FileName;
                textBox_Dest.Text = savefilename;
            }
        }

        /// <summary>
        /// The mask button carries DialogResult.OK, which would close this form when clicked, so
        /// DialogResult is reset to None on both outcomes to keep the form open.
        /// </summary>
        private void Button_Mask_Click(object sender, EventArgs e)
        {
            using (var mask = new FusionMask(csvfusion))
            {
                mask.Owner = this;
                if (mask.ShowDialog() == DialogResult.Cancel)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
                this.DialogResult = DialogResult.None;
                // Only an accepted filter replaces csvfusion; a cancelled one leaves the previous
                // set in place.
                csvfusion = mask.fu();
            }
        }

        /// <summary>
        /// Toggles the trailing "x" of the destination, for example "a.xls" to "a.xlsx" and back,
        /// so the extension follows the checkbox; savefilename is updated to match.
        /// </summary>
        private void CheckBox_Xlsx_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Xlsx.Checked)
            {
                textBox_Dest.Text += "x";
            }
            else
            {
                textBox_Dest.Text = textBox_Dest.Text.Remove(textBox_Dest.Text.Length - 1);
            }
            savefilename = textBox_Dest.Text;
        }

        private void DattoCSV_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Lowers Opacity from 1, where values below 0 are not kept, so the form is fully
            // transparent as it closes.
            for (int i = 0; i < 100; i++)
                Opacity -= 1;
        }

        /// <summary>
        /// Adapts the column lists and window size to the loaded model, restores ticks from
        /// settings and proposes a destination file name that does not yet exist.
        /// </summary>
        private void Item_preload()
        {
            gps_flag = false;
            //工事番号・工区番号項目を有効にする      
            switch (csvtrap.ba_data.serial_number.Substring(0, 2))
            {
                case "PA":
                case "SM":
                    checkedListBox_KB.Height = func.CalDPI(270);
                    groupBox_KB.Height = func.CalDPI(319);
                    // Reinserts the three items only if a previous file removed them; after such a
                    // removal they sit at indices 1 to 3, after the first remaining item.
                    if (!checkedListBox_KB.Items.Contains("工事番号"))
                    {
                        checkedListBox_KB.Items.Insert(1, "工事番号");
                    }
                    if (!checkedListBox_KB.Items.Contains("工区番号"))
                    {
                        checkedListBox_KB.Items.Insert(2, "工区番号");
                    }
                    if (!checkedListBox_KB.Items.Contains("作業者ID"))
                    {
                        checkedListBox_KB.Items.Insert(3, "作業者ID");
                    }
                    groupBox_TR.Visible = false;
                    break;
                case "SF":
                case "SS":
                case "SJ":
                case "SN":
                case "SA":
                case "SB":
                case "SC":
                case "SR":
                case "SK":
                    string model = csvtrap.ba_data.serial_number.Substring(0, 2);
                    // Among the prefixes in this branch, only these four set gps_flag.
                    gps_flag = model == "SF" || model == "SS" || model == "SJ" || model == "SN";
                    checkedListBox_KB.Height = func.CalDPI(228);
                    groupBox_KB.Height = func.CalDPI(280);
                    // These models have no construction, section or worker ID columns, so the
                    // three items are removed and the list and its group are made shorter.
                    if (checkedListBox_KB.Items.Contains("工事番号"))
                    {
                        checkedListBox_KB.Items.Remove("工事番号");
                    }
                    if (checkedListBox_KB.Items.Contains("工区番号"))
                    {
                        checkedListBox_KB.Items.Remove("工区番号");
                    }
                    if (checkedListBox_KB.Items.Contains("作業者ID"))
                    {
                        checkedListBox_KB.Items.Remove("作業者ID");
                    }
                    groupBox_TR.Visible = true;
                    break;
                default:
                    break;
            }

            //Settingの内容でItemをチェックする
            if (Properties.Settings.Default.dattocsv_list == null)
            {
                for (int i = 0; i < checkedListBox_KB.Items.Count; ++i)
                    checkedListBox_KB.SetItemChecked(i, true);
                for (int i = 0; i < checkedListBox_Sagyou.Items.Count; ++i)
                    checkedListBox_Sagyou.SetItemChecked(i, true);
                for (int i = 0; i < checkedListBox_Controler.Items.Count; ++i)
                    checkedListBox_Controler.SetItemChecked(i, true);

                for (int i = 0; i < checkedListBox_TR.Items.Count; i++)
                    checkedListBox_TR.SetItemChecked(i, true);

                for (int i = 0; i < checkedListBox_GPS.Items.Count; ++i)
                    checkedListBox_GPS.SetItemChecked(i, true);
            }
            else
            {
                string[] set = Properties.Settings.Default.dattocsv_list.ToArray();
                foreach (string setstr in set)
                {
                    if (checkedListBox_KB.Items.Contains(setstr))
                        checkedListBox_KB.SetItemChecked(checkedListBox_KB.Items.IndexOf(setstr), true);
                    if (checkedListBox_Sagyou.Items.Contains(setstr))
                        checkedListBox_Sagyou.SetItemChecked(checkedListBox_Sagyou.Items.IndexOf(setstr), true);
                    if (checkedListBox_Controler.Items.Contains(setstr))
                        checkedListBox_Controler.SetItemChecked(checkedListBox_Controler.Items.IndexOf(setstr), true);

                    if (checkedListBox_TR.Items.Contains(setstr))
                        checkedListBox_TR.SetItemChecked(checkedListBox_TR.Items.IndexOf(setstr), true);

                    if (checkedListBox_GPS.Items.Contains(setstr))
                        checkedListBox_GPS.SetItemChecked(checkedListBox_GPS.Items.IndexOf(setstr), true);
                }
            }

            if (gps_flag)
            {
                // On the first GPS model seen with change_3g unset, latitude and longitude are
                // forced on once; saving the flag keeps this from repeating.
                if (!Properties.Settings.Default.change_3g)
                {
                    checkedListBox_GPS.SetItemChecked(checkedListBox_GPS.Items.IndexOf("緯度"), true);
                    checkedListBox_GPS.SetItemChecked(checkedListBox_GPS.Items.IndexOf("経度"), true);

                    Properties.Settings.Default.change_3g = true;
                    Properties.Settings.Default.Save();
                }
            }

            // The GPS group sits lowest on the form, so GPS models get the taller window of
            // CalDPI(632) rather than CalDPI(568).
            if (gps_flag)
            {
                this.MaximumSize = new System.Drawing.Size(this.Width, func.CalDPI(632));
                this.Height = func.CalDPI(632);
            }
            else
            {
                this.MaximumSize = new System.Drawing.Size(this.Width, func.CalDPI(568));
                this.Height = func.CalDPI(568);
            }

            //ファイル名デフォルト設定（ファイル名＋No）
            string trapname = System.IO.Path.GetFileName(csvtrap.ba_data.filename);
            // Strips only the last extension, for example "log.v2.dat" becomes "log.v2".
            trapname = System.IO.Path.GetFileNameWithoutExtension(trapname);

            if (radioButton_CSV.Checked)
            {
                // Counts up until the name is free, for example "log.csv" exists, so "log-1.csv"
                // is tried, then "log-2.csv".
                string newsave = Properties.Settings.Default.csv_folder + "\\" + trapname + ".csv";
                int no = 0;
                while (System.IO.File.Exists(newsave))
                {
                    no++;
                    newsave = Properties.Settings.Default.csv_folder + "\\" + trapname + string.Format("-{0}.csv", no);
                }
                savefilename = newsave;
            }
            else
            {
                string ext;
                if (checkBox_Xlsx.Checked)
                {
                    ext = ".xlsx";
                }
                else
                {
                    ext = ".xls";
                }
                // Same numbering for Excel with the extension kept last, for example "log-1.xlsx".
                string newsave = Properties.Settings.Default.csv_folder + "\\" + trapname + ext;
                int no = 0;
                while (System.IO.File.Exists(newsave))
                {
                    no++;
                    newsave = Properties.Settings.Default.csv_folder + "\\" + trapname + string.Format("-{0}", no) + ext;
                }
                savefilename = newsave;
            }
            // Shows the proposed path; savefilename already holds the same value, so OK can export
            // without opening the save dialog.
            textBox_Dest.Text = savefilename;
        }
    }
}
