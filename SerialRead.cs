/*
 * Reads a controller's history over a serial port and saves it as a .dat file in the configured
 * folder. The port's DataReceived handler runs off the UI thread, reads whatever bytes are
 * buffered and hands them to Receive on the UI thread through BeginInvoke. Receive appends them to
 * a pending buffer and drives a state machine keyed by step_count, which is shared with two
 * background threads. One thread repeats a request while the step is 1, and the other repeats a
 * data request (and changes the baud rate) while the step is 20, 51 or 52. Setting step_count to 0
 * on close, cancel or error stops both threads from sending.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace TASK
{
    public partial class SerialRead : Form
    {
        /// <summary>
        /// Bytes kept for the output file, in arrival order: the 32-byte header, the 8-byte error
        /// records, the 128-byte records, then the 0D 0A FF FF terminator appended at step 70. Step
        /// 90 writes the whole list in one call.
        /// </summary>
        private readonly List<byte> received_data = new List<byte>();
        /// <summary>
        /// Bytes received but not yet used by the state machine. Each step removes only what it has
        /// parsed from the front, so a partial record waits here for the next chunk.
        /// </summary>
        private readonly List<byte> temp_rec = new List<byte>();
        /// <summary>
        /// True after the D/H/S reply at steps 1/2, false after the 's' reply. Step 90 uses it to
        /// choose where the model code sits in received_data.
        /// </summary>
        private bool newtype = false;
        /// <summary>
        /// Expected number of 8-byte error records and the maximum of progressBar2. Shown sets it
        /// to 256; fast mode and step 51 set 0x2000 (8192); step 60 reads it from the header. Steps
        /// 53/63 stop once error_count_now equals it.
        /// </summary>
        private int error_count = 0x0100, error_count_now = 0x00;
        /// <summary>
        /// Expected number of 128-byte records and the maximum of progressBar3, set in the same
        /// places as error_count (1000, 3500 or from the header). Steps 56/66 can also stop earlier
        /// on a 0x0D byte.
        /// </summary>
        private int fusion_count = 0x03e8, fusion_count_now = 0x00;
        /// <summary>
        /// Set when the current step lacks bytes or has finished its work. Receive clears it on
        /// each call, so each new chunk restarts the loop.
        /// </summary>
        private bool loop_end = false;
        /// <summary>
        /// 0 means low speed only. 0xaa or 0xbb is sent as the seventh byte of the data request and
        /// then picks HIGH_SPEED or HIGH_SPEED2. It also sends step 20 to 23 instead of 60 and sets
        /// the file-name offset at step 90.
        /// </summary>
        private byte fast_tr = 0x00;

        // 外部から変更できないように保護レベルをprivateに設定
        private const int HIGH_SPEED = 625000;
        /// <summary>
        /// Baud rate used after a data request sent with fast_tr 0xbb.
        /// </summary>
        private const int HIGH_SPEED2 = 250000;
        /// <summary>
        /// Initial baud rate set by the designer. DataRequest_2ndThread switches back to it before
        /// every data request, so each request goes out at this speed.
        /// </summary>
        private const int LOW_SPEED = 19200;

        /// <summary>
        /// Current state of Receive. Both request threads poll it: 1 makes SerialRequest_2ndThread
        /// send, and 20, 51 or 52 makes DataRequest_2ndThread send. The value 0, set on every close
        /// or error path, matches no case, so the threads only sleep and Receive ends at its
        /// default branch.
        /// </summary>
        private int step_count;
        /// <summary>
        /// Thread that sends the request repeated during steps 1/2. It is started in Shown and
        /// stopped in the D/H/S branch.
        /// </summary>
        private Thread loop_1;
        /// <summary>
        /// Thread that sends the data request. It is started either in the D/H/S branch or for an
        /// "SE" header.
        /// </summary>
        private Thread loop_2;

        /// <summary>
        /// Only builds the controls. The port is opened later in SerialRead_Shown.
        /// </summary>
        public SerialRead()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the folder check, opening the port and discarding its buffers all
        /// come before step_count is set to 1 and loop_1 starts. If the polling thread ran before
        /// the port was open, it would see the port closed and call Porterror.
        /// </summary>
        private void SerialRead_Shown(object sender, EventArgs e)
        {
            // The folder is checked before the port is opened, so declining to create it closes
            // the form without touching the port.
            if (!Directory.Exists(Properties.Settings.Default.dat_folder))
            {
                if (MessageBox.Show("ファイル保存のためのフォルダが存在しません\r\nフォルダ\"" + Properties.Settings.Default.dat_folder + "\"を作成しますか？", "保存フォルダエラー", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    Directory.CreateDirectory(Properties.Settings.Default.dat_folder);
                }
                else
                {
                    MessageBox.Show("ファイル保存のためのフォルダが存在しません\r\n「データを記録するフォルダを設定します」より設定してください。", "保存フォルダエラー", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    Close();
                    return;
                }
            }

            // The value "none" hides the model panel; any other value is shown in
            // target_new_label.
            if (Option.target_new == "none")
            {
                panel1.Visible = false;
            }
            else
            {
                target_new_label.Text = Option.target_new;
                panel1.Visible = true;
            }

            serialPort1.PortName = Option.comport;
            Text = Option.comport + " 受信中";
            serialPort1.PortName = Option.comport;
            // Sets the driver receive buffer to 20,000,000 bytes. SerialPort only accepts this
            // setting before Open.
            serialPort1.ReadBufferSize = 20000000;

            label10.Text = "接続待機中";
            label10.BackColor = Color.Yellow;

            // Default counts used until fast mode, step 51 or the step 60 header replaces them.
            // The progress bar maxima follow them.
            error_count = 256;
            fusion_count = 1000;

            // progressBar1 counts the 32 header bytes collected at step 50 or 60.
            progressBar1.Maximum = 32;
            progressBar2.Maximum = error_count;
            progressBar3.Maximum = fusion_count;
            try
            {
                // Throws if the port name is invalid or the port cannot be opened. The catch shows
                // the message and closes the form.
                serialPort1.Open();
            }
            catch (Exception ee)
            {
                // The port is missing or held by another program.
                MessageBox.Show(ee.Message, "通信ポートエラー");
                Close();
                return;
            }
            // Clears stale bytes so that the first data Receive sees is a reply to the new
            // request.
            serialPort1.DiscardOutBuffer();
            serialPort1.DiscardInBuffer();

            // Must be set before loop_1 starts, because the thread only sends while step_count is
            // 1.
            step_count = 1;
            // A background thread, so it does not keep the process alive after the form is gone.
            loop_1 = new Thread(SerialRequest_2ndThread)
            {
                Priority = ThreadPriority.Lowest,
                IsBackground = true
            };
            loop_1.Start();

            // The designer starts the form at Opacity 0, so it only becomes visible once setup has
            // succeeded.
            for (int i = 0; i < 100; i++)
            {
                Opacity += 1;
            }
        }

        /// <summary>
        /// 受信中
        /// </summary>
        /// <param name="receive"></param>
        private void Receive(byte[] receive)
        {
            // Runs on the UI thread via BeginInvoke, so it can update controls directly. Any
            // exception shows the full text, sets step 0, closes the port and closes the form.
            try
            {
                temp_rec.AddRange(receive);
                loop_end = false;
                // Runs steps until one sets loop_end. A step that only changes step_count lets the
                // next step run at once on the same buffered bytes.
                while (!loop_end)
                {
                    switch (step_count)
                    {
                        // Steps 1 and 2 look for the controller's reply to the polling request;
                        // the first buffered byte chooses how it is handled.
                        case 1:
                        case 2:

                            if (temp_rec.Count == 0)
                            {
                                loop_end = true;
                                break;
                            }

                            switch (temp_rec[0])
                            {
                                // A block starting with 0x99 is dropped as 19 bytes at once. With
                                // fewer than 19 bytes buffered, the loop waits for more.
                                case 0x99:
                                    if (temp_rec.Count >= 19)
                                    {
                                        temp_rec.RemoveRange(0, 19);
                                    }
                                    else
                                    {
                                        loop_end = true;
                                    }
                                    break;

                                // The 's' byte is not removed. It becomes byte 0 of the header
                                // taken at step 50, so the model code follows at offsets 1-2.
                                case (byte)'s':
                                    step_count = 10;
                                    newtype = false;
                                    break;

                                // Needs 6 bytes: offsets 0-1 are an ASCII model code, 2-3 a BCD
                                // serial, and 4 a speed flag.
                                case (byte)'D':
                                case (byte)'H':
                                case (byte)'S':
                                    if (temp_rec.Count < 6)
                                    {
                                        loop_end = true;
                                        break;
                                    }
                                    step_count = 2;

                                    string device_name = System.Text.Encoding.ASCII.GetString(temp_rec.GetRange(0, 2).ToArray());

                                    // For example, 'D','A',0x12,0x34 gives "DA" + "12" + "34" =
                                    // "DA1234".
                                    string serialNumber = device_name + BCDString(temp_rec.ToArray(), 2, 2, 0);

                                    Functions function = new Functions();

                                    string target = function.EfcName(device_name);

                                    // Flag 0xaa or 0xbb fixes fast mode and raises the counts to
                                    // 0x2000 and 3500 before any data is requested.
                                    if (temp_rec[4] == 0xaa || temp_rec[4] == 0xbb)
                                    {
                                        fast_tr = temp_rec[4];
                                        error_count = 0x2000;
                                        fusion_count = 3500;
                                        progressBar2.Maximum = error_count;
                                        progressBar3.Maximum = fusion_count;
                                    }

                                    Text = target + "(" + Option.comport + ") 受信中";

                                    // Waits 100 ms, then discards what is still buffered, so the
                                    // rest of the reply is not parsed as data.
                                    Thread.Sleep(100);
                                    serialPort1.DiscardInBuffer();
                                    serialPort1.DiscardOutBuffer();

                                    label10.Text = serialNumber + "受信中";
                                    label10.BackColor = Color.SkyBlue;
                                    // Clears the buffer and sets step 20 before loop_2 starts, so
                                    // that thread begins sending the data request at once.
                                    temp_rec.Clear();
                                    step_count = 20;
                                    loop_1.Abort();
                                    loop_2 = new Thread(DataRequest_2ndThread)
                                    {
                                        IsBackground = true
                                    };
                                    loop_2.Start();
                                    // With newtype true, step 90 reads the model code at offset 2
                                    // in low-speed mode and at offset 1 in fast mode.
                                    newtype = true;
                                    loop_end = true;
                                    break;

                                // Any other leading byte is discarded one at a time until a known
                                // byte starts the buffer.
                                default:
                                    temp_rec.RemoveAt(0);
                                    break;
                            }
                            break;

                        // Only updates the status label, then moves to header parsing at step 50
                        // within the same loop.
                        case 10:
                            label10.BackColor = Color.SkyBlue;
                            label10.Text = "データ受信中";
                            step_count = 50;
                            break;

                        // Waits for more than 4 bytes. Fast mode first searches for the marker at
                        // step 23; low speed reads a header with the counts at step 60.
                        case 20:
                            if (temp_rec.Count > 4)
                            {
                                if (fast_tr != 0x00)
                                {
                                    step_count = 23;
                                }
                                else
                                {
                                    step_count = 60;
                                }
                            }
                            else
                            {
                                loop_end = true;
                            }
                            break;

                        // 20から
                        case 23:
                            // Skips the bytes up to and including the 0D 0A FF FF marker sent after
                            // the speed change; what follows it is kept for the header at case 50.
                            while (temp_rec.Count >= 4)
                            {
                                if (temp_rec[0] == 0x0d && temp_rec[1] == 0x0a && temp_rec[2] == 0xff && temp_rec[3] == 0xff)
                                {
                                    temp_rec.RemoveRange(0, 4);
                                    step_count = 50;
                                    break;
                                }
                                else
                                {
                                    temp_rec.RemoveAt(0);
                                }
                            }
                            // Ends the loop even when the marker was found, so bytes after the
                            // marker are parsed on the next call of Receive.
                            loop_end = true;
                            break;

                        // Waits until 32 bytes are buffered; meanwhile progressBar1 shows how many
                        // have arrived.
                        case 50:
                            if (temp_rec.Count < 32)
                            {
                                progressBar1.Value = temp_rec.Count;
                                loop_end = true;
                                break;
                            }
                            received_data.AddRange(temp_rec.GetRange(0, 32).ToArray());
                            temp_rec.RemoveRange(0, 32);
                            // Offset of the header just appended. With "SH" several headers can be
                            // stored one after another, so fixed offsets would point at the first
                            // one.
                            int head = received_data.Count - 32;

                            // In the header just taken the model code is at offsets 1-2 and the BCD
                            // serial at 3-4.
                            string model_code = System.Text.Encoding.ASCII.GetString(received_data.ToArray(), head + 1, 2);

                            string serial_number = model_code + BCDString(received_data.ToArray(), head + 3, 2, 0);

                            Functions functions = new Functions();
                            string model_target = functions.EfcName(model_code);
                            Text = model_target + "(" + Option.comport + ") 受信中";

                            progressBar1.Value = 32;

                            // The model code chooses the next step. An unknown code waits 2 s,
                            // discards the port buffers, clears both lists and returns to step 1.
                            switch (model_code)
                            {
                                // SH keeps step 50, so the loop parses the next 32 bytes as a
                                // header.
                                case "SH":
                                    break;

                                // These codes go straight to the 8-byte error records at step 53.
                                case "MA":
                                case "DA":
                                case "HA":
                                    step_count = 53;
                                    break;

                                // Without fast mode, header byte 9 picks the speed: 0x51 or above
                                // gives 0xbb (HIGH_SPEED2), anything lower gives 0xaa
                                // (HIGH_SPEED). loop_2 then sends the data request during steps
                                // 51/52.
                                case "SE":
                                    if (fast_tr != 0X00)
                                    {
                                        step_count = 53;
                                        break;
                                    }
                                    Thread.Sleep(100);
                                    if (received_data[head + 9] >= 0x51)
                                    {
                                        fast_tr = 0xbb;
                                    }
                                    else
                                    {
                                        fast_tr = 0xaa;
                                    }

                                    loop_2 = new Thread(DataRequest_2ndThread)
                                    {
                                        Priority = ThreadPriority.Lowest,
                                        IsBackground = true
                                    };
                                    loop_2.Start();
                                    step_count = 51;
                                    break;

                                default:
                                    Thread.Sleep(2000);
                                    serialPort1.DiscardInBuffer();
                                    serialPort1.DiscardOutBuffer();
                                    step_count = 1;
                                    received_data.Clear();
                                    temp_rec.Clear();
                                    break;
                            }
                            break;

                        // Uses the same fixed counts as the fast branch of steps 1/2, since the
                        // header read here is not used to set them.
                        case 51:
                            error_count = 0x2000;
                            fusion_count = 3500;
                            progressBar2.Maximum = error_count;
                            progressBar3.Maximum = fusion_count;
                            Thread.Sleep(10); //ここを入れて50だと弾いてくれた奴がある
                            step_count = 52;
                            break;

                        case 52: //終端文字列を見つけるたびに削除
                            // Keeps scanning while more than 3 bytes remain, so up to 3 bytes that
                            // may begin a marker split across chunks stay for the next call.
                            while (temp_rec.Count > 3)
                            {
                                if (temp_rec[0] == 0x0d && temp_rec[1] == 0x0a && temp_rec[2] == 0xff && temp_rec[3] == 0xff)
                                {
                                    temp_rec.RemoveRange(0, 4);
                                    step_count = 53;
                                    // Stops the data-request thread once the marker shows the
                                    // controller has started sending.
                                    loop_2.Abort();
                                    break;
                                }
                                temp_rec.RemoveAt(0);
                            }
                            loop_end = true;
                            break;

                        // Low-speed header: it is the first data stored on this path, so absolute
                        // offsets 0x12-0x15 in received_data are header bytes.
                        case 60:
                            if (temp_rec.Count < 32)
                            {
                                progressBar1.Value = temp_rec.Count;
                                loop_end = true;
                                break;
                            }
                            received_data.AddRange(temp_rec.GetRange(0, 32).ToArray());
                            temp_rec.RemoveRange(0, 32);
                            // Little-endian 16-bit counts: bytes 0x12=0x34 and 0x13=0x01 give
                            // 0x01*0x100+0x34 = 308 records.
                            error_count = received_data[0x13] * 0x100 + received_data[0x12];
                            fusion_count = received_data[0x15] * 0x100 + received_data[0x14];
                            progressBar2.Maximum = error_count;
                            progressBar3.Maximum = fusion_count;
                            progressBar1.Value = 32;
                            // 60 + 3 = 63. The low-speed path goes through 63/66 and the fast path
                            // through 53/56; each pair shares one case body.
                            step_count += 3;
                            break;

                        case 53:
                        case 63:
                            // A count of 0 skips the error records and moves on to the 128-byte
                            // records.
                            if (error_count == 0)
                            {
                                step_count += 3;
                                break;
                            }
                            // Takes one 8-byte record per loop pass and waits when fewer than 8
                            // bytes are buffered.
                            if (temp_rec.Count < 8)
                            {
                                loop_end = true;
                                break;
                            }
                            received_data.AddRange(temp_rec.GetRange(0, 8).ToArray());
                            temp_rec.RemoveRange(0, 8);
                            error_count_now++;
                            progressBar2.Value = error_count_now;
                            // Once the counter reaches the expected count, adding 3 gives 56 or
                            // 66.
                            if (error_count != error_count_now)
                            {
                                break;
                            }
                            step_count += 3;
                            break;

                        // A leading 0x0D ends the records before the count is reached. That byte
                        // is left unread, and step 70 appends its own terminator.
                        case 56:
                        case 66:
                            if (temp_rec.Count <= 0)
                            {
                                loop_end = true;
                                break;
                            }
                            if (temp_rec[0] == 0x0d)
                            {
                                step_count = 70;
                                break;
                            }
                            // Each record is 128 bytes, taken one per loop pass.
                            if (temp_rec.Count < 128)
                            {
                                loop_end = true;
                                break;
                            }
                            received_data.AddRange(temp_rec.GetRange(0, 128).ToArray());
                            temp_rec.RemoveRange(0, 128);
                            fusion_count_now++;
                            progressBar3.Value = fusion_count_now;
                            if (fusion_count != fusion_count_now)
                            {
                                break;
                            }
                            step_count = 70;
                            break;

                        // Appends the same 0D 0A FF FF sequence used as the stream marker, so the
                        // file ends with it.
                        case 70:
                            received_data.AddRange(new byte[] { 0x0d, 0x0a, 0xff, 0xff });
                            step_count = 90;
                            break;

                        case 80:
                            break;

                        // Builds the file name from the date ("yyyyMMdd"), the model code and the
                        // BCD serial, writes received_data, closes the port and returns OK.
                        case 90:

                            DateTime dt = DateTime.Now;

                            string name_day = dt.ToString("yyyyMMdd");

                            int adrr;
                            // Offset of the model code in received_data: 1 after the 's' reply and
                            // in fast mode, 2 for the low-speed header.
                            if (newtype)
                            {
                                if (fast_tr != 0x00)
                                {
                                    adrr = 1;
                                }
                                else
                                {
                                    adrr = 2;
                                }
                            }
                            else
                            {
                                adrr = 1;
                            }

                            // For example, "DA" followed by BCD 0x01,0x23 gives "DA0123".
                            string numberdecide = System.Text.Encoding.ASCII.GetString(received_data.GetRange(adrr, 2).ToArray());
                            numberdecide += BCDString(received_data.GetRange(adrr + 2, 2).ToArray(), 0, 2, 0);

                            for (int i1 = 0; i1 < numberdecide.Length; i1++)
                            {
                                switch (numberdecide.Substring(i1))
                                {
                                    case "*":
                                        break;
                                    case ":":
                                        break;
                                    case "<":
                                        break;
                                    case ">":
                                        break;
                                    case "?":
                                        break;
                                    case "\\":
                                        break;
                                    case "|":
                                        break;
                                    default:
                                        continue;
                                }
                                numberdecide = numberdecide.Remove(i1);
                            }
                            // If the name is taken, numbers are added until it is free:
                            // DA0123.dat, DA0123-1.dat, DA0123-2.dat and so on.
                            string filebase = Properties.Settings.Default.dat_folder + "\\" + name_day + numberdecide;
                            string datfile = filebase + ".dat";
                            int lopnum = 0x00;
                            while (File.Exists(datfile))
                            {
                                lopnum++;
                                datfile = filebase + string.Format("-{0}.dat", lopnum);
                            }
                            // Stores the chosen path in Option.datfilename.
                            Option.datfilename = datfile;
                            // If creating or writing the file throws, the data goes to temp.dat in
                            // the same folder, numbered the same way. If that also fails, only a
                            // message is shown.
                            try
                            {
                                FileStream fs = new FileStream(datfile, FileMode.Create, FileAccess.Write, FileShare.Read);
                                BinaryWriter bw = new BinaryWriter(fs);

                                fs.Seek(0, SeekOrigin.Begin);
                                bw.Write(received_data.ToArray());
                                bw.Close();
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("ファイル名が決定できません。コントローラの管理情報が壊れている可能性があります。今回のデータは[temp.dat]というファイル名で保存されます", "エラー");
                                filebase = Properties.Settings.Default.dat_folder + "\\temp";
                                datfile = Properties.Settings.Default.dat_folder + "\\temp.dat";
                                lopnum = 0x00;

                                while (File.Exists(datfile))
                                {
                                    lopnum++;
                                    datfile = filebase + string.Format("-{0}.dat", lopnum);
                                }
                                Option.datfilename = datfile;

                                try
                                {
                                    FileStream fs = new FileStream(datfile, FileMode.Create, FileAccess.Write, FileShare.Read);
                                    BinaryWriter bw = new BinaryWriter(fs);

                                    fs.Seek(0, SeekOrigin.Begin);
                                    bw.Write(received_data.ToArray());

                                    bw.Close();
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("ファイルの生成に失敗しました。\r\n融着データファイルフォルダに異常がある可能性があります。", "エラー");
                                }
                            }
                            // The form closes with DialogResult OK on this path even when both
                            // writes failed.
                            serialPort1.Close();
                            DialogResult = DialogResult.OK;
                            Close();
                            loop_end = true;
                            break;

                        default:
                            loop_end = true;
                            break;
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee + "\r\nエラーが発生しました\r\n取得を中断します", "例外エラー");
                step_count = 0;
                serialPort1.Close();
                Close();
            }
        }

        /// <summary>
        /// コントローラが切断されたとき
        /// </summary>
        private void Porterror()
        {
            // Runs on the UI thread, posted by DataReceived or either request thread when they
            // find the port closed. Step 0 stops further sends.
            MessageBox.Show("通信ポートの異常を検知しました。\r\nケーブル等の接続を確認して、もう一度最初から操作してください", "通信ポートエラー");
            step_count = 0;
            serialPort1.Dispose();
            Close();
            Dispose();
        }

        /// <summary>
        /// Delegate types used with BeginInvoke to run Receive and Porterror on the UI thread.
        /// </summary>
        private delegate void AddByte(byte[] receive);
        private delegate void PortError();

        /// <summary>
        /// Runs on every close path. It fades the form, sets step 0 so neither thread sends again,
        /// then closes and disposes the port.
        /// </summary>
        private void SerialRead_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < 100; i++)
            {
                Opacity -= 1;
            }
            step_count = 0;
            serialPort1.Close();
            serialPort1.Dispose();
        }

        private void SerialRead_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so these keys reach the form even when a child
            // control has focus. Either key cancels the transfer.
            if (e.KeyCode.ToString() == "End" || e.KeyCode.ToString() == "Escape")
            {
                step_count = 0;
                serialPort1.Close();
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// シリアル受信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a thread other than the UI thread. It copies whatever is buffered and posts
            // it to Receive, so all parsing and control updates happen on the UI thread.
            try
            {
                if (serialPort1.IsOpen)
                {
                    // The array is sized from BytesToRead at this moment; bytes that arrive later
                    // raise another event.
                    byte[] receive = new byte[serialPort1.BytesToRead];

                    serialPort1.Read(receive, 0, receive.Length);
                    BeginInvoke(new AddByte(Receive), new object[] { receive });
                }
                else
                {
                    BeginInvoke(new PortError(Porterror));
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "受信エラー");
            }
        }

        /// <summary>
        /// While step_count is 1, sends the 8-byte request once a second. In any other state it
        /// only sleeps. A closed port posts Porterror and ends the thread.
        /// </summary>
        private void SerialRequest_2ndThread()
        {
            while (true)
            {
                if (step_count == 1)
                {
                    if (serialPort1.IsOpen)
                    {
                        byte[] request = new byte[] { 0x00, 0x00, 0x52, 0x51, 0x53, 0x52, 0x00, 0x00 };
                        serialPort1.Write(request, 0, 8);

                        Thread.Sleep(1000);
                    }
                    else
                    {
                        BeginInvoke(new PortError(Porterror));
                        return;
                    }
                }
                else
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// While step_count is 20, 51 or 52, sends the data request at LOW_SPEED, waits 100 ms,
        /// then switches the baud rate according to fast_tr and waits 3 s. With fast_tr 0 the speed
        /// stays low.
        /// </summary>
        private void DataRequest_2ndThread()
        {
            while (true)
            {
                switch (step_count)
                {
                    case 20:
                    case 51:
                    case 52:
                        if (serialPort1.IsOpen)
                        {
                            serialPort1.BaudRate = LOW_SPEED;
                            byte[] request = new byte[] { 0x00, 0x00, 0x52, 0x51, 0x44, 0x41, fast_tr, 0x00 };
                            serialPort1.Write(request, 0, 8);
                            Thread.Sleep(100);
                            switch (fast_tr)
                            {
                                case 0xaa:
                                    serialPort1.BaudRate = HIGH_SPEED;
                                    break;

                                case 0xbb:
                                    serialPort1.BaudRate = HIGH_SPEED2;
                                    break;
                            }
                            Thread.Sleep(3000);
                        }
                        else
                        {
                            BeginInvoke(new PortError(Porterror));
                            return;
                        }
                        break;

                    default:
                        Thread.Sleep(1000);
                        break;
                }
            }
        }

        // 帳票チェックサム

        /// <param name="check"></param>
        /// <returns></returns>
        private bool Check_sum(byte[] check)
        {
            // Adds all bytes and keeps the low 8 bits; for example 0x10+0xF0 = 0x100 gives 0x00
            // and returns true. Four other sums are also accepted, and any other value returns
            // false.
            int chk_sum = 0x00;
            for (int i = 0x00; i < check.Length; i++)
            {
                chk_sum += check[i];
            }
            chk_sum &= 0xff;
            if (chk_sum == 0x00)
            {
                return true;
            }

            if (chk_sum == 0x18 || chk_sum == 0x19 || chk_sum == 0xEE || chk_sum == 0xEF)
            {
                return true;
            }
            return false;
        }

        /// <param name="bcd"></param>
        /// <param name="sta"></param>
        /// <param name="len"></param>
        /// <param name="zero"></param>
        /// <returns></returns>
        private string BCDString(byte[] bcd, int sta, int len, int zero)
        {
            // Each byte's high nibble becomes tens and low nibble units: 0x42 gives 4*10+2 = 42.
            // With zero 0, 0x05 gives "05"; with 1, " 5"; with 2, "5". Other zero values leave
            // null entries, which string.Join joins as empty text.
            string[] str = new string[len];

            // Returns null after a message when the range runs past the array, so callers that
            // concatenate the result get no digits.
            if (bcd.Length < sta + len)
            {
                MessageBox.Show("不正な引数が選択されました(BCD>String関数)");
                return null;
            }
            for (int i = sta; i < sta + len; i++)
            {
                switch (zero)
                {
                    case 0:
                        str[i - sta] = string.Format("{0:00}", bcd[i] / 16 * 10 + bcd[i] % 16);
                        break;

                    case 1:
                        str[i - sta] = string.Format("{0,2}", bcd[i] / 16 * 10 + bcd[i] % 16);
                        break;

                    case 2:
                        str[i - sta] = string.Format("{0}", bcd[i] / 16 * 10 + bcd[i] % 16);
                        break;
                }
            }
            return string.Join("", str);
        }
    }
}
