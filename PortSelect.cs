/*
 * Dialog that lists the port names the system reports and, on OK, stores the selected one in
 * Option.comport for whoever opened it.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace TASK
{
    /// <summary>
    /// コントローラとの通信に使うシリアルポートを選ぶ
    /// </summary>
    public partial class PortSelect : Form
    {
        public PortSelect()
        {
            InitializeComponent();

            comboBox_Port.Items.AddRange(SerialPort.GetPortNames());
            // With no ports nothing is selected, so OK then stores null.
            if (comboBox_Port.Items.Count > 0)
            {
                comboBox_Port.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// button_OK has DialogResult.OK, so the dialog closes after this handler runs.
        /// </summary>
        private void Button_OK_Click(object sender, EventArgs e)
        {
            // 選ばれたポートだけを渡す。キャンセルではnullのまま
            Option.comport = (string)comboBox_Port.SelectedItem;
        }
    }
}
