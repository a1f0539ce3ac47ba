/*
 * Dialog that shows the version from a version-list row and, on OK, downloads its Url into a temp
 * folder, extracts it there and starts the setup.exe it contains.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

namespace TASK
{
    /// <summary>
    /// 新しいバージョンを知らせ、OKで更新ファイルをダウンロード・展開してsetup.exeを起動する
    /// </summary>
    public partial class Update : Form
    {
        private readonly DataRow downdr;

        public Update(DataRow dr)
        {
            InitializeComponent();

            downdr = dr;
            // Maj, Min and Bui give e.g. 2.1.0.
            label_Version.Text = $"新しいバージョン {dr["Maj"]}.{dr["Min"]}.{dr["Bui"]} があります。" + Environment.NewLine + "更新しますか？";
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            // GetTempPath ends with a separator, so plain concatenation gives a folder inside it.
            string folder = Path.GetTempPath() + "TASKVERUP";
            string zipfile = Path.Combine(folder, "TASKVERUP.zip");
            Directory.CreateDirectory(folder);

            // 失敗はInternetDownloadがメッセージで知らせる
            if (!new Internet().InternetDownload((string)downdr["Url"], zipfile, true, true, 100))
            {
                // A failed download closes the dialog with Cancel, and the zip is not read.
                DialogResult = DialogResult.Cancel;
                return;
            }

            // OverwriteSilently lets a later update replace the files of an earlier one.
            using (ZipFile zip = ZipFile.Read(zipfile))
            {
                zip.ExtractAll(folder, ExtractExistingFileAction.OverwriteSilently);
            }
            // Process.Start does not wait for the setup to finish.
            Process.Start(Path.Combine(folder, "setup.exe"));

            // button_OK has no DialogResult of its own, so setting it here is what closes the
            // dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
