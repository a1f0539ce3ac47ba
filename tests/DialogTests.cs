/*
 * Xunit tests that drive the main window and its dialogs through buttons, key presses and private
 * members. UI.WhenShown arms a handler that acts on a form once it appears, so it is set up before
 * the click that opens that form. Results are checked in Settings.Default, the Option statics,
 * window texts and files. The serial tests feed a byte transfer to SerialRead.Receive and compare
 * the saved .dat file.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;
using Settings = TASK.Properties.Settings;

namespace TASK.Tests
{
    /// <summary>
    /// The dialogs of the main window, driven through their own buttons.
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void MainWindowTitleNamesTheTargetSetting()
        {
            using (TASK_MAIN main = UI.Main("JWEF"))
            {
                Assert.Equal("Trace Ability Service Kit for JWEF Ver.2", main.Text);
            }
        }

        [Fact]
        public void FolderOptionSavesTheFoldersOnOkOnly()
        {
            using (TASK_MAIN main = UI.Main())
            {
                string dat = Settings.Default.dat_folder;
                ToolStripItem button = ((ToolStrip)main.Controls["toolStrip1"]).Items["オプションボタン"];
                // Cancel runs first, so the folders can only have changed through the later OK.
                foreach (string close in new[] { "button_Cancel", "button_OK" })
                {
                    UI.WhenShown<FolderOption>(f =>
                    {
                        UI.Control<TextBox>(f, "textBox_Dat").Text = "/data/dat";
                        UI.Control<TextBox>(f, "textBox_Csv").Text = "/data/csv";
                        UI.Click(f, close);
                    });
                    // The click returns after the handler has closed the dialog.
                    button.PerformClick();
                    if (close == "button_Cancel")
                        Assert.Equal(dat, Settings.Default.dat_folder);
                }
                // These hold only because the OK pass saved both folders.
                Assert.Equal("/data/dat", Settings.Default.dat_folder);
                Assert.Equal("/data/csv", Settings.Default.csv_folder);
            }
        }

        static void Type(TASK_MAIN main, string keys)
        {
            // Each character goes to the private OnKeyPress as if typed, so "Debug+" and "cable+"
            // work as key sequences.
            foreach (char key in keys)
                Private.Call(main, "OnKeyPress", new KeyPressEventArgs(key));
        }

        [Fact]
        public void DebugOptionSavesModeAndTargetOnOkAndTheCableOnItsOwnDialog()
        {
            using (TASK_MAIN main = UI.Main())
            {
                void DebugGef(string close)
                {
                    UI.WhenShown<DebugOption>(d =>
                    {
                        UI.Control<CheckBox>(d, "checkBox_Debug").Checked = true;
                        UI.Control<TextBox>(d, "textBox_Target").Text = "GEF";
                        UI.Click(d, close);
                    });
                    Type(main, "Debug+");
                }

                // After Cancel, mode and target keep their starting values.
                DebugGef("button_Cancel");
                Assert.Equal("normal", Settings.Default.mode);
                Assert.Equal("MEF , JWEF , BEF", Settings.Default.target);

                // After OK, the mode, Option.debugmode, the target and the window title all change
                // together.
                DebugGef("button_OK");
                Assert.Equal("debug", Settings.Default.mode);
                Assert.True(Option.debugmode);
                Assert.Equal("GEF", Settings.Default.target);
                Assert.Equal("Trace Ability Service Kit for GEF", main.Text);

                // rexusb starts true in both places, so false afterwards shows that the OK of this
                // dialog wrote both.
                Settings.Default.rexusb = true;
                Option.rexusb = true;
                UI.WhenShown<DebugOption>(d =>
                {
                    UI.Control<CheckBox>(d, "checkBox_Rexusb").Checked = false;
                    UI.Click(d, "button_OK");
                });
                Type(main, "cable+");
                Assert.False(Settings.Default.rexusb);
                Assert.False(Option.rexusb);
                // debugmode is reset so later tests start outside debug mode.
                Option.debugmode = false;
            }
        }

        [Fact]
        public void UpdateDownloadsExtractsAndStartsTheSetup()
        {
            string source = Temp.Folder();
            string setup = Path.Combine(source, "setup.exe");
            // The compiled setup.exe writes started.txt into its own folder, which proves it ran
            // from where Update extracted it.
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = setup },
                "class Setup { static void Main() { System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, \"started.txt\"), \"\"); } }");
            Assert.Empty(built.Errors);
            string zip = Path.Combine(source, "TASKSETUP.zip");
            using (var archive = new Ionic.Zip.ZipFile())
            {
                archive.AddFile(setup, "");
                archive.Save(zip);
            }
            var table = new DataTable("TASKVER");
            foreach (string column in new[] { "Name", "Maj", "Min", "Bui", "Url" })
                table.Columns.Add(column);
            // Values follow the column order Name, Maj, Min, Bui, Url, and the file URI lets
            // WebRequest read the zip from disk.
            DataRow row = table.Rows.Add("GEF", "2", "1", "0", new Uri(zip).AbsoluteUri);
            string folder = Path.GetTempPath() + "TASKVERUP";
            // Removing the folder first means setup.exe can only exist later if this run extracted
            // it.
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);

            UI.WhenShown<Update>(u => UI.Click(u, "button_OK"));
            using (var update = new Update(row))
            {
                Assert.Equal(DialogResult.OK, update.ShowDialog());
            }

            Assert.True(File.Exists(Path.Combine(folder, "setup.exe")));
            string started = Path.Combine(folder, "started.txt");
            // The setup is started without waiting, so the test polls up to 100 × 100 ms = 10 s
            // for its file.
            for (int wait = 0; wait < 100 && !File.Exists(started); wait++)
                Thread.Sleep(100);
            Assert.True(File.Exists(started));
        }

        [Fact]
        public void BasicDataButtonsOpenTheErrorListOrTheFusionList()
        {
            using (TASK_MAIN main = UI.Main())
            {
                Option.datfilename = FileReadTests.Mef2File().Save();
                UI.WhenShown<Basic_Data>(b => UI.Click(b, "button_Error"));
                // The flag is set again before the second Fileread as well.
                Private.Set(main, "serialopenflag", true);
                Private.Call(main, "Fileread");
                Assert.True(main.errorchart.Visible);
                // The test file gives two error rows and, below, two fusion rows.
                Assert.Equal(2, UI.Control<ListView>(main.errorchart, "listView_Error").Items.Count);
                main.errorchart.Close();

                UI.WhenShown<Basic_Data>(b => UI.Click(b, "button_Fusion"));
                Private.Set(main, "serialopenflag", true);
                Private.Call(main, "Fileread");
                Assert.True(main.fusionchart.Visible);
                Assert.Equal(2, main.fusionchart.listView1.Items.Count);
                main.fusionchart.Close();
            }
        }

        // 32 header bytes: the lead byte, the model code and the BCD serial 5678
        static byte[] Header(char lead, string model) =>
            new byte[] { (byte)lead, (byte)model[0], (byte)model[1], 0x56, 0x78 }.Concat(new byte[27]).ToArray();

        // the error records, the first of them in use, two fusion records and the 0x0D that ends the data
        static byte[] Records(int errors)
        {
            // Eight bytes per error record, and byte 6 set to 0xAA marks the first one.
            var error = new byte[errors * 8];
            error[6] = 0xAA;
            // Two 128-byte records of 0x24, except indexes 126 and 254, which are 0xAA.
            var fusions = Enumerable.Range(0, 2 * 128).Select(i => (byte)(i % 128 == 126 ? 0xAA : 0x24));
            return error.Concat(fusions).Concat(new byte[] { 0x0D }).ToArray();
        }

        // Hands the transfer to SerialRead.Receive in two chunks, as the port's handler does, from the given step
        static void Receive(byte[] sent, int step, byte fast_tr = 0, int errors = 256)
        {
            // Each call saves into a new folder, and the null name shows that Receive set it.
            Settings.Default.dat_folder = Temp.Folder();
            Option.datfilename = null;
            // a parse that goes wrong ends in this message
            System.Windows.Forms.Timer error = UI.WhenShown<Form>(box => box.Close(), box => box.Text == "例外エラー");
            using (var serial = new SerialRead())
            {
                UI.Control<ProgressBar>(serial, "progressBar2").Maximum = errors;
                UI.Control<ProgressBar>(serial, "progressBar3").Maximum = 3500;
                Private.Set(serial, "step_count", step);
                Private.Set(serial, "fast_tr", fast_tr);
                Private.Set(serial, "error_count", errors);
                // The split at 1000 bytes makes Receive join data across chunks; with 256 errors
                // the transfer is 32 + 2048 + 256 + 1 = 2337 bytes.
                Private.Call(serial, "Receive", sent.Take(1000).ToArray());
                Private.Call(serial, "Receive", sent.Skip(1000).ToArray());
            }
            // Stopping the timer keeps it from closing boxes of later tests.
            error.Stop();
        }

        /// <summary>
        /// The final 0x0D is replaced by 0D 0A FF FF, which is how the saved file is expected to
        /// end.
        /// </summary>
        static byte[] Saved(byte[] sent) => sent.Take(sent.Length - 1).Concat(new byte[] { 0x0D, 0x0A, 0xFF, 0xFF }).ToArray();

        [Fact]
        public void SerialReceiveSavesTheOldProtocolTransferAsADatFile()
        {
            byte[] sent = Header('s', "MA").Concat(Records(256)).ToArray();

            Receive(sent, 1);

            // The name is date, model and serial, e.g. 20240630MA5678.dat, compared with '/' so
            // the check does not depend on the separator.
            Assert.Equal(Path.Combine(Settings.Default.dat_folder, DateTime.Now.ToString("yyyyMMdd") + "MA5678.dat"), Option.datfilename.Replace('\\', '/'));
            Assert.Equal(Saved(sent), File.ReadAllBytes(Option.datfilename));
        }

        [Fact]
        public void SerialReceiveReadsTheHeaderAfterTheFastLinkMarkerAndAfterAnShBlock()
        {
            // on the fast link the header follows the 0D 0A FF FF marker in the same chunk
            byte[] data = Header('s', "SE").Concat(Records(0x2000)).ToArray();
            // 0x2000 errors give 65536 error bytes, and the expected file is data alone, so the
            // bytes up to and including the marker are not saved.
            Receive(new byte[] { 0x00, 0x55, 0x0D, 0x0A, 0xFF, 0xFF }.Concat(data).ToArray(), 20, 0xAA, 0x2000);
            Assert.Equal(Saved(data), File.ReadAllBytes(Option.datfilename));

            // an SH block is followed by the header that decides how to go on
            byte[] sent = Header('s', "SH").Concat(Header('s', "MA")).Concat(Records(256)).ToArray();
            Receive(sent, 1);
            // Both the SH header and the header after it are saved.
            Assert.Equal(Saved(sent), File.ReadAllBytes(Option.datfilename));
        }

        [Fact]
        public void SerialReadOfAPortThatDoesNotOpenSaysSoAndOpensNoEarlierFile()
        {
            using (TASK_MAIN main = UI.Main())
            {
                // the file of an earlier read
                Option.datfilename = FileReadTests.Mef2File().Save();
                System.Windows.Forms.Timer basic = UI.WhenShown<Basic_Data>(b => b.Close());
                UI.WhenShown<PortSelect>(p =>
                {
                    var port = UI.Control<ComboBox>(p, "comboBox_Port");
                    // A port name that cannot exist is added and selected, so the port cannot
                    // open.
                    port.SelectedIndex = port.Items.Add("/dev/task-missing");
                    // Armed inside the handler, so it only closes the error box raised by this OK.
                    UI.WhenShown<Form>(box => box.Close(), box => box.Text == "通信ポートエラー");
                    UI.Click(p, "button_OK");
                });
                ((ToolStrip)main.Controls["toolStrip1"]).Items["シリアルポート選択"].PerformClick();
                // The Basic_Data handler is stopped here, since no earlier file is expected to
                // open.
                basic.Stop();

                Assert.Null(Option.datfilename);
                Assert.False(UI.Control<Label>(main, "label4").Visible);
            }
        }

        [Fact]
        public void RequestThreadReportsAClosedPortOnceAndEnds()
        {
            using (var serial = new SerialRead())
            {
                // Reading Handle creates the window handle before the request thread runs.
                IntPtr window = serial.Handle;
                Private.Set(serial, "step_count", 1);
                var request = new Thread(() => Private.Call(serial, "SerialRequest_2ndThread")) { IsBackground = true };
                request.Start();
                // The thread must end within 5 s with the port closed.
                Assert.True(request.Join(5000));

                UI.WhenShown<Form>(box => box.Close(), box => box.Text == "通信ポートエラー");
                // DoEvents runs the queued messages, which show the error box and then close the
                // form.
                Application.DoEvents();
                Assert.True(serial.IsDisposed);
            }
        }
    }
}
