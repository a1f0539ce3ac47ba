/*
 * Edits the two folder paths kept in Properties.Settings.Default. The text boxes load the stored
 * values, each browse button lets a FolderBrowserDialog replace its box's text, and OK writes both
 * boxes back and saves them.
 */
using System;
using System.Windows.Forms;

namespace TASK
{
    /// <summary>
    /// datファイルとcsvファイルの保存先フォルダを設定する。OKで保存し、キャンセルでは何も変えない。
    /// </summary>
    public partial class FolderOption : Form
    {
        public FolderOption()
        {
            InitializeComponent();

            textBox_Dat.Text = Properties.Settings.Default.dat_folder;
            textBox_Csv.Text = Properties.Settings.Default.csv_folder;
        }

        private void Button_Dat_Click(object sender, EventArgs e)
        {
            Browse(textBox_Dat);
        }

        private void Button_Csv_Click(object sender, EventArgs e)
        {
            Browse(textBox_Csv);
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            // Paths typed by hand are stored as they are, and nothing here checks that the folder
            // exists.
            Properties.Settings.Default.dat_folder = textBox_Dat.Text;
            Properties.Settings.Default.csv_folder = textBox_Csv.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The dialog starts at the box's current text. A cancelled dialog leaves the text
        /// unchanged, and the using block disposes the dialog after each use.
        /// </summary>
        private void Browse(TextBox folder)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = folder.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    folder.Text = dialog.SelectedPath;
                }
            }
        }
    }
}
