using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Communication;
using CommonLibrary.GlobalHelper.Configuration;
using CommonLibrary.MultiLanguage;
using CommonLibrary.Serialization;
using CommonLibrary.SystemSoftware;
using DevComponents.Editors;
using RFID.Dialog;
using Xunit;
using static RFID.Tests.ProgramWindow;

namespace RFID.Tests
{
    /// <summary>
    /// The reader jobs of the Online menu, run from the main window through its dialogs against
    /// the reader stand-in; each dialog is answered as a user would.
    /// </summary>
    public class ProgramReaderTests : IDisposable
    {
        private const string A = "127.0.0.31", B = "127.0.0.32";

        private static readonly string Ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, INIFile.INIFileName);

        private static readonly string Lo = NetworkInterface.GetAllNetworkInterfaces().First(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback).Description;

        /// <summary>
        /// The ini as it was before the test, or null if there was none, so Dispose can put it back
        /// or delete it.
        /// </summary>
        private readonly string iniBefore = File.Exists(Ini) ? File.ReadAllText(Ini) : null;

        /// <summary>
        /// Snapshot of every public GlobalVariable field; tests change the adapter, timeout,
        /// project path and monitor flags, and Dispose writes the snapshot back.
        /// </summary>
        private readonly Dictionary<FieldInfo, object> globals = typeof(GlobalVariable).GetFields().ToDictionary(field => field, field => field.GetValue(null));

