/*
 * Test harness that shows one Form1 per test in its own temporary folder, reaches the form's
 * private fields and handlers by reflection, and pumps the message loop while waiting for work to
 * finish. Test parallelisation is off for the whole assembly, so only one such form and loop run
 * at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CompressImages.Tests
{
    // Drives Form1 as the program builds it: shown, through its own handlers and controls.
    public sealed class FormDriver : IDisposable
    {
        public readonly Form1 Form;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "CompressImagesTests", Guid.NewGuid().ToString("N"));

        public FormDriver()
        {
            Directory.CreateDirectory(Folder);
            // Clearing xUnit's context lets Windows Forms install its own when Form1 is created,
            // so work posted back to the form runs inside the DoEvents loops.
            SynchronizationContext.SetSynchronizationContext(null);
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// An unknown field name makes GetField return null, and the call then throws.
        /// </summary>
        public T Get<T>(string name) => (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);

        public object Call(string name, params object[] args) => typeof(Form1).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);

        /// <summary>
        /// The form is passed as the sender, with empty event arguments.
        /// </summary>
        public void Click(string handler) => Call(handler, Form, EventArgs.Empty);

        public DataGridView Grid => Get<DataGridView>("dataGridViewFiles");

        public string Cell(int row, string column) => (string)Grid.Rows[row].Cells[column].Value;

        /// <summary>
        /// Polls every 10 ms while pumping messages, and fails once the limit has passed.
        /// </summary>
        public void WaitFor(Func<bool> done, int seconds = 120)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Makes a test image with Debian's ImageMagick, e.g. Magick("a.gif", "-size 8x8 xc:red"); a BMP as BMP3, which libgdiplus reads.
        public string Magick(string name, string arguments)
        {
            string path = Path.Combine(Folder, name);
            string output = (path.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) ? "BMP3:" : "") + path;
            using (var process = Process.Start(new ProcessStartInfo("convert", arguments + " \"" + output + "\"") { UseShellExecute = false }))
                process.WaitForExit();
            return path;
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            // Deletes the folder recursively, including every file the tests produced in it.
            Directory.Delete(Folder, true);
        }
    }
}
