/*
 * Fills a fixed dialog with the controller's basic data from a TrapData, together with how many
 * error and fusion records it holds. It disables each list button whose list would be empty, and
 * the caller reads the user's choice from the dialog result.
 */
using System;
using System.Windows.Forms;

namespace TASK
{
    /// <summary>
    /// 読み込んだコントローラの基本データを表示し、次に開く一覧を選ばせる。
    /// エラー記録はYes、融着記録はNo、閉じるはCancelを返す。
    /// </summary>
    public partial class Basic_Data : Form
    {
        public Basic_Data(TrapData trap)
        {
            InitializeComponent();

            // Functions is used only for EfcName, whose text is shown in parentheses after the
            // serial number.
            Functions func = new Functions();

            Text = "基本データ：" + trap.ba_data.serial_number;
            // The nine lines are joined with Environment.NewLine, and label_Data is AutoSize, so
            // the label grows to show all of them.
            label_Data.Text = string.Join(Environment.NewLine, new string[]
            {
                "製造番号　　　　：" + trap.ba_data.serial_number + " (" + func.EfcName(trap.ba_data.serial_number) + ")",
                "総融着回数　　　：" + trap.ba_data.total_fusion_times + " 回",
                "製造年月　　　　：" + trap.ba_data.manufacture_date,
                "点検年月　　　　：" + trap.ba_data.maintenance_date,
                "ソフトバージョン：" + trap.ba_data.software_version,
                "ハードバージョン：" + trap.ba_data.hardware_version,
                "ベンチマーク回数：" + trap.ba_data.benchmark_times + " 回",
                "エラー記録数　　：" + trap.er_data.Length,
                "融着記録数　　　：" + trap.fu_data.Length
            });
            // 記録の無い一覧は開けない
            button_Error.Enabled = trap.er_data.Length > 0;
            // A disabled button can't be clicked, so its DialogResult can't be returned for an
            // empty list.
            button_Fusion.Enabled = trap.fu_data.Length > 0;
        }
    }
}