        private readonly string folder = Path.Combine(Path.GetTempPath(), "readerjobs-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The test thread's own context, put back in Dispose after the constructor replaces it.
        /// </summary>
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        /// <summary>
        /// The settings the window reads at its start: the search goes to the first stand-in only.
        /// </summary>
        public ProgramReaderTests()
        {
            // As Application.Run does in the program: background workers report on the window's thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Directory.CreateDirectory(this.folder);
            File.WriteAllText(Ini, "[Option]\nSearchAddress=" + A + "\nSelectedAdapter=" + Lo + "\nCommunicationTimeout=3000\nLanguage=0\n");
        }

        public void Dispose()
        {
            // Copied to a list first because disposing a form removes it from OpenForms during the
            // loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }

            // Clears DialogHelper's static instance so the next test doesn't see this test's
            // project or reader lists.
            typeof(DialogHelper).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            foreach (KeyValuePair<FieldInfo, object> global in this.globals)
            {
                global.Key.SetValue(null, global.Value);
            }

            if (this.iniBefore == null)
            {
                File.Delete(Ini);
            }
            else
            {
                File.WriteAllText(Ini, this.iniBefore);
            }

            // Reloads the shared configuration from the restored ini.
            ConfigurationData.Default.LoadKWRCINI();
            SynchronizationContext.SetSynchronizationContext(this.context);
            // Removes the folder and every project saved in it.
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void DownloadAllUpdatesTheFirmwareThenAsksThePassword()
        {
            using (ReaderStandIn reader = new ReaderStandIn(A, "1.4.0"))
            using (MainForm form = this.Open("GATE1", "gate1234"))
            {
                // An adapter that is not alive opens the communication settings first.
                GlobalVariable.SelectedAdapter = "nic9";
                int asked = 0;
                using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(dialog =>
                {
                    switch (dialog)
                    {
                        case Settings settings:
                            // Choosing the loopback adapter and pressing OK lets the job go on.
                            Get<ComboBox>(settings, "cmbAdapter").SelectedItem = Lo;
                            Click(settings, "btnOK");
                            return true;
                        case DownUploadProgress download:
                            Get<IpAddressInput>(download, "ipAddressInput").Value = A;
                            Click(download, "btnExecute");
                            return true;
                        case ConfirmPassword password:
                            // A wrong password, then cancel (the download stops and is started
                            // again), then the right one.
                            Get<TextBox>(password, "txtPassword").Text = ++asked == 1 ? "wrong123" : "gate1234";
                            Click(password, asked == 2 ? "btnCancel" : "btnOK");
                            // The wait runs on a worker so the dialog's thread stays free to end
                            // the cancelled run and enable Execute again.
                            if (asked == 2)
                            {
                                DownUploadProgress download = Application.OpenForms.OfType<DownUploadProgress>().Single();
                                Task.Run(() =>
                                {
                                    Until(() => On(download, () => Get<Button>(download, "btnExecute").Enabled));
                                    Click(download, "btnExecute");
                                });
                            }

                            return true;
                    }

                    return false;
                }))
                {
                    Key(form, Keys.F9);
                    Get<ToolStripItem>(form, "splbtnDownloadAll").PerformClick();
                    // Three prompts: the wrong password, the cancelled one and the right one.
                    Assert.Equal(3, asked);
                    Assert.Equal(Lo, GlobalVariable.SelectedAdapter);
                    Assert.Contains(string.Format(Text("MESSAGE_8"), "1.4.0", "1.5.0"), boxes.Texts);
                    Assert.Single(boxes.Texts, Text("MESSAGE_62"));
                    Assert.Equal(2, boxes.Texts.Count(text => text == string.Format(Text("MESSAGE_28"), Text("MESSAGE_28_DOWNLOAD"))));
                }

                // The reader received the embedded firmware image unchanged.
                Assert.Equal(FirmwareImage(), reader.Stored("KW2D.bin"));
                Assert.Equal("GATE1", Encoding.ASCII.GetString(reader.Stored("KWRC.rfr"), 32, 5));
                Assert.Equal(36 + (2 * 56), reader.Stored("KWRC.tag").Length);
            }
        }

        [Fact]
        public void DownloadTagListSendsOnlyTheTagListToEachReader()
        {
            using (ReaderStandIn first = new ReaderStandIn(A))
            using (ReaderStandIn second = new ReaderStandIn(B))
            using (MainForm form = this.Open("GATE1"))
            {
                this.Batch(A, B);
                // A third reader, not ticked, stays without a status after the two completed.
                DialogHelper.Instance.MainSettingDC.TagDownloadList.Add(new TagDownloadReaderInfoDC(new ReaderInfoDC("R3", "127.0.0.33", "2101"), false));
                // Progress of each batch row, taken when the summary box appears.
                short[] progress = null;
                List<string> shown = new List<string>();
                using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(dialog =>
                {
                    // The first dialog is the batch itself; Execute starts it.
                    if (dialog is TagListDownload batch)
                    {
                        Click(batch, "btnExecute");
                        return true;
                    }

                    // Any other dialog is the summary box, and the rows' progress is read at that
                    // moment.
                    progress = DialogHelper.Instance.MainSettingDC.TagDownloadList.Select(row => row.DownloadProgress).ToArray();
                    TagListDownload done = Application.OpenForms.OfType<TagListDownload>().Single();
                    DataGridView grid = Get<DataGridView>(done, "dgvDownloadList");
                    DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn column = Get<DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn>(done, "colProgress");
                    // Records the column's text each time a progress cell is about to be painted;
                    // drawing the grid into a bitmap paints its rows without showing them on
                    // screen.
                    EventHandler<DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs> paint = (sender, cell) => shown.Add(column.Text);
                    column.BeforeCellPaint += paint;
                    using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(image, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                    }

                    // Unhooked so later paints don't add to the list.
                    column.BeforeCellPaint -= paint;

                    // Closes the batch dialog once Add is enabled again after the run.
                    CloseWhenEnabled(Application.OpenForms.OfType<TagListDownload>().Single(), "btnAdd");
                    return false;
                }))
                {
                    Key(form, Keys.Control | Keys.F9);
                    Assert.Equal(string.Format(Text("MESSAGE_82"), 2, 0), boxes.Texts.Single());
                }

                // The two ticked readers reached 100 and the unticked third stayed at 0.
                Assert.Equal(new short[] { 100, 100, 0 }, progress);
                Assert.Equal(new[] { Text("DOWNLOAD_TAG_COMPLETED"), Text("DOWNLOAD_TAG_COMPLETED"), string.Empty }, shown);
                Assert.Equal(36 + (2 * 56), first.Stored("KWRC.tag").Length);
                Assert.Equal(first.Stored("KWRC.tag"), second.Stored("KWRC.tag"));
                Assert.Null(first.Stored("KWRC.rfr"));
                Assert.Null(second.Stored("KWRC.rfr"));
            }
        }

