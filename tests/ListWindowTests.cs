/*
 * Drives the error list, the fusion list and their mask, option and detail dialogs on the
 * two-record file from FileReadTests. The tests check which rows survive each date filter and what
 * the detail window shows. They also check how the static Option flags and the main window's extra
 * slots are set and cleared as windows open and close. Modal dialogs are answered by UI.WhenShown
 * timers, which must be armed before the click that opens them. Settings are written into
 * Properties.Settings.Default, which every test shares.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TASK.Tests
{
    /// <summary>
    /// The error and fusion lists opened on a file that the test reads, with their filters and detail windows.
    /// </summary>
    public class ListWindowTests
    {
        /// <summary>
        /// Once sorted, row 0 is the 17:10 record with resistance 1234 and count 3, and row 1 is
        /// the 17:20 record with resistance 567 and count 1.
        /// </summary>
        static TrapData Trap() => new Sort(FileReadTests.Mef2File().Read()).Firstsort;

        /// <summary>
        /// Finds the detail row whose first column matches the label and returns its value column;
        /// First throws if the label is missing.
        /// </summary>
        static string Value(FusionChartDetailJWEF detail, string item) =>
            detail.listView1.Items.Cast<ListViewItem>().First(i => i.Text == item).SubItems[1].Text;

        static FusionChartJWEF OpenFusionList(TASK_MAIN main)
        {
            var list = new FusionChartJWEF(Trap()) { Owner = main };
            // Set as the main window would set it before showing the list; the first test checks
            // that closing the list clears it again.
            Option.fusionopen = true;
            list.Show();
            return list;
        }

        [Fact]
        public void SelectingARowShowsItsRecordInTheDetailUntilTheListCloses()
        {
            using (TASK_MAIN main = UI.Main())
            {
                FusionChartJWEF list = OpenFusionList(main);
                list.listView1.Items[1].Selected = true;
                // Selecting a row opens a detail form owned by the list, and Last takes the newest
                // of those forms.
                FusionChartDetailJWEF detail = list.OwnedForms.OfType<FusionChartDetailJWEF>().Last();
                Assert.True(detail.Visible);
                // Resistance 567 is shown as 5.67 Ω and the voltage 1990 as 199.0 V, while the
                // setting 1.25Ω comes from the record's barcode.
                Assert.Equal("5.67 Ω", Value(detail, "抵抗測定値"));
                Assert.Equal("199.0 V", Value(detail, "最低出力電圧"));
                Assert.Equal("1.25Ω", Value(detail, "抵抗設定値"));

                detail.Close();
                // Closing the detail on its own resets its flag, so the next selection must open a
                // fresh window.
                Assert.False(Option.fusiondetailopen);
                list.listView1.Items[0].Selected = true;
                detail = list.OwnedForms.OfType<FusionChartDetailJWEF>().Last();
                Assert.True(detail.Visible);
                Assert.Equal("12.34 Ω", Value(detail, "抵抗測定値"));

                list.Close();
                // Closing the list disposes the detail it owns and clears both flags.
                Assert.True(detail.IsDisposed);
                Assert.False(Option.fusionopen || Option.fusiondetailopen);
            }
        }

        [Fact]
        public void SeparateWindowFreesItsSlotWhenClosed()
        {
            using (TASK_MAIN main = UI.Main())
            {
                FusionChartJWEF list = OpenFusionList(main);
                list.listView1.Items[1].Selected = true;
                // button4 puts the selected record into the main window's first extra slot, where
                // row 1 shows as No. 2.
                UI.Click(list, "button4");

                Assert.True(main.extraopen[0]);
                Assert.Equal("2", Value(main.extradetail[0], "No."));
                main.extradetail[0].Close();
                Assert.False(main.extraopen[0]);
                list.Close();
            }
        }

        [Fact]
        public void PageSettingWhosePrinterHasNoDefinedDuplexIsSavedAndReadBack()
        {
            // as Mono fills it for a CUPS printer
            var page = new PageSettings { Landscape = false };
            // A literal 0 converts to the Duplex enum even though no named Duplex value equals 0;
            // the settings must still save and reload.
            page.PrinterSettings.Duplex = 0;
            Properties.Settings.Default.pagesetting = page;
            Properties.Settings.Default.Save();

            Properties.Settings.Default.Reload();
            Assert.False(Properties.Settings.Default.pagesetting.Landscape);
        }

        static void Range(ErrorMask mask, DateTime from, DateTime to, string button)
        {
            UI.Control<DateTimePicker>(mask, "dateTimePicker_From").Value = from;
            UI.Control<DateTimePicker>(mask, "dateTimePicker_To").Value = to;
            UI.Click(mask, button);
        }

        [Fact]
        public void FusionFilterKeepsTheRecordsInItsRange()
        {
            using (TASK_MAIN main = UI.Main())
            {
                FusionChartJWEF list = OpenFusionList(main);
                // Armed before the click, because button1 opens the mask modally and the click
                // returns only after the handler closes it. The range 17:15 to 17:20 admits only
                // the 17:20 record.
                UI.WhenShown<FusionMask>(m => Range(m, new DateTime(2024, 6, 30, 17, 15, 0), new DateTime(2024, 6, 30, 17, 20, 0), "button_OK"));
                UI.Click(list, "button1");

                ListViewItem row = Assert.Single(list.listView1.Items.Cast<ListViewItem>());
                Assert.Equal("   2", row.Text);

                // a range with no record leaves an empty list, and the position box still takes keys
                UI.WhenShown<FusionMask>(m => Range(m, new DateTime(2024, 7, 1), new DateTime(2024, 7, 2), "button_OK"));
                UI.Click(list, "button1");
                Assert.Empty(list.listView1.Items);
                TextBox position = UI.Control<TextBox>(list, "textBox2");
                // Both records are dated 30 June, so a July range empties the list. Return and
                // Leave on the position box must then run with no row to move to.
                Private.Call(position, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Private.Call(position, "OnLeave", EventArgs.Empty);
                list.Close();
            }
        }

        [Fact]
        public void ErrorFilterKeepsTheRecordsInItsRangeAndAllAfterCancel()
        {
            using (var chart = new ErrorChart(Trap()))
            {
                chart.Show();
                ListView rows = UI.Control<ListView>(chart, "listView_Error");
                var june = new DateTime(2024, 6, 1);

                // June 1 plus 29 days is June 30 at midnight, so this range takes the 29 June
                // error and not the 1 July one. Cancel must leave both rows.
                UI.WhenShown<ErrorMask>(m => Range(m, june, june.AddDays(29), "button_Cancel"));
                UI.Click(chart, "button_Mask");
                Assert.Equal(2, rows.Items.Count);

                UI.WhenShown<ErrorMask>(m => Range(m, june, june.AddDays(29), "button_OK"));
                UI.Click(chart, "button_Mask");
                ListViewItem row = Assert.Single(rows.Items.Cast<ListViewItem>());
                // The kept row is the 29 June error with code 0x28.
                Assert.Equal(" 非常停止", row.SubItems[6].Text);

                // a range with no record leaves no row for the data button
                UI.WhenShown<ErrorMask>(m => Range(m, june.AddYears(1), june.AddYears(1), "button_OK"));
                UI.Click(chart, "button_Mask");
                Assert.Empty(rows.Items);
                // With no row, the data button must return without looking up a record.
                UI.Click(chart, "button_Data");
            }
        }
    
        [Fact]
        public void ErrorDataButtonSelectsTheFusionRecordOfTheRowsTime()
        {
            using (TASK_MAIN main = UI.Main())
            {
                // the first error comes at the time of the second fusion record
                Option.datfilename = FileReadTests.Mef2File().Date(32, 24, 6, 30, 17, 20).Save();
                // Fileread opens a Basic_Data window. Clicking its error button opens
                // main.errorchart, whose data button the test uses next.
                UI.WhenShown<Basic_Data>(b => UI.Click(b, "button_Error"));
                Private.Set(main, "serialopenflag", true);
                Private.Call(main, "Fileread");
                UI.Click(main.errorchart, "button_Data");

                Assert.True(main.fusionchart.Visible);
                Assert.Equal("   2", main.fusionchart.listView1.SelectedItems[0].Text);
                main.fusionchart.Close();
                main.errorchart.Close();

                // a slot that holds no error has no date to look up
                TrapData trap = Trap();
                // new TrapData.ErrorData[1] adds one default entry, giving the list a third row
                // with no date.
                trap.er_data = trap.er_data.Concat(new TrapData.ErrorData[1]).ToArray();
                var chart = new ErrorChart(trap);
                main.AddOwnedForm(chart);
                chart.Show();
                UI.Control<ListView>(chart, "listView_Error").Items[2].Selected = true;
                UI.Click(chart, "button_Data");
                // No fusion list opens for that row, so the flag stays false.
                Assert.False(Option.fusionopen);
                chart.Close();
            }
        }

        [Fact]
        public void FusionListShowsTheColumnsChosenInItsOptions()
        {
            // Clearing the saved column choice makes the options dialog start from its defaults.
            Properties.Settings.Default.fusionoption_list = null;
            using (TASK_MAIN main = UI.Main())
            {
                FusionChartJWEF list = OpenFusionList(main);
                UI.WhenShown<FusionOptionGAS>(o =>
                {
                    UI.Click(o, "button4");
                    var work = UI.Control<CheckedListBox>(o, "checkedListBox_Sagyo");
                    work.SetItemChecked(work.Items.IndexOf("最低出力電圧"), true);
                    UI.Click(o, "button1");
                });
                UI.Click(list, "button2");

                // The expected columns are the number, date and result columns around the one
                // checked work item.
                Assert.Equal(new[] { "No.", "作業日・時刻", "最低出力電圧", "作業結果" }, list.listView1.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                // Column 2 now holds the minimum output voltage, 1990 shown as 199.0 V.
                Assert.Equal("199.0 V", list.listView1.Items[0].SubItems[2].Text);
                list.Close();
            }
        }

        [Fact]
        public void AFileThatGivesNoRecordsLeavesNoDataToShow()
        {
            using (TASK_MAIN main = UI.Main())
            {
                Option.datfilename = Path.Combine(Temp.Folder(), "large.dat");
                // The file holds 1,048,577 zero bytes, one more than 1,048,576. Reading it raises
                // a warning, which the timer closes.
                File.WriteAllBytes(Option.datfilename, new byte[1048577]);
                UI.WhenShown<Form>(box => box.Close(), box => box.Text == "警告");
                Private.Set(main, "serialopenflag", true);
                Private.Call(main, "Fileread");

                bool told = false;
                // Any visible form other than the main window counts as the notice that there is
                // nothing to show.
                UI.WhenShown<Form>(box => { told = true; box.Close(); }, box => box != main);
                ((ToolStrip)main.Controls["toolStrip1"]).Items["エラー記録"].PerformClick();
                Assert.True(told);
            }
        }
    }
}
