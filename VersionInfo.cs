/*
 * Dialog showing the program name, the running assembly's version and Option.target_machines.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace TASK
{
    /// <summary>
    /// プログラム名、バージョン、対応機種を表示する
    /// </summary>
    public partial class VersionInfo : Form
    {
        public VersionInfo()
        {
            InitializeComponent();

            // The version comes from the assembly metadata, so it follows the build, not a string
            // in the code.
            label_Info.Text = "Trace Ability Service Kit" + Environment.NewLine +
                              "バージョン " + Assembly.GetExecutingAssembly().GetName().Version + Environment.NewLine +
                              Environment.NewLine +
                              "対応機種：" + Option.target_machines;
        }
    }
}
