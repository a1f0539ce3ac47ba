/*
 * Tests the CSV export of fusion records, the DattoCSVJWEF conversion dialog and the online
 * version check. The records come from the FileReadTests MEF2 file, and each test sets the
 * Properties.Settings.Default values it depends on before running.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TASK.Tests
{
    public class ExportTests
    {
        static readonly string[] Header = { "No.", "作業日・時刻", "抵抗測定値", "抵抗設定値", "作業結果" };

        static string[] WriteCsv(bool numbers, params string[] more)
        {
            // excel_num decides whether units are kept in the text; the Put writes 25 at offset 48
            // + 160 + 62 = 270.
            Properties.Settings.Default.excel_num = numbers;
            // a short count of 25 in the first record
            TrapData trap = new Sort(FileReadTests.Mef2File().Put(48 + 2 * 80 + 62, 25).Read()).Firstsort;
            string path = Path.Combine(Temp.Folder(), "out.csv");

            new ToCSV().FusionToCSV(trap.fu_data, Header.Concat(more).ToArray(), path);

            return File.ReadAllLines(path, Encoding.GetEncoding("shift_jis"));
        }

        [Fact]
        public void CsvInTextModeKeepsTheUnits()
        {
            // In text mode each value keeps its unit, such as "12.34 Ω" and "1.25Ω".
            Assert.Equal(new[]
            {
                "No.,作業日・時刻,抵抗測定値,抵抗設定値,作業結果",
                "1,2024/06/30 17:10,12.34 Ω,1.25Ω, 継手が断線しました",
                "2,2024/06/30 17:20, 5.67 Ω,1.25Ω, 継手が断線しました",
            }, WriteCsv(false));
        }

        [Fact]
        public void CsvInNumberModeWritesBareNumbers()
        {
            // Number mode drops the units, and the extra column gives 2.5 for the first record.
            Assert.Equal("1,2024/06/30 17:10,12.34,1.25, 継手が断線しました,2.5", WriteCsv(true, "抵抗短絡率")[1]);
        }

        // Opens the conversion dialog on the test file with CSV chosen, lets choose change the choice, then presses OK
        static void Convert(Action<DattoCSVJWEF> choose)
        {
            Properties.Settings.Default.csv_folder = Temp.Folder();
            Properties.Settings.Default.csv_change = true;
            Properties.Settings.Default.xls_change = false;
            Properties.Settings.Default.excel_num = false;
            Properties.Settings.Default.excel_xlsx = false;
            // With no saved column list, the dialog starts from its own default checked columns.
            Properties.Settings.Default.dattocsv_list = null;

            // The handler waits until textBox_Dest has text before acting.
            UI.WhenShown<DattoCSVJWEF>(dialog =>
            {
                choose(dialog);
                // Armed before OK so the end-of-conversion box is closed and the conversion can
                // return.
                UI.WhenShown<Form>(done => done.Close(), done => done.Text == "変換終了");
                UI.Click(dialog, "button_OK");
                // Closing here lets ShowDialog return.
                dialog.Close();
            }, dialog => UI.Control<TextBox>(dialog, "textBox_Dest").Text != "");
            using (var dialog = new DattoCSVJWEF(new Sort(FileReadTests.Mef2File().Read()).Firstsort))
            {
                dialog.ShowDialog();
            }
        }

        [Fact]
        public void ConversionDialogWritesTheCheckedColumnsDebugOnesIncluded()
        {
            Convert(dialog =>
            {
                var debug = UI.Control<CheckedListBox>(dialog, "checkedListBox1");
                // A debug column has to be checked by hand before it is written.
                debug.SetItemChecked(debug.Items.IndexOf("抵抗短絡率"), true);
            });

            string[] lines = File.ReadAllLines(Path.Combine(Properties.Settings.Default.csv_folder, "history.csv"), Encoding.GetEncoding("shift_jis"));
            Assert.EndsWith(",TR40,TR26,抵抗短絡率,スクレープ確認,清掃確認,クランプ確認,全バーコード表示", lines[0]);
            // The second line is the first record, ending with the checked columns' values.
            Assert.EndsWith(",00.00,,,0 ％,○,○,○,123456780633900125065000", lines[1]);
        }

        [Fact]
        public void ExcelChosenAfterTheFileIsLoadedWritesAnExcelFile()
        {
            // as on a machine with Excel
            Option.excel_version = 16;
            // The finally restores excel_version even when the conversion fails.
            try
            {
                Convert(dialog => UI.Control<RadioButton>(dialog, "radioButton_Excel").Checked = true);
            }
            finally
            {
                Option.excel_version = 0;
            }

            // With excel_xlsx false the workbook is .xls, and it is the only file written.
            Assert.Equal(new[] { "history.xls" }, Directory.GetFiles(Properties.Settings.Default.csv_folder).Select(Path.GetFileName));
        }

        [Fact]
        public void ConversionOfAFileChosenInTheDialogHandsTheMainWindowItsRecordsOnce()
        {
            Properties.Settings.Default.csv_change = true;
            Properties.Settings.Default.xls_change = false;
            using (TASK_MAIN main = UI.Main())
            {
                string file = FileReadTests.Mef2File().Save();
                UI.WhenShown<DattoCSVJWEF>(dialog =>
                {
                    // データ読込 opens the file dialog, where the user picks the file and presses its open button
                    ((OpenFileDialog)Private.Get(dialog, "openFileDialog1")).FileName = file;
                    // The chooser is accepted with the file name set just above.
                    UI.WhenShown<Form>(chooser => chooser.AcceptButton.PerformClick(), chooser => chooser.Text == "融着履歴ファイルを選択してください");
                    UI.Click(dialog, "button_Source");
                    UI.WhenShown<Form>(done => done.Close(), done => done.Text == "変換終了");
                    UI.Click(dialog, "button_OK");
                    dialog.Close();
                });
                ((ToolStrip)main.Controls["toolStrip1"]).Items["toolStripButton2"].PerformClick();

                // Counts of 2 rather than 4 show the records were handed over once.
                Assert.Equal("エラーデータ数： 2", UI.Control<Label>(main, "label4").Text);
                Assert.Equal("融着データ数 ： 2", UI.Control<Label>(main, "label5").Text);
            }
        }

        [Fact]
        public void VersionCheckReturnsTheRowOfANewerBuildOnly()
        {
            string newer = Path.Combine(Temp.Folder(), "TASKVER.xml");
            File.WriteAllText(newer, "<TASKVERS><TASKVER><Name>GEF</Name><Maj>2</Maj><Min>0</Min><Bui>1</Bui><Url>file:///x.zip</Url></TASKVER></TASKVERS>");
            // The list that stands for the running build lies four folders up from the test
            // output.
            string running = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/update/TASKVER.xml"));

            Properties.Settings.Default.update_url = new Uri(newer).AbsoluteUri;
            DataRow row = new Functions().InternetVersionCheck("GEF");
            // The URL is restored before the asserts, so a failing assert does not leave it
            // pointing at the temp file.
            Properties.Settings.Default.update_url = new Uri(running).AbsoluteUri;

            // Only the row of the newer build 2.0.1 comes back.
            Assert.Equal("1", row["Bui"]);
            Assert.Null(new Functions().InternetVersionCheck("GEF"));

            // a list without the model's row
            File.WriteAllText(newer, "<TASKVERS><TASKVER><Name>EFC</Name><Maj>2</Maj><Min>1</Min><Bui>0</Bui><Url>file:///x.zip</Url></TASKVER></TASKVERS>");
            Properties.Settings.Default.update_url = new Uri(newer).AbsoluteUri;
            // A list without a row for the model also gives null.
            Assert.Null(new Functions().InternetVersionCheck("GEF"));
            Properties.Settings.Default.update_url = new Uri(running).AbsoluteUri;
            // The check leaves no TASKVER.xml in the temp folder.
            Assert.False(File.Exists(Path.GetTempPath() + "TASKVER.xml"));
        }
    }
}