        [Fact]
        public void UploadOpensTheReadersProjectInTheWindow()
        {
            using (ReaderStandIn reader = new ReaderStandIn(A))
            using (MainForm form = this.Open("GATE1"))
            {
                // GATE2 is stored on the reader, so the uploaded project can be told apart from
                // the GATE1 project the window opened.
                this.DownloadDirectly(Project("GATE2"));
                string path = Path.Combine(this.folder, "up.kwrc");
                // The first run goes to an address where no reader answers; the address is then
                // corrected and the upload run again in the same dialog, which asks for the file
                // again.
                int failed = 0;
                using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(dialog =>
                {
                    if (dialog is DownUploadProgress first)
                    {
                        Get<IpAddressInput>(first, "ipAddressInput").Value = B;
                        return Click(first, "btnExecute");
                    }

                    // The program's message box is recognised by its type name and read through
                    // its private msgbox_text field.
                    if (dialog.GetType().Name == "MessageBoxForm" && Get<string>(dialog, "msgbox_text") == Text("MESSAGE_41"))
                    {
                        DownUploadProgress upload = Application.OpenForms.OfType<DownUploadProgress>().Single();
                        // again is true only for the first failure, so only one retry is made and
                        // any later failure closes the dialog.
                        bool again = failed++ == 0;
                        Task.Run(() =>
                        {
                            Until(() => On(upload, () => Get<Button>(upload, "btnExecute").Enabled));
                            On(upload, () => Get<IpAddressInput>(upload, "ipAddressInput").Value = A);
                            // The retry goes to A with Execute pressed again; on a later failure
                            // the dialog is closed instead.
                            upload.BeginInvoke(again ? (Action)Get<Button>(upload, "btnExecute").PerformClick : upload.Close);
                        });
                    }

                    // Any other window is handed to ChooseFile, which answers only a file dialog
                    // and returns false for other windows.
                    return ProgramWindow.ChooseFile(dialog, path);
                }))
                {
                    Key(form, Keys.F10);
                }

                // Exactly one failed run: the one to B.
                Assert.Equal(1, failed);

                Assert.Equal(path, GlobalVariable.ProjectPath);
                // The title starts with the uploaded file's name.
                Assert.StartsWith("up.kwrc - ", form.Text);
                Assert.Equal("GATE2", DialogHelper.Instance.ProjectDC.ReaderSettingDC.Name);
                Assert.Equal(new[] { "04A1B2C3", "E0040150AABBCCDD" }, DialogHelper.Instance.ProjectDC.TagInfoDCList.Select(tag => tag.UID));
                // The grid shows the two uploaded tags.
                Assert.Equal(2, form.DgvTagList.RowCount);
            }
        }

        [Fact]
        public void MonitorShowsTheTagsReadAndRegistersAnUnknownOne()
        {
            using (ReaderStandIn reader = new ReaderStandIn(A))
            using (MainForm form = this.Open("GATE1", tags: 1))
            {
                // The reader holds two tags while the window's project has one, so the two lists
                // differ.
                this.DownloadDirectly(Project("GATE1"));
                File.WriteAllLines(reader.TagsFile, new[] { "04A1B2C3 30", "0102030405060708090A 33" });
                // Connecting again to the same reader, its rows are kept (No).
                using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(box => box.GetType().Name == "MessageBoxForm" && Get<string>(box, "msgbox_text") == Text("MESSAGE_14") && (box.DialogResult = DialogResult.No) == DialogResult.No))
                {
                    Key(form, Keys.F8);
                    // F8 opens the monitor without blocking, so the test goes on while it is
                    // shown.
                    RFID.Dialog.Monitor monitor = Application.OpenForms.OfType<RFID.Dialog.Monitor>().Single();
                    Get<IpAddressInput>(monitor, "ipAddressInput").Value = A;
                    // The reader's tag list differs from the project's: its upload is offered
                    // (Yes) and opened before monitoring.
                    Get<Button>(monitor, "btnConnect").PerformClick();
                    Assert.Equal(Text("MESSAGE_46"), boxes.Texts.First());
                    // The project now has the reader's two tags, since the upload replaced the
                    // one-tag project.
                    Assert.Equal(2, DialogHelper.Instance.ProjectDC.TagInfoDCList.Count);
                    // The name label may carry trailing NUL characters, which are trimmed before
                    // comparing.
                    Assert.Equal("GATE1", Get<Control>(monitor, "lblDisplayedName").Text.TrimEnd('\0'));
                    Assert.Equal("1.5.0", Get<Control>(monitor, "lblDisplayedFirmware").Text);
                    DataGridView rows = Get<DataGridView>(monitor, "dgvMonitorList");
                    // Rows are added as reads arrive, so messages are pumped until both rows are
                    // shown.
                    Pump(() => rows.RowCount == 2);
                    // Columns 1 to 5 of each row joined with |; the unknown tag has no name and
                    // shows the unregistered text in the last column.
                    Assert.Equal(new[] { "ISO/IEC 14443 Type A|04A1B2C3|DOOR||7", "ISO/IEC 15693 Type V|0102030405060708090A|||" + Text("MONITOR_UNREGISTERED") }, rows.Rows.Cast<DataGridViewRow>().Select(row => string.Join("|", Enumerable.Range(1, 5).Select(column => row.Cells[column].Value))));

                    // While it is open, the other tab and closing the window are refused.
                    form.SuperTabControl.SelectedTab = form.RfidReaderTab;
                    // The tag-list tab stays selected while the monitor is open.
                    Assert.Same(form.TagListTab, form.SuperTabControl.SelectedTab);
                    form.Close();
                    // Closing is refused, so the window is still there.
                    Assert.False(form.IsDisposed);

                    Get<ComboBox>(monitor, "cmbDisplayFormat").SelectedIndex = 1;
                    // In hex display DOOR appears as its ASCII codes 44 4F 4F 52, followed by 28
                    // zeros.
                    Assert.Equal("444F4F52" + new string('0', 28), rows[3, 0].Value);
                    Get<ComboBox>(monitor, "cmbDisplayFormat").SelectedIndex = 0;
                    Assert.Equal("DOOR", rows[3, 0].Value);

                    // Connected again after hex display, the kept rows show their names as text and
                    // the unknown tag can be registered.
                    Get<ComboBox>(monitor, "cmbDisplayFormat").SelectedIndex = 1;
                    Get<Button>(monitor, "btnConnect").PerformClick();
                    Thread.Sleep(1000);
                    Get<Button>(monitor, "btnConnect").PerformClick();
                    Assert.Equal(Text("MESSAGE_14"), boxes.Texts.Last());
                    // Back in text display, and Register is enabled.
                    Assert.Equal(("DOOR", true), (rows[3, 0].Value, Get<Button>(monitor, "btnRegisiter").Enabled));

                    Get<Button>(monitor, "btnRegisiter").PerformClick();
                    // Registering the unknown tag closes the monitor.
                    Assert.True(monitor.IsDisposed);
                }

                // The unknown tag is added at the end of the project, giving three rows.
                Assert.Equal("0102030405060708090A", DialogHelper.Instance.ProjectDC.TagInfoDCList.Last().UID);
                Assert.Equal(3, form.DgvTagList.RowCount);
                // The monitor flag is cleared once the dialog has closed.
                Assert.False(GlobalVariable.IsMonitorDialogOpend);
            }
        }

        [Fact]
        public void ResetCountsDownThenClearsTheReader()
        {
            using (ReaderStandIn reader = new ReaderStandIn(A))
            using (MainForm form = this.Open("GATE1"))
            {
                this.DownloadDirectly(Project("GATE1"));
                string countdown = null;
                using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(dialog =>
                {
                    if (dialog is DownUploadProgress reset)
                    {
                        Get<IpAddressInput>(reset, "ipAddressInput").Value = A;
                        Click(reset, "btnExecute");
                        // The resettable tag is held over the reader once the countdown runs.
                        Task.Run(() =>
                        {
                            // 1.5 s after Execute the countdown is running; its text is read
                            // before the resettable tag is put in front of the reader.
                            Thread.Sleep(1500);
                            countdown = On(reset, () => Get<Control>(reset, "rtxtMessage").Text);
                            File.WriteAllText(reader.TagsFile, "04A1B2C3 30");
                        });
                        return true;
                    }

                    return false;
                }))
                {
                    Get<ToolStripItem>(form, "mRFIDReset").PerformClick();
                    // Two boxes, in this order.
                    Assert.Equal(new[] { Text("MESSAGE_32"), string.Format(Text("MESSAGE_28"), Text("MESSAGE_28_RESET")) }, boxes.Texts);
                }

                // Read about 1.5 s in, the countdown shows one of 27, 28, 29 or 30 seconds, which
                // allows for timing.
                Assert.Contains(countdown, Enumerable.Range(27, 4).Select(second => string.Format(Text("RESET_MESSAGE"), second)));
                // The reset removed both stored files.
                Assert.Null(reader.Stored("KWRC.rfr"));
                Assert.Null(reader.Stored("KWRC.tag"));
            }
        }

        [Fact]
        public void ReaderListAddsDeletesFindsAndSelects()
        {
            using (ReaderStandIn reader = new ReaderStandIn(A))
            using (MainForm form = this.Open("GATE1"))
            {
                // GATE2 on the reader, so a found entry takes the reader's name rather than the
                // window's.
                this.DownloadDirectly(Project("GATE2"));
                DialogHelper.Instance.MainSettingDC.RFIDReaderList.Add(new ReaderInfoDC("OLD", "127.0.0.39", "2102"));
                string picked = null;
                int added = 0, deleted = -1;
                using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(dialog =>
                {
                    if (dialog is DownUploadProgress download)
                    {
                        // btnRef opens the reader list.
                        Click(download, "btnRef");
                        return true;
                    }

                    if (dialog is UnitList list)
                    {
                        DataGridView rows = Get<DataGridView>(list, "dgvRFIDList");
                        Task.Run(() =>
                        {
                            // After Add the grid has two rows, as checked below.
                            On(list, () => Get<Button>(list, "btnAdd").PerformClick());
                            added = On(list, () => rows.RowCount);
                            // Deleting the first row twice leaves the list empty.
                            for (int row = 0; row < 2; row++)
                            {
                                On(list, () =>
                                {
                                    rows.CurrentCell = rows[0, 0];
                                    Get<Button>(list, "btnDelete").PerformClick();
                                });
                            }

                            deleted = On(list, () => rows.RowCount);
                            // Find searches the ini's search address A, and the wait ends at one
                            // row.
                            On(list, () => Get<Button>(list, "btnFind").PerformClick());
                            Until(() => On(list, () => rows.RowCount == 1));
                            On(list, () => Get<Button>(list, "btnSelect").PerformClick());
                            DownUploadProgress download = Application.OpenForms.OfType<DownUploadProgress>().Single();
                            // Waits until the list is hidden and the download dialog has received
                            // an address.
                            Until(() => On(download, () => !list.Visible && Get<IpAddressInput>(download, "ipAddressInput").Value.Length > 0));
                            On(download, () =>
                            {
                                picked = Get<IpAddressInput>(download, "ipAddressInput").Value;
                                list.Close();
                                download.Close();
                            });
                        });
                        return true;
                    }

                    return false;
                }))
                {
                    Key(form, Keys.F9);
                }

                Assert.Equal(2, added);
                Assert.Equal(0, deleted);
                Assert.Equal(A, picked);
                // Only the found reader remains: its name, address A and port 2101.
                Assert.Equal("GATE2:" + A + ":2101", string.Join(",", DialogHelper.Instance.MainSettingDC.RFIDReaderList.Select(info => info.RFIDName + ":" + info.IpAddress + ":" + info.PortNo)));
            }
        }

        [Fact]
        public void CommunicationSettingsAreKeptInTheIni()
        {
            // Not disposed here, because closing the window must dispose it, as checked after.
            MainForm form = this.Open("GATE1");
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(dialog =>
            {
                if (dialog is Settings settings)
                {
                    // 4 in the timeout box becomes 4000 in GlobalVariable and in the ini.
                    Get<IntegerInput>(settings, "iniTimeout").Value = 4;
                    Get<ComboBox>(settings, "cmbAdapter").SelectedItem = Lo;
                    Click(settings, "btnOK");
                    return true;
                }

                return false;
            }))
            {
                Key(form, Keys.Control | Keys.E);
                Assert.Equal(4000u, GlobalVariable.TimeOut);
                // The ini is read only after the window has closed.
                form.Close();
            }

            Assert.True(form.IsDisposed);
            string[] ini = File.ReadAllLines(Ini);
            Assert.Contains("CommunicationTimeout=4000", ini);
            Assert.Contains("SelectedAdapter=" + Lo, ini);
        }

        [Fact]
        public void DownloadToNoReaderTimesOut()
        {
            using (MainForm form = this.Open("GATE1"))
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(dialog =>
            {
                // The download dialog is looked up on every call; Single throws if it isn't open.
                DownUploadProgress download = Application.OpenForms.OfType<DownUploadProgress>().Single();
                if (dialog == download)
                {
                    Get<IpAddressInput>(download, "ipAddressInput").Value = A;
                    Click(download, "btnExecute");
                    return true;
                }

                // Any other dialog is the failure box; the download dialog is closed once its run
                // has ended and Execute is enabled again.
                CloseWhenEnabled(download, "btnExecute");
                return false;
            }))
            {
                Key(form, Keys.F9);
                Assert.Equal(new[] { Text("MESSAGE_41") }, boxes.Texts);
            }
        }

        [Fact]
        public void TagListDownloadCancelStopsTheBatch()
        {
            using (ReaderStandIn second = new ReaderStandIn(B))
            using (MainForm form = this.Open("GATE1"))
            {
                // Cancel is pressed while the first reader, where nothing answers, is tried.
                this.Batch(A, B);
                List<string> cancelled = null;
                // When the manager raises MoveScrollBar, the handler records cancelList, presses
                // Cancel and closes the batch dialog once Add is enabled again.
                CommunicationManager.MoveScrollBar cancel = row =>
                {
                    TagListDownload batch = Application.OpenForms.OfType<TagListDownload>().Single();
                    cancelled = Get<List<string>>(batch, "cancelList");
                    Click(batch, "btnCancel");
                    CloseWhenEnabled(Application.OpenForms.OfType<TagListDownload>().Single(), "btnAdd");
                };
                // The event is static, so it is removed in finally so later tests don't run this
                // handler.
                CommunicationManager.Instance.MoveScrollBarEvent += cancel;
                try
                {
                    // Every dialog is answered by pressing its btnExecute.
                    using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(dialog => Click(dialog, "btnExecute")))
                    {
                        Key(form, Keys.Control | Keys.F9);
                        Assert.Empty(boxes.Texts);
                    }
                }
                finally
                {
                    CommunicationManager.Instance.MoveScrollBarEvent -= cancel;
                }

                // Both addresses are in cancelList at the moment Cancel is pressed.
                Assert.Equal(new[] { A, B }, cancelled);
                // B got no tag list, so the batch stopped before reaching it.
                Assert.Null(second.Stored("KWRC.tag"));
            }
        }

        [Fact]
        public void UploadFromAnEmptyReaderShowsItsNGReply()
        {
            using (ReaderStandIn reader = new ReaderStandIn(A))
            using (MainForm form = this.Open("GATE1"))
            {
                string path = Path.Combine(this.folder, "up.kwrc");
                // The window's project path before the upload, which must be unchanged afterwards.
                string project = GlobalVariable.ProjectPath;
                using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(dialog =>
                {
                    if (dialog.GetType().Name == "MessageBoxForm")
                    {
                        // The box is left to the answerer; the upload dialog is closed once its
                        // run has ended.
                        CloseWhenEnabled(Application.OpenForms.OfType<DownUploadProgress>().Single(), "btnExecute");
                        return false;
                    }

                    return this.Upload(dialog, path);
                }))
                {
                    Key(form, Keys.F10);
                    Assert.Equal(Text("MESSAGE_62"), boxes.Texts.Single());
                }

                // The failed upload neither opens a project nor writes the file.
                Assert.Equal(project, GlobalVariable.ProjectPath);
                Assert.False(File.Exists(path));
            }
        }

        private static string Text(string key)
        {
            return MultiLanguage.Instance.GetText(key);
        }

        /// <summary>
        /// Same shape as the project helper of the communication tests, but with the DOOR tag
        /// resettable and without a reader address.
        /// </summary>
        private static ProjectDC Project(string name, string password = "", int tags = 2)
        {
            ProjectDC project = new ProjectDC();
            project.ReaderSettingDC.Name = name;
            project.ReaderSettingDC.UseDownloadPassword = password.Length > 0;
            project.ReaderSettingDC.DownloadPassword = password;
            project.TagInfoDCList.Add(new TagInfoDC() { UID = "04A1B2C3", Authority = 7, Name1 = "DOOR", CanReset = true });
            project.TagInfoDCList.Add(new TagInfoDC() { UID = "E0040150AABBCCDD", Authority = 120, Name1 = "ADMIN" });
            // Keeps the first tags entries: with 1 the ADMIN tag is dropped, and with 2 both are
            // kept.
            project.TagInfoDCList.RemoveRange(tags, 2 - tags);
            return project;
        }

        /// <summary>
        /// Starts the window with a project of its own.
        /// </summary>
        private MainForm Open(string name, string password = "", int tags = 2)
        {
            // Each window project is saved in this test's own folder, which Dispose deletes.
            string file = Path.Combine(this.folder, name + ".kwrc");
            SerializationManager.Instance.SaveProject(file, Project(name, password, tags), false);
            SerializationManager.Instance.DeleteProjectFile(true, string.Empty);
            return ProgramWindow.Start(file);
        }

        /// <summary>
        /// Gives the first reader a project straight through the communication part, the
        /// unreachable-address question answered Yes.
        /// </summary>
        private void DownloadDirectly(ProjectDC project)
        {
            using (new MessageBoxAnswerer())
            {
                Assert.True(CommunicationManager.Instance.IsSelectedAdapterAlive(GlobalVariable.SelectedAdapter));
                Assert.True(CommunicationManager.Instance.DownloadAllData(project, new List<object>() { A, 2101 }));
            }
        }

        private static byte[] FirmwareImage()
        {
            using (Stream image = FirmwareManager.Instance.LoadResourceFile())
            using (MemoryStream data = new MemoryStream())
            {
                image.CopyTo(data);
                return data.ToArray();
            }
        }

        /// <summary>
        /// The readers of the tag-list batch, ticked.
        /// </summary>
        private void Batch(params string[] addresses)
        {
            // Each reader is named R plus its address, uses port 2101 and is ticked.
            DialogHelper.Instance.MainSettingDC.TagDownloadList.AddRange(addresses.Select(address => new TagDownloadReaderInfoDC(new ReaderInfoDC("R" + address, address, "2101"), true)));
        }

        /// <summary>
        /// Closes the dialog once its run has ended, which enables the button again.
        /// </summary>
        private static void CloseWhenEnabled(Form dialog, string button)
        {
            Task.Run(() =>
            {
                Until(() => On(dialog, () => Get<Button>(dialog, button).Enabled));
                // BeginInvoke queues the close on the dialog's thread without making the worker
                // wait for it.
                dialog.BeginInvoke((Action)dialog.Close);
            });
        }

        /// <summary>
        /// Answers the upload dialog (the reader's address) and the save dialog (the file).
        /// </summary>
        private bool Upload(Form dialog, string path)
        {
            if (dialog is DownUploadProgress upload)
            {
                Get<IpAddressInput>(upload, "ipAddressInput").Value = A;
                return Click(upload, "btnExecute");
            }

            return ProgramWindow.ChooseFile(dialog, path);
        }

        /// <summary>
        /// Clicks a dialog's button once the current message has been handled.
        /// </summary>
        private static bool Click(Form dialog, string button)
        {
            // BeginInvoke queues the click so the callback returns first; a modal box the click
            // opens is then handed to the answerer in its turn.
            dialog.BeginInvoke((Action)Get<Button>(dialog, button).PerformClick);
            return true;
        }

        /// <summary>
        /// Presses keys in the window, as the keyboard does.
        /// </summary>
        private static void Key(Form form, Keys keys)
        {
            // 0x100 is WM_KEYDOWN with only the key code in wParam, while the full keys with
            // modifiers go to ProcessCmdKey, so shortcuts such as Ctrl+F9 match.
            Message message = Message.Create(form.Handle, 0x100, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero);
            typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { message, keys });
        }

        private static T On<T>(Control control, Func<T> action)
        {
            // Invoke runs the function on the control's thread and waits for its result, so
            // workers can read and change forms.
            return (T)control.Invoke(action);
        }

        private static void On(Control control, Action action)
        {
            control.Invoke(action);
        }

        /// <summary>
        /// Waits until the condition holds (20 s at most).
        /// </summary>
        private static void Until(Func<bool> condition)
        {
            // Checks at most 200 times, 100 ms apart; on time-out it returns without error and
            // leaves the assertions after it to fail.
            for (int wait = 0; wait < 200 && !condition(); wait++)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Handles the window's messages until the condition holds (20 s at most).
        /// </summary>
        private static void Pump(Func<bool> condition)
        {
            // Runs on the window's thread, so DoEvents is needed to let queued updates happen; at
            // most 400 rounds of 50 ms.
            for (int wait = 0; wait < 400 && !condition(); wait++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }
}
