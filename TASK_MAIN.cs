/*
 * Main window of a tool that gets fusion and error records, either from a controller over a serial
 * port or from a saved .dat file, and opens chart windows on them. The constructor copies settings
 * into the static Option class, reads the installed Excel version, creates the data folders on
 * first run and maps the Windows version to a name. Both load buttons lead to Fileread, which
 * checks for open charts with OpenCheck, parses the file with FileRead, orders it with Sort,
 * updates the labels and then opens the CSV dialog or the Basic_Data chooser. The loaded TrapData
 * in trap is shared by every button, and the static Option open flags make a chart button bring an
 * existing chart to the front instead of opening a second one. An update check runs on a
 * background thread and returns to the UI thread through Invoke before it shows any dialog.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Net.NetworkInformation;
using System.Drawing.Printing;
using Microsoft.Win32;


namespace TASK
{
    public partial class TASK_MAIN : Form
    {
        // 
        // データに関連する変数
        //
        TrapData trap;
        /// <summary>
        /// True only while trap holds a parsed file; the chart buttons refuse to run while it is
        /// false.
        /// </summary>
        bool trapread;

        /// <summary>
        /// Placeholder instances; each one is replaced by a new chart built from trap when that
        /// chart is opened.
        /// </summary>
        internal FusionChartJWEF fusionchart = new FusionChartJWEF();
        internal ErrorChart errorchart = new ErrorChart();
        /// <summary>
        /// Five slots for extra detail windows, used together with extraopen at the same index.
        /// </summary>
        internal FusionChartDetailJWEF[] extradetail = new FusionChartDetailJWEF[5];


        // 
        // シリアル通信に関連する変数
        //
        delegate void Serialread();
        /// <summary>
        /// Tells Fileread to open the file named by Option.datfilename from the serial read instead
        /// of showing the file dialog; Fileread clears it once it has used it.
        /// </summary>
        bool serialopenflag;

        /// <summary>
        /// extraopen[i] is true while slot i of extradetail is in use, and ExtraDetail fills only
        /// slots whose flag is false.
        /// </summary>
        internal bool[] extraopen = new bool[5];

        //
        // バージョンチェックに関連する変数
        //
        delegate void UpdateApps();

        //
        // 隠しデバッグモードに関するフラグ
        // 
        int debugmodestep;

        //
        // バージョン情報取得用
        //
        DataRow downdr;

        //
        // 自動Excel変換
        //
        bool auto_excel = false;

        //
        // コンストラクタ
        //
        public TASK_MAIN()
        {
            InitializeComponent();


            // The open flags are static, so they are cleared at startup before any chart button
            // reads them.
            Option.erroropen = false;
            Option.fusionopen = false;
            Option.fusiondetailopen = false;

            // Any value of the mode setting other than "debug" turns debug mode off.
            if (Properties.Settings.Default.mode == "debug")
            {
                Option.debugmode = true;
            }
            else
            {
                Option.debugmode = false;
            }

            Option.rexusb = Properties.Settings.Default.rexusb;

            Option.target = Properties.Settings.Default.target;

            Option.target_machines = Properties.Settings.Default.target_machines;

            Option.target_new = Properties.Settings.Default.target_new;

            try
            {
                // Excel is started through COM by its ProgID only to read its Version property;
                // when Excel is not installed the ProgID lookup yields no type and the call
                // throws, which the catch turns into version 0.
                var excelApp = Activator.CreateInstance(Type.GetTypeFromProgID("Excel.Application"));

                var v = excelApp.GetType().InvokeMember("Version", System.Reflection.BindingFlags.GetProperty, null, excelApp, null).ToString();

                // A version string such as "16.0" parses to 16; a string that does not parse as a
                // double gives 0, the same value used when Excel is missing.
                if (!double.TryParse(v, out Option.excel_version)) Option.excel_version = 0;

                // Excel is told to quit and the COM reference is released, so the probe does not
                // leave an Excel process running.
                excelApp.GetType().InvokeMember("Quit", System.Reflection.BindingFlags.InvokeMethod, null, excelApp, null);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
            }
            catch
            {
                Option.excel_version = 0;
            }

            //タイトルバーにバージョンを表示
            Text = "Trace Ability Service Kit for " + Option.target + " Ver.2";


            // Only the GEF and EFC targets get a window icon; every other target hides the icon.
            switch (Option.target)
            {
                case "GEF":
                    ShowIcon = true;
                    Icon = Properties.Resources.GEFicon;
                    break;
                case "EFC":
                    ShowIcon = true;
                    Icon = Properties.Resources.EFCicon;
                    break;
                default:
                    ShowIcon = false;
                    break;
            }

            // The value "default" marks a folder that was never chosen; it is replaced by the full
            // path under My Documents and saved, so the folder is created only on the first run.
            if (Properties.Settings.Default.dat_folder == "default")
            {
                //ファイルの保存先のフォルダを"My Document\taskdata\dat"とします。
                string address = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\taskdata\dat";
                //指定したフォルダがない場合は、作成する。
                if (!Directory.Exists(address))
                {
                    Directory.CreateDirectory(address);
                }

                Properties.Settings.Default.dat_folder = address;
                Properties.Settings.Default.Save();
            }

            if (Properties.Settings.Default.csv_folder == "default")
            {
                //フォルダのアドレスは”My Document\taskdata\csv”とします。
                string address = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\taskdata\csv";
                //指定したフォルダがない場合は、作成する。
                if (!Directory.Exists(address))
                {
                    Directory.CreateDirectory(address);
                }

                Properties.Settings.Default.csv_folder = address;
                Properties.Settings.Default.Save();
            }
            // Reading Handle creates the window handle. The ratio is measured against 96 dpi, so a
            // 144 dpi screen gives 1.5.
            using (var g = Graphics.FromHwnd(Handle))
            {
                Option.dpiratio = g.DpiY / 96f;
            }

            var osInfo = Environment.OSVersion;
            // Windows versions with major number 4 or lower close the form straight from the
            // constructor, and the return skips the version mapping below.
            if (osInfo.Version.Major <= 4)
            {
                MessageBox.Show("このバージョンのWindowsには対応していません" + Environment.NewLine +
                                "対応OSは Windows Vista , 7 , 8 , 8.1 です", "エラー");
                Close();
                return;
            }

            // Major 5 maps minor 0 and 1 to "2000" and "XP", major 6 maps minors 0 to 3 to "Vista"
            // through "8.1", and any other pair gives "maybe".
            if (osInfo.Version.Major == 5)
            {
                switch (osInfo.Version.Minor)
                {
                    case 0: Option.os_version = "2000"; break;
                    case 1: Option.os_version = "XP"; break;
                    default: Option.os_version = "maybe"; break;
                }
            }
            else if (osInfo.Version.Major == 6)
            {
                switch (osInfo.Version.Minor)
                {
                    case 0: Option.os_version = "Vista"; break;
                    case 1: Option.os_version = "7"; break;
                    case 2: Option.os_version = "8"; break;
                    case 3: Option.os_version = "8.1"; break;
                    default: Option.os_version = "maybe"; break;
                }
            }
            else Option.os_version = "maybe";

            // On Windows 2000 the first instruction label is replaced, because USB is not detected
            // automatically there and the user must choose a port.
            if (Option.os_version == "2000")
            {
                label1.Text = "Windows2000では、USB自動認識は作動しません" + Environment.NewLine +
                              "ポート選択を行ってデータを転送するか" + Environment.NewLine +
                              "以前の融着履歴データを読み込んでください";
            }

        }

        //
        //Form_Shownイベントハンドラ
        //
        private void TASK_MAIN_Shown(object sender, EventArgs e)
        {

            // The designer sets Opacity to 0, so the form stays invisible until it is shown.
            // Opacity is capped at 1, so this loop leaves the form fully opaque.
            for (int i = 0; i < 100; i++)
            {
                Opacity += 1.0;
            }

            if (Properties.Settings.Default.update_flag)
            {
                // The thread is a background thread, so an update check still running does not
                // keep the process alive after the window closes.
                Thread thr = new Thread(new ThreadStart(UpCheckThread)) { IsBackground = true };
                thr.Start();
            }

            // Any leftover TASKVERUP folder in the temp directory is deleted together with its
            // contents, and a failure such as a file in use is ignored so that startup carries on.
            if (Directory.Exists(Path.GetTempPath() + "TASKVERUP"))
            {
                try
                {
                    Directory.Delete(Path.GetTempPath() + "TASKVERUP", true);
                }
                catch (Exception)
                {
                }
            }

        }
        //
        //Form_Closingイベントハンドラ
        //
        private void TASK_MAIN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Opacity cannot go below 0, so the form is hidden before it closes.
            for (int i = 0; i < 100; i++)
            {
                Opacity -= 1.0;
            }
        }
        //
        //toolStripButton1_Clickイベントハンドラ
        //
        private void シリアルポート選択_Click(object sender, EventArgs e)
        {
            // comport is cleared first so a cancelled port dialog is seen as null and nothing is
            // read; datfilename likewise, so a read that saves no file opens none.
            Option.comport = null;
            Option.datfilename = null;

            using (var myform = new PortSelect())
            {
                myform.Location = new Point(Location.X, Location.Y + 78);
                myform.ShowDialog();
            }


            // A null port means the port dialog was closed without choosing a port, so the serial
            // read is skipped.
            if (Option.comport == null) return;

            // Serial shows the read dialog, which may set Option.datfilename to the file it saved.
            Serial();

            // Without a saved file there is nothing to load, so serialopenflag stays false.
            if (Option.datfilename == null) return;

            serialopenflag = true;
            Fileread();

        }




        //
        //toolStripButton3_Clickイベントハンドラ
        //
        private void ファイル読み込み_Click(object sender, EventArgs e)
        {
            //datファイルを開く
            auto_excel = false;
            // auto_excel is cleared just above, so a file opened here always goes to the
            // Basic_Data chooser and never to the automatic CSV dialog.
            Fileread();

        }

        //
        //toolStripButton4_Clickイベントハンドラ
        //
        private void エラー記録_Click(object sender, EventArgs e)
        {
            // trapread is false before the first load and after a load whose fusion data came back
            // null.
            if (!trapread)
            {
                MessageBox.Show("データが読み込まれていません。\nコントローラからデータを読み出すか\n" +
                                "以前の融着データを読み込ませてください");
                return;
            }

            // er_data is checked only after trapread, because trap may still be null when nothing
            // has been loaded.
            if (trap.er_data.Length == 0)
            {
                MessageBox.Show("エラーデータは存在しません", "確認");
                return;
            }

            // When an error chart is already open it is only activated, so the same data never
            // gets two error windows.
            if (!Option.erroropen)
            {
                Option.erroropen = true;

                // The chart is built from the current trap, so it shows whichever file was loaded
                // last.
                errorchart = new ErrorChart(trap);

                errorchart.Location = new Point(Location.X, Location.Y + 78);

                // As an owned form the chart is minimized and closed together with the main
                // window.
                AddOwnedForm(errorchart);
                errorchart.Show();

            }
            else
            {
                errorchart.Activate();
            }
        }
        //
        //融着記録_Clickイベントハンドラ
        //
        private void 融着記録_Click(object sender, EventArgs e)
        {
            if (!trapread)
            {
                MessageBox.Show("データが読み込まれていません。\r\nコントローラからデータを読み出すか\r\n以前の融着データを読み込ませてください");
                return;
            }

            // An empty fusion array gives a message instead of an empty chart.
            if (trap.fu_data.Length == 0)
            {
                MessageBox.Show("融着データが存在しません", "確認");
                return;
            }

            // Option.fusionopen plays the same role for the fusion chart that Option.erroropen
            // plays for the error chart.
            if (!Option.fusionopen)
            {

                fusionchart = new FusionChartJWEF(trap);

                fusionchart.Location = new Point(Location.X, Location.Y + 78);

                // Setting Owner has the same effect as calling AddOwnedForm, which the error chart
                // uses.
                fusionchart.Owner = this;

                Option.fusionopen = true;

                fusionchart.Show();
            }
            else
            {
                fusionchart.Activate();
            }
        }

        //  
        //  csv変換ボタン
        //
        private void ToolStripButton2_Click(object sender, EventArgs e)
        {
            // The CSV dialog may load a different file itself and hands its data back in csvtrap.
            using (var csvform = new DattoCSVJWEF(trap))
            {
                csvform.ShowDialog();

                TrapData result = csvform.csvtrap;

                // A different file name means the dialog loaded new data, so that data replaces
                // trap and the labels are refreshed; the same name keeps the current data.
                if (trap.ba_data.filename != result.ba_data.filename)
                {
                    trap = result;
                    label3.Text = trap.ba_data.serial_number + "";
                    label4.Text = $"エラーデータ数： {trap.er_data.Length}";
                    label5.Text = $"融着データ数 ： {trap.fu_data.Length}";
                    label4.Visible = true;
                    label5.Visible = true;
                    trapread = true;
                }
            }
        }


        //
        //オプションボタン_Clickイベントハンドラ
        //
        private void オプションボタン_Click(object sender, EventArgs e)
        {

            using (var myform = new FolderOption())
            {
                myform.ShowDialog();
            }

        }

        //
        //toolStripButton6_Clickイベントハンドラ
        //
        private void ToolStripButton6_Click(object sender, EventArgs e)
        {
            using (var myform = new VersionInfo())
            {
                myform.ShowDialog();
            }


        }





        //
        //バージョン情報確認用スレッド
        //

        private void UpCheckThread()
        {

            Functions myfunc = new Functions();

            // With no network connection the check ends at once and no update dialog appears.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                downdr = myfunc.InternetVersionCheck("GEF");
                if (downdr != null)
                {
                    // The update dialog must be shown on the UI thread, so Invoke runs
                    // UpdateExecute there and this thread waits until it returns.
                    this.Invoke(new UpdateApps(UpdateExecute));
                }
            }


        }
        private void UpdateExecute()
        {

            using (var verup = new Update(downdr))
            {
                // OK from the update dialog closes the main window, which ends the session.
                if (verup.ShowDialog() == DialogResult.OK)
                {
                    Close();
                }
            }


        }

        //  
        //   隠しデバッグモード
        //
        private void TASK_MAIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each expected key moves one step on: the keys "Debug+" go through steps 1 to 6 and
            // "cable+" through steps 11 to 16. Any other key resets the step to 0 without being
            // checked as a new first key, so "DeDebug+" ends at 0 and the full sequence has to be
            // typed again.
            switch (debugmodestep)
            {
                case 0: if (e.KeyChar == 'D') { debugmodestep = 1; }
                    else if (e.KeyChar == 'c') { debugmodestep = 11; }
                    else { debugmodestep = 0; }
                    break;
                case 1: if (e.KeyChar == 'e') { debugmodestep = 2; }
                    else { debugmodestep = 0; }
                    break;
                case 2: if (e.KeyChar == 'b') { debugmodestep = 3; }
                    else { debugmodestep = 0; }
                    break;
                case 3: if (e.KeyChar == 'u') { debugmodestep = 4; }
                    else { debugmodestep = 0; }
                    break;
                case 4: if (e.KeyChar == 'g') { debugmodestep = 5; }
                    else { debugmodestep = 0; }
                    break;
                case 5: if (e.KeyChar == '+') { debugmodestep = 6; }
                    else { debugmodestep = 0; }
                    break;
                case 11: if (e.KeyChar == 'a') { debugmodestep = 12; }
                    else { debugmodestep = 0; }
                    break;
                case 12: if (e.KeyChar == 'b') { debugmodestep = 13; }
                    else { debugmodestep = 0; }
                    break;
                case 13: if (e.KeyChar == 'l') { debugmodestep = 14; }
                    else { debugmodestep = 0; }
                    break;
                case 14: if (e.KeyChar == 'e') { debugmodestep = 15; }
                    else { debugmodestep = 0; }
                    break;
                case 15: if (e.KeyChar == '+') { debugmodestep = 16; }
                    else { debugmodestep = 0; }
                    break;
                default: debugmodestep = 0;
                    break;



            }

            // Step 6 shows the debug options; the step is reset afterwards so that a new sequence
            // can begin.
            if (debugmodestep == 6)
            {
                using (var debugoption = new DebugOption())
                {
                    debugoption.ShowDialog();
                }
                debugmodestep = 0;
                // The title is rebuilt from Option.target without the " Ver.2" suffix, so a target
                // changed in the debug dialog shows at once.
                Text = "Trace Ability Service Kit for " + Option.target;
            }

            else if (debugmodestep == 16)
            {
                // Step 16 opens the same dialog through its bool constructor and leaves the title
                // as it is.
                using (var debugoption = new DebugOption(true))
                {
                    debugoption.ShowDialog();
                }
                debugmodestep = 0;
            }

            
        }
        //
        // ここからメソッド
        //
        private void Serial()
        {

            using (var myform = new SerialRead())
            {
                // The checkbox starts from the saved setting, and its final state is saved again,
                // so the choice carries over to the next serial read.
                myform.checkBox_Excel.Checked = Properties.Settings.Default.auto_excel;
                myform.Location = new Point(Location.X, Location.Y + 78);
                myform.ShowDialog();
                // auto_excel decides in Fileread whether the data goes straight to the CSV dialog.
                auto_excel = myform.checkBox_Excel.Checked;
                Properties.Settings.Default.auto_excel = myform.checkBox_Excel.Checked;
                Properties.Settings.Default.Save();
            }


        }
        //
        //Fileread
        //
        private void Fileread()
        {
            // When the user declines to throw away the open data, the load stops before trap is
            // touched.
            if (!OpenCheck())
            {
                return;
            }
            // After a serial read the file comes from Option.datfilename; otherwise the user
            // chooses a .dat file starting in the saved data folder, and cancelling keeps the
            // current trap.
            if (serialopenflag)
            {
                trap = new TrapData();

                //シリアル通信で取得したファイルを開く
                trap.ba_data.filename = Option.datfilename;
                // The flag is cleared at once, so a later file load shows the dialog again.
                serialopenflag = false;
            }
            else
            {
                //ファイルダイアログの初期設定
                openFileDialog1.InitialDirectory = Properties.Settings.Default.dat_folder;
                //OKボタンが押されたでは、ファイルのパスを表示
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    trap = new TrapData();
                    trap.ba_data.filename = openFileDialog1.FileName;
                }
                else
                {
                    return;
                }
            }
            // trapread is set before the file is parsed and cleared again when parsing gives no
            // records.
            trapread = true;

            // FileRead parses the named file into the TrapData it returns, and that result
            // replaces trap.
            FileRead fileread = new FileRead(trap, trap.ba_data.filename);
            trap = fileread.Fileread;

            //もし融着データがcsvにされていたら処理を抜ける
            if (trap.fu_data == null) { trapread = false; return; }

            // Firstsort returns the records in their first order, which the labels and charts then
            // use.
            Sort Datasort = new Sort(trap);
            trap = Datasort.Firstsort;

            // Adding "" turns the serial number into a string, whatever its type.
            label3.Text = trap.ba_data.serial_number + "";
            label4.Text = $"エラーデータ数： {trap.er_data.Length}";
            label5.Text = $"融着データ数 ： {trap.fu_data.Length}";
            label4.Visible = true;
            label5.Visible = true;

            // With no records of either kind no chart can be opened, so only the total fusion
            // count from the basic data is shown.
            if (trap.er_data.Length == 0 && trap.fu_data.Length == 0)
            {
                MessageBox.Show($"エラーデータ・融着データ共に記録がありません" +
                $"\r\n\r\n総融着回数　：　{trap.ba_data.total_fusion_times} 回",
                $"製造番号：{trap.ba_data.serial_number}");
                return;
            }

            // Auto Excel conversion applies to one serial read only and is turned off afterwards; a
            // read from a file shows the Basic_Data dialog.
            if (auto_excel)
            {
                //Excel変換処理
                using (var csvform = new DattoCSVJWEF(trap))
                {
                    csvform.ShowDialog();
                    TrapData result = csvform.csvtrap;
                    if (trap.ba_data.filename != result.ba_data.filename)
                    {
                        trap = result;
                        label3.Text = trap.ba_data.serial_number + "";
                        label4.Text = $"エラーデータ数： {trap.er_data.Length}";
                        label5.Text = $"融着データ数 ： {trap.fu_data.Length}";
                        label4.Visible = true;
                        label5.Visible = true;
                        trapread = true;
                    }
                }
                auto_excel = false;
            }
            else
            {
                //融着確認の流れ
                using (var myform = new Basic_Data(trap))
                {
                    myform.Location = new Point(Location.X, Location.Y + 78);
                    // Yes opens the error chart and No opens the fusion chart; any other result
                    // opens nothing. OpenCheck has already closed the earlier charts, so the open
                    // flags are set here without being checked.
                    switch (myform.ShowDialog())
                    {
                        case DialogResult.Yes:
                            Option.erroropen = true;

                            errorchart = new ErrorChart(trap);

                            errorchart.Location = new Point(Location.X, Location.Y + 78);

                            AddOwnedForm(errorchart);
                            errorchart.Show();
                            break;
                        case DialogResult.No:
                            Option.fusionopen = true;

                            fusionchart = new FusionChartJWEF(trap);

                            fusionchart.Location = new Point(Location.X, Location.Y + 78);

                            fusionchart.Owner = this;

                            fusionchart.Show();
                            break;

                    }
                }
            }
        }
        //
        //Directfusionchart
        //
        public void Directfusionchart(ulong dateall)
        {
            // The chart is created only when none is open, so a call made while a chart is open
            // reuses it and shows the selection in the same window.
            if (!Option.fusionopen)
            {

                fusionchart = new FusionChartJWEF(trap);

                fusionchart.Location = new Point(Location.X, Location.Y + 78);

                Option.fusionopen = true;

                AddOwnedForm(fusionchart);
            }
            // Show is called in both cases, so a chart created just above appears before
            // DirectSelect runs on it.
            fusionchart.Show();
            // DirectSelect receives the dateall value unchanged from the caller.
            fusionchart.DirectSelect(dateall);
        }
        //
        //Openチェック
        //
        private bool OpenCheck()
        {
            // The question appears only when some chart or detail window is flagged open; Cancel
            // is the default button, so pressing Enter keeps the current data.
            if (Option.erroropen || Option.fusionopen || Option.fusiondetailopen)
            {
                if (MessageBox.Show("既に開いているデータがあります。\nこのデータを破棄して新しいデータを開きますか？",
                                "重複オープンエラー",
                               MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    // Only the error chart and the fusion chart are closed here, each one only
                    // when its flag is set.
                    if (Option.erroropen)
                    {
                        errorchart.Close();
                    }
                    if (Option.fusionopen)
                    {
                        fusionchart.Close();
                    }
                }
                else { return false; }

            }
            return true;
        }

        //
        //Extradetail
        //
        internal void ExtraDetail(TrapData.FusionData[] detail_fusion, int detail_index)
        {
            // 99 lies outside the slot range 0 to 4, so it still being 99 after the loop means no
            // slot was free.
            int stt = 99;

            // The first free slot is used, so with slots 0 and 1 busy the next window goes into
            // slot 2.
            for (int i = 0; i < 5; i++)
            {
                if (!extraopen[i])
                {
                    extradetail[i] = new FusionChartDetailJWEF();
                    extradetail[i].ExtraDetail(detail_fusion, detail_index, i);
                    // Each slot has a fixed position 50 pixels to the right of the one before, so
                    // slot 2 opens at (100, 0).
                    extradetail[i].Location = new Point(i * 50, 0);
                    extradetail[i].Show();
                    stt = i;
                    extraopen[i] = true;
                    AddOwnedForm(extradetail[i]);
                    break;
                }
            }

            // The message appears only when all five slots are in use, and in that case no window
            // is opened.
            if (stt == 99) { MessageBox.Show("別窓は最大で５枚までです", "エラー"); }
        }
    }
}
