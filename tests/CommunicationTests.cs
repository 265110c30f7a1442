using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using CommonLibrary.Communication;
using CommonLibrary.GlobalHelper.Configuration;
using CommonLibrary.MultiLanguage;
using CommonLibrary.Serialization;
using CommonLibrary.SystemSoftware;
using Xunit;

namespace RFID.Tests
{
    /// <summary>
    /// CommunicationManager driven as the program's dialogs drive it, one flow a test, against the
    /// reader stand-in on loopback addresses.
    /// </summary>
    public class CommunicationTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// manager and message list, and handlers added in one test don't reach another.
        /// </summary>
        private readonly CommunicationManager manager = new CommunicationManager();

        /// <summary>
        /// Messages the dialogs' message callback was given.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        public CommunicationTests()
        {
            // A short timeout keeps the flows that wait for a missing reply short; the
            // dropped-connection test raises it for its own check.
            GlobalVariable.TimeOut = 1000;
            GlobalVariable.SelectedAdapter = NetworkInterface.GetAllNetworkInterfaces().First(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback).Description;
            ConfigurationData.Default.SetValue(INIFile.SectionOption, INIFile.OptionSearchAddress, "127.0.0.1");
        }

        /// <summary>
        /// The dialogs' message callback: the user reads the message and presses OK or Yes.
        /// </summary>
        private DialogResult Answer(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The lock keeps the list consistent if the manager calls back from more than one
            // thread.
            lock (this.messages)
            {
                this.messages.Add(message);
            }
            // Yes for a Yes/No question, OK for anything else, so every question a flow asks is
            // accepted.
            return buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
        }

        private static ProjectDC Project(int tagCount = 2, string downloadPassword = "", string uploadPassword = "")
        {
            ProjectDC project = new ProjectDC();
            project.ReaderSettingDC.Name = "GATE1";
            project.ReaderSettingDC.IpAddress = "127.0.0.1";
            project.ReaderSettingDC.UseDownloadPassword = downloadPassword.Length > 0;
            project.ReaderSettingDC.DownloadPassword = downloadPassword;
            project.ReaderSettingDC.UseUploadPassword = uploadPassword.Length > 0;
            project.ReaderSettingDC.UploadPassword = uploadPassword;
            project.TagInfoDCList.Add(new TagInfoDC() { UID = "04A1B2C3", Authority = 7, Name1 = "DOOR" });
            project.TagInfoDCList.Add(new TagInfoDC() { UID = "E0040150AABBCCDD", Authority = 120, Name1 = "ADMIN" });
            // Drops the tags past tagCount: with 1 it removes the one item at index 1, and with 2
            // it removes none; values outside 0 to 2 throw.
            project.TagInfoDCList.RemoveRange(tagCount, 2 - tagCount);
            return project;
        }

        /// <summary>
        /// The adapter check every dialog makes first (it also picks the adapter used).
        /// </summary>
        private void CheckAdapter()
        {
            // Asserting here makes a missing adapter fail the test at this point rather than
            // somewhere inside the operation.
            Assert.True(this.manager.IsSelectedAdapterAlive(GlobalVariable.SelectedAdapter));
        }

        private bool Download(ProjectDC project)
        {
            this.CheckAdapter();
            // The parameter list is the reader's address, then its port.
            return this.manager.DownloadAllData(project, new List<object>() { "127.0.0.1", 2101 });
        }

