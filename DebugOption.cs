/*
 * Edits settings kept in the static Option fields and saves them to Properties.Settings.Default.
 * The constructor that is used decides which controls are visible and which branch of the OK
 * handler runs.
 */
using System;
using System.Windows.Forms;

namespace TASK
{
    /// <summary>
    /// 隠し設定。DebugOption()はデバッグモードと対象機種、DebugOption(true)はケーブル(rexusb)を設定する。
    /// OKで保存し、キャンセルでは何も変えない。
    /// </summary>
    public partial class DebugOption : Form
    {
        /// <summary>
        /// Stays false after the parameterless constructor, so OK then saves the debug mode and the
        /// target.
        /// </summary>
        private readonly bool cable;

        public DebugOption()
        {
            InitializeComponent();

            checkBox_Debug.Checked = Option.debugmode;
            textBox_Target.Text = Option.target;
            // checkBox_Rexusb sits at the same position as checkBox_Debug, so the one not in use
            // has to be hidden.
            checkBox_Rexusb.Visible = false;
        }

        public DebugOption(bool cable)
        {
            InitializeComponent();

            this.cable = cable;
            checkBox_Rexusb.Checked = Option.rexusb;
            // The debug controls are hidden here, so only the cable check box is shown and saved.
            checkBox_Debug.Visible = false;
            label_Target.Visible = false;
            textBox_Target.Visible = false;
            Text = "ケーブル設定";
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            if (cable)
            {
                Option.rexusb = checkBox_Rexusb.Checked;
                Properties.Settings.Default.rexusb = Option.rexusb;
            }
            else
            {
                Option.debugmode = checkBox_Debug.Checked;
                // The mode is stored as the string "debug" or "normal", not as a bool.
                Properties.Settings.Default.mode = Option.debugmode ? "debug" : "normal";
                Option.target = textBox_Target.Text;
                Properties.Settings.Default.target = Option.target;
            }
            // Runs only from button_OK; Cancel closes the form through its DialogResult and never
            // reaches this handler.
            Properties.Settings.Default.Save();
        }
    }
}
