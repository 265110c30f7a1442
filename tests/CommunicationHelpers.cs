using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RFID.Tests
{
    /// <summary>
    /// Starts the reader stand-in (Reader.exe beside the tests) on a loopback address, port 2101,
    /// with its own tags file and state folder, and stops it.
    /// </summary>
    internal sealed class ReaderStandIn : IDisposable
    {
        private readonly Process process;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "reader-" + Guid.NewGuid().ToString("N"));

        public ReaderStandIn(string ip, string firmwareVersion = "1.5.0")
        {
            Directory.CreateDirectory(this.folder);
            this.TagsFile = Path.Combine(this.folder, "tags.txt");
            string exe = Path.Combine(Path.GetDirectoryName(typeof(ReaderStandIn).Assembly.Location), "Reader.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", string.Format("\"{0}\" --ip {1} --port 2101 --tags \"{2}\" --state \"{3}\" --fw {4}", exe, ip, this.TagsFile, Path.Combine(this.folder, "state"), firmwareVersion));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            this.process = Process.Start(info);
            // The first line says it is listening.
            this.process.StandardOutput.ReadLine();
        }

        /// <summary>
        /// The file of tags "in front of" the reader.
        /// </summary>
        public string TagsFile { get; }

        /// <summary>
        /// A file the reader keeps (KWRC.rfr, KWRC.tag, KW2D.bin), or null.
        /// </summary>
        public byte[] Stored(string name)
        {
            string path = Path.Combine(this.folder, "state", name);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        /// <summary>
        /// Stops the reader (it stops answering); its files stay until Dispose.
        /// </summary>
        public void Stop()
        {
            if (!this.process.HasExited)
            {
                this.process.Kill();
                this.process.WaitForExit();
            }
        }

        public void Dispose()
        {
            this.Stop();
            Directory.Delete(this.folder, true);
        }
    }

    /// <summary>
    /// Answers every MessageBox the code under test shows, as a user would: Yes (the first
    /// button), and counts them.
    /// </summary>
    internal sealed class MessageBoxAnswerer : IDisposable
    {
        private readonly Thread thread;
        private volatile bool stop;

        public MessageBoxAnswerer()
        {
            this.thread = new Thread(() =>
            {
                System.Collections.Generic.HashSet<Form> answered = new System.Collections.Generic.HashSet<Form>();
                while (!this.stop)
                {
                    Thread.Sleep(100);
                    Form box = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible && !answered.Contains(form));
                    if (box != null && answered.Add(box))
                    {
                        box.Invoke((Action)(() => box.DialogResult = DialogResult.Yes));
                        this.Count++;
                    }
                }
            }) { IsBackground = true };
            this.thread.Start();
        }

        public int Count { get; private set; }

        public void Dispose()
        {
            this.stop = true;
            this.thread.Join();
        }
    }
}