        [Fact]
        public void DownloadAllSendsSettingsTagsAndTheNewerFirmware()
        {
            using (ReaderStandIn reader = new ReaderStandIn("127.0.0.1", "1.4.0"))
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                int progress = 0;
                // Keeps only the last reported value, which must be 100 once the download returns.
                this.manager.DownloadUploadProgressControlEvent += value => progress = value;
                Assert.True(this.Download(Project()));
                Assert.Equal(2, boxes.Count);
                Assert.Equal(100, progress);
                // Bytes 32 to 36 of the stored settings file hold the name; 5 is the length of
                // GATE1.
                Assert.Equal("GATE1", Encoding.ASCII.GetString(reader.Stored("KWRC.rfr"), 32, 5));
                // The stored tag list is 36 bytes plus 56 for each tag: 148 for the two tags.
                Assert.Equal(36 + (2 * 56), reader.Stored("KWRC.tag").Length);
                using (Stream image = FirmwareManager.Instance.LoadResourceFile())
                using (MemoryStream data = new MemoryStream())
                {
                    image.CopyTo(data);
                    // The firmware sent must equal the embedded image byte for byte.
                    Assert.Equal(data.ToArray(), reader.Stored("KW2D.bin"));
                }
            }
        }

        [Fact]
        public void TagListDownloadSendsTheTagListToTwoReaders()
        {
            using (ReaderStandIn first = new ReaderStandIn("127.0.0.1"))
            using (ReaderStandIn second = new ReaderStandIn("127.0.0.2"))
            {
                List<int> failed = new List<int>();
                // Collects the indexes of readers whose download failed; none may fail here.
                this.manager.DownloadErrorEvent += index => failed.Add(index);
                this.CheckAdapter();
                // A busy search port is skipped, and stays in the shared list for later searches.
                using (UdpClient busy = new UdpClient(new IPEndPoint(IPAddress.Loopback, CommunicationConstants.UDPPort[0])))
                {
                    this.manager.DownloadOnlyTag(Project(), new List<string>() { "127.0.0.1", "127.0.0.2" }, new List<string>() { "2101", "2101" }, new List<int>() { 0, 1 }, this.Answer);
                }
                Assert.Equal(5, CommunicationConstants.UDPPort.Count);
                Assert.Empty(failed);
                Assert.Equal(36 + (2 * 56), first.Stored("KWRC.tag").Length);
                Assert.Equal(first.Stored("KWRC.tag"), second.Stored("KWRC.tag"));
                Assert.Null(first.Stored("KWRC.rfr"));
                Assert.Null(second.Stored("KWRC.rfr"));
            }
        }

        [Fact]
        public void UploadReturnsWhatWasDownloaded()
        {
            using (ReaderStandIn reader = new ReaderStandIn("127.0.0.1"))
            {
                // The download stores the upload password on the reader, so the upload must ask
                // for it.
                Assert.True(this.Download(Project(uploadPassword: "up1")));
                // The password prompt is answered with the password that was stored.
                this.manager.ShowPasswordDialog += password => "up1";
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".kwrc");
                this.CheckAdapter();
                Assert.True(this.manager.Upload(path, new List<object>() { "127.0.0.1", 2101 }, false));
                ProjectDC uploaded = new ProjectDC();
                // The uploaded file is read back with the program's own serializer:
                // PrepareDataOpen first, then OpenProject.
                SerializationManager.Instance.PrepareDataOpen(path);
                SerializationManager.Instance.OpenProject(uploaded);
                File.Delete(path);
                Assert.Equal("GATE1", uploaded.ReaderSettingDC.Name);
                Assert.Equal("up1", uploaded.ReaderSettingDC.UploadPassword);
                // The order of the tags and each UID, authority and name must survive the round
                // trip.
                Assert.Equal(new[] { "04A1B2C3:7:DOOR", "E0040150AABBCCDD:120:ADMIN" }, uploaded.TagInfoDCList.Select(tag => tag.UID + ":" + tag.Authority + ":" + tag.Name1));
            }
        }

        [Fact]
        public void MonitorReadsTheTagsInFrontOfTheReader()
        {
            using (ReaderStandIn reader = new ReaderStandIn("127.0.0.1"))
            {
                ProjectDC project = Project();
                Assert.True(this.Download(project));
                // Two tags in front of the reader; the second one is not in the project.
                File.WriteAllLines(reader.TagsFile, new[] { "04A1B2C3 30", "0102030405060708090A 33" });
                List<CardInfo> reads = new List<CardInfo>();
                // Passes the project and the third and fourth reader-information values to
                // PrepareMonitor, so a known UID comes back with the project's authority and name,
                // as the final check shows.
                this.manager.ReturnRFIDInfomation += info => SerializationManager.Instance.PrepareMonitor(project, (uint)info[2], (uint)info[3]);
                // Locked because cards are added while the wait loop below reads the list.
                this.manager.AddCardInfomation += card => { lock (reads) { reads.Add(card); } };
                GlobalVariable.IsMonitorWorking = true;
                this.CheckAdapter();
                Assert.True(this.manager.MonitorStart(new List<object>() { "127.0.0.1", 2101 }, this.Answer));
                // Waits up to 5 s (50 waits of 100 ms) until two distinct Counter values have been
                // seen.
                for (int wait = 0; wait < 50 && reads.Select(card => card.Counter).Distinct().Count() < 2; wait++)
                {
                    Thread.Sleep(100);
                }
                this.manager.StopMonitor();
                GlobalVariable.IsMonitorWorking = false;
                // Gives the monitor time to end after the stop, before the list is read.
                Thread.Sleep(700);
                // A card can be reported more than once; keeping the first entry of each Counter
                // leaves one entry for each card.
                List<CardInfo> cards = reads.GroupBy(card => card.Counter).Select(group => group.First()).ToList();
                // The unknown UID gets authority 0 and an empty name.
                Assert.Equal(new[] { "04A1B2C3:0:7:DOOR", "0102030405060708090A:3:0:" }, cards.Select(card => card.UID + ":" + (char)card.CardType + ":" + card.Authority + ":" + card.Name1));
            }
        }

        [Fact]
        public void FactoryResetClearsTheReader()
        {
            using (ReaderStandIn reader = new ReaderStandIn("127.0.0.1"))
            {
                ProjectDC project = Project();
                // Only the second tag, E0040150AABBCCDD, may reset the reader.
                project.TagInfoDCList[1].CanReset = true;
                Assert.True(this.Download(project));
                this.CheckAdapter();
                // No resettable tag held over the reader yet: the dialog goes on asking.
                Assert.Equal(2, this.manager.ResetSend(new List<object>() { "127.0.0.1", 2101 }));
                // The resettable tag is now in front of the reader, so the reply gives 1 where the
                // send gave 2 while no such tag was present.
                File.WriteAllText(reader.TagsFile, "E0040150AABBCCDD 30");
                Assert.Equal(1, this.manager.ResetReply(this.Answer));
                // Executing the reset removes both stored files.
                Assert.True(this.manager.ResetExecute(true));
                Assert.Null(reader.Stored("KWRC.rfr"));
                Assert.Null(reader.Stored("KWRC.tag"));
            }
        }

        [Fact]
        public void SearchFindsTheReader()
        {
            using (ReaderStandIn reader = new ReaderStandIn("127.0.0.1"))
            {
                this.CheckAdapter();
                // A copy of the shared port list is passed, so the call cannot change the shared
                // list.
                int port = this.manager.GetAvailableUDPPort(new List<int>(CommunicationConstants.UDPPort));
                ReaderInfoDC found = Assert.Single(this.manager.SearchRFID(new List<object>() { port }));
                Assert.Equal("127.0.0.1:2101:255.255.255.0", found.IpAddress + ":" + found.PortNo + ":" + found.SubnetMask);
            }
        }

        [Fact]
        public void AReaderThatDropsTheConnectionFailsTheRequestAtOnce()
        {
            // The timeout is far above the 2 s this test allows, so passing shows the request
            // failed because the connection closed, not because the timeout ran out.
            GlobalVariable.TimeOut = 5000;
            // The reader takes the request, then closes the connection.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system choose a free port; it is read back from LocalEndpoint.
            listener.Start();
            Task.Run(() =>
            {
                using (Socket reader = listener.AcceptSocket())
                {
                    // Reads up to 64 bytes of the request; disposing the socket then closes the
                    // connection.
                    reader.Receive(new byte[64]);
                }
            });
            KW2DProtocol protocol = new KW2DProtocol(true);
            protocol.SetParameter(new List<object>() { "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port });
            Stopwatch watch = Stopwatch.StartNew();
            // The wrapper returns 0 when the wrapped request fails.
            Assert.Equal(0, protocol.ConnectionWrapper(() => protocol.ReadRFIDInformation(out CommunicationReply reply) == ResultCode.OK));
            Assert.InRange(watch.ElapsedMilliseconds, 0, 2000);
            // Stops the listener, which no longer accepts connections after its one accepted
            // socket.
            listener.Stop();
        }

        [Fact]
        public void WrongUnlockPasswordIsRefusedAndAskedAgain()
        {
            using (ReaderStandIn reader = new ReaderStandIn("127.0.0.1"))
            {
                // The download stores dl1 as the reader's download password.
                Assert.True(this.Download(Project(downloadPassword: "dl1")));
                // The wrong password is refused and asked again; then the reader stops answering,
                // which is no reason to ask again.
                int asked = 0;
                this.manager.ShowPasswordDialog += password =>
                {
                    if (++asked == 2)
                    {
                        reader.Stop();
                    }
                    return asked == 1 ? "wrong" : asked == 2 ? "dl1" : null;
                };
                List<int> failed = new List<int>();
                this.manager.DownloadErrorEvent += index => failed.Add(index);
                this.CheckAdapter();
                // Sends a one-tag project, while the reader still holds the two tags from the
                // first download.
                this.manager.DownloadOnlyTag(Project(1, "dl1"), new List<string>() { "127.0.0.1" }, new List<string>() { "2101" }, new List<int>() { 0 }, this.Answer);
                Assert.Equal(2, asked);
                // The first two messages in order: the one after the wrong password, then the one
                // after the reader stopped answering.
                Assert.Equal(new[] { MultiLanguage.Instance.GetText("MESSAGE_62"), MultiLanguage.Instance.GetText("MESSAGE_41") }, this.messages.Take(2));
                Assert.Contains(0, failed);
                // The stored list is still the 148-byte list of two tags, so the one-tag list
                // never reached the reader.
                Assert.Equal(36 + (2 * 56), reader.Stored("KWRC.tag").Length);
            }
        }
    }
}
