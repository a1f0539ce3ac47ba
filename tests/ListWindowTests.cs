using System;
using System.Drawing.Printing;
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
        static TrapData Trap() => new Sort(FileReadTests.Mef2File().Read()).Firstsort;

        static string Value(FusionChartDetailJWEF detail, string item) =>
            detail.listView1.Items.Cast<ListViewItem>().First(i => i.Text == item).SubItems[1].Text;

        static FusionChartJWEF OpenFusionList(TASK_MAIN main)
        {
            var list = new FusionChartJWEF(Trap()) { Owner = main };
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
                FusionChartDetailJWEF detail = list.OwnedForms.OfType<FusionChartDetailJWEF>().Last();
                Assert.True(detail.Visible);
                Assert.Equal("5.67 Ω", Value(detail, "抵抗測定値"));
                Assert.Equal("199.0 V", Value(detail, "最低出力電圧"));
                Assert.Equal("1.25Ω", Value(detail, "抵抗設定値"));

                detail.Close();
                Assert.False(Option.fusiondetailopen);
                list.listView1.Items[0].Selected = true;
                detail = list.OwnedForms.OfType<FusionChartDetailJWEF>().Last();
                Assert.True(detail.Visible);
                Assert.Equal("12.34 Ω", Value(detail, "抵抗測定値"));

                list.Close();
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
                UI.WhenShown<FusionMask>(m => Range(m, new DateTime(2024, 6, 30, 17, 15, 0), new DateTime(2024, 6, 30, 17, 20, 0), "button_OK"));
                UI.Click(list, "button1");

                ListViewItem row = Assert.Single(list.listView1.Items.Cast<ListViewItem>());
                Assert.Equal("   2", row.Text);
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

                UI.WhenShown<ErrorMask>(m => Range(m, june, june.AddDays(29), "button_Cancel"));
                UI.Click(chart, "button_Mask");
                Assert.Equal(2, rows.Items.Count);

                UI.WhenShown<ErrorMask>(m => Range(m, june, june.AddDays(29), "button_OK"));
                UI.Click(chart, "button_Mask");
                ListViewItem row = Assert.Single(rows.Items.Cast<ListViewItem>());
                Assert.Equal(" 非常停止", row.SubItems[6].Text);
            }
        }
    }
}
