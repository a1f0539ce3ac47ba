using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TASK.Tests
{
    /// <summary>
    /// Builds a controller history file byte by byte, at the offsets the readers use.
    /// </summary>
    class Dat
    {
        public readonly byte[] Bytes;

        public Dat(int size)
        {
            Bytes = new byte[size];
            Put(size - 4, 0x0D, 0x0A, 0xFF, 0xFF);
        }

        public static byte Bcd(int value) => (byte)(value / 10 * 16 + value % 10);

        public Dat Put(int offset, params byte[] bytes)
        {
            bytes.CopyTo(Bytes, offset);
            return this;
        }

        public Dat Ascii(int offset, string text) => Put(offset, text.Select(c => (byte)c).ToArray());

        public Dat U16(int offset, int value) => Put(offset, BitConverter.GetBytes((ushort)value));

        // yy mm dd hh mi in BCD, as every record starts
        public Dat Date(int offset, int yy, int mm, int dd, int hh, int mi) => Put(offset, Bcd(yy), Bcd(mm), Bcd(dd), Bcd(hh), Bcd(mi));

        public Dat BcdDigits(int offset, string digits)
        {
            for (int i = 0; i < digits.Length; i += 2)
                Bytes[offset + i / 2] = (byte)((digits[i] - '0') * 16 + (digits[i + 1] - '0'));
            return this;
        }

        public string Save()
        {
            string path = Path.Combine(Temp.Folder(), "history.dat");
            File.WriteAllBytes(path, Bytes);
            return path;
        }

        // The program's own entry: FileRead.Fileread on a fresh TrapData, as TASK_MAIN and DattoCSVJWEF call it
        public TrapData Read()
        {
            var trap = new TrapData();
            trap.ba_data.filename = Save();
            return new FileRead(trap, trap.ba_data.filename).Fileread;
        }
    }

    static class Temp
    {
        public static string Folder()
        {
            string path = Path.Combine(Path.GetTempPath(), "task-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }

    /// <summary>
    /// Reaches the private members that a user reaches through the window, such as a key press handler.
    /// </summary>
    static class Private
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Call(object target, string method, params object[] args) => target.GetType().GetMethod(method, Any).Invoke(target, args);

        public static void Set(object target, string field, object value) => target.GetType().GetField(field, Any).SetValue(target, value);

        public static object Get(object target, string field) => target.GetType().GetField(field, Any).GetValue(target);
    }

    static class UI
    {
        /// <summary>
        /// The main window as it starts, with its folders in a temporary place.
        /// </summary>
        public static TASK_MAIN Main(string target = "MEF , JWEF , BEF")
        {
            Properties.Settings.Default.dat_folder = Temp.Folder();
            Properties.Settings.Default.csv_folder = Temp.Folder();
            Properties.Settings.Default.target = target;
            Properties.Settings.Default.mode = "normal";
            return new TASK_MAIN();
        }

        /// <summary>
        /// Runs act on the first open form of type T once it is shown (and ready, where given); the
        /// modal loop of the dialog that the code under test opens runs the timer, which a test
        /// stops where the form may not come.
        /// </summary>
        public static Timer WhenShown<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (ready == null || ready(f)));
                if (form == null)
                    return;
                timer.Stop();
                act(form);
            };
            timer.Start();
            return timer;
        }

        public static T Control<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        public static void Click(Form form, string button) => Control<Button>(form, button).PerformClick();
    }
}
