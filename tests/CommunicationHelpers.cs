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
    /// Answers the modal windows the code under test opens, as a user would. Each new modal window
    /// is handed to the given answer on its own thread; a MessageBox the answer doesn't take is
    /// answered Yes (the first button). Keeps the MessageBoxes' texts.
    /// </summary>
    internal sealed class MessageBoxAnswerer : IDisposable
    {
        private readonly Thread thread;
        private volatile bool stop;

        public MessageBoxAnswerer(Func<Form, bool> answer = null)
        {
            this.thread = new Thread(() =>
            {
                System.Collections.Generic.HashSet<Form> answered = new System.Collections.Generic.HashSet<Form>();
                while (!this.stop)
                {
                    Thread.Sleep(100);
                    Form form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Visible && f.Modal && !answered.Contains(f));
                    if (form != null && answered.Add(form))
                    {
                        form.Invoke((Action)(() =>
                        {
                            // Under Mono this can run while the window's Load still fills it: answer it later.
                            if (!(bool)typeof(Form).GetProperty("IsLoaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form))
                            {
                                answered.Remove(form);
                                return;
                            }

                            bool isBox = form.GetType().Name == "MessageBoxForm";
                            if (isBox)
                            {
                                this.Texts.Add((string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form));
                            }
                            if (!(answer != null && answer(form)) && isBox)
                            {
                                form.DialogResult = DialogResult.Yes;
                            }
                        }));
                    }
                }
            }) { IsBackground = true };
            this.thread.Start();
        }

        /// <summary>
        /// The texts of the MessageBoxes shown, in order.
        /// </summary>
        public System.Collections.Generic.List<string> Texts { get; } = new System.Collections.Generic.List<string>();

        public int Count => this.Texts.Count;

        public void Dispose()
        {
            this.stop = true;
            this.thread.Join();
        }
    }
}
