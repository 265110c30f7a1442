using System;
using System.IO;
using System.Linq;
using System.Text;
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.Serialization;
using Xunit;

namespace RFID.Tests
{
    /// <summary>
    /// The project file (.kwrc) and the reader's files KWRC.rfr and KWRC.tag, written and read
    /// through SerializationManager the way MainManager and CommunicationManager call it.
    /// </summary>
    public class SerializationTests
    {
        private const string OpenPassword = "Open-Me1";

        /// <summary>
        /// A project as the main form leaves it: every reader setting off its default, and tags
        /// with Shift-JIS names.
        /// </summary>
        private static ProjectDC NewProject()
        {
            var dc = new ProjectDC { IsPasswordChecked = true, Password = OpenPassword, CharacterCode = CharCode.ShiftJIS };
            var rs = dc.ReaderSettingDC;
            rs.Name = "Gate-7";
            rs.IpAddress = "127.0.0.5";
            rs.IsSubnetChecked = true;
            rs.SubnetMask = "255.0.0.0";
            rs.IsDefaultGatewayChecked = true;
            rs.DefaultGateway = "127.0.0.254";
            var c = rs.ConnectionSettingDCList;
            c[0].CommunicationMode = CommunicationType.CCLinkSlave;
            c[0].AccessControl = true;
            c[0].AccessIPAddress = "127.0.0.10";
            c[0].SendWaitTime = 120;
            c[0].SetRYRWwValue = RYRWwValueType.Reset;
            c[1].CommunicationMode = CommunicationType.Invalid;
            c[1].AccessControl = true;
            c[1].AccessIPAddress = "127.0.0.11";
            c[2].CommunicationMode = CommunicationType.TCPEventTransmission;
            c[3].AccessControl = true;
            c[3].AccessIPAddress = "127.0.0.13";
            c[4].AccessControl = true;
            c[4].AccessIPAddress = "127.0.0.14";
            var t = rs.TransmissionSetting;
            t.IpAddress = "127.0.0.9";
            t.PortNo = 9000;
            t.TopSize = 2;
            t.TopByte = new byte[] { 0x02, 0x1B, 0, 0 };
            t.EndSize = 1;
            t.EndByte = new byte[] { 0x0D, 0, 0, 0 };
            // Port 504 transmission sends no ping and no response data, with a 5 s period.
            t.ChkPingSend = false;
            t.ChkResponsedData = false;
            t.ChkMaintainConnection = true;
            t.CutOffMoreOneMin = false;
            rs.UseDownloadPassword = true;
            rs.DownloadPassword = "dl-Pass9";
            rs.UseUploadPassword = true;
            rs.UploadPassword = "ul-Pass9";
            rs.UseICTypeV = false;
            rs.UseStoreFeliCaBlockData = true;
            rs.FeliCaName1 = FeliCaName.S_PAD3;
            rs.FeliCaName2 = FeliCaName.D_ID;
            rs.LockModeSetting = LockModeType.Time;
            rs.LockingSecond = 30;
            rs.UseTriggerBuzzer = false;
            rs.TurnOffRunning = true;
            rs.ReadingDistance = 3;
            rs.ReadTime = (int)ReadTime.ReadTime900;
            dc.TagInfoDCList.Add(new TagInfoDC { UID = "04A1B2C3D4E5F6", Name1 = "入口ゲート", Name2 = "倉庫", Authority = 3, CanReset = true, MasterTag = MasterTagItem.Register, IsProtected = false });
            dc.TagInfoDCList.Add(new TagInfoDC { UID = "E004010203040506", Name1 = "事務所", Authority = 200, IsEnabled = false, MasterTag = MasterTagItem.Delete });
            dc.TagInfoDCList.Add(new TagInfoDC { UID = "0A0B", Name1 = "ＡＢＣ", Name2 = "x" });
            return dc;
        }

        [Fact]
        public void ProjectSavedAndOpenedGivesTheSameData()
        {
            string file = Path.Combine(Path.GetTempPath(), "SerializationTests.kwrc");
            ProjectDC saved = NewProject();
            SerializationManager.Instance.SaveProject(file, saved, false);
            SerializationManager.Instance.DeleteProjectFile(true, string.Empty);

            var opened = new ProjectDC();
            SerializationManager.Instance.PrepareDataOpen(file);
            Assert.Equal("RFID", Encoding.ASCII.GetString(SerializationManager.Instance.GetKeyWord()));
            Assert.True(SerializationManager.Instance.IsSameHashCode());
            Assert.Equal(SerializationConstants.RelationKWRCSoftVersion[GlobalVariable.SoftwareVersion], SerializationManager.Instance.GetFileVersionNo());
            Assert.Equal(GlobalFunction.ConvertPassword(OpenPassword), SerializationManager.Instance.GetPassword());
            SerializationManager.Instance.OpenProject(opened);
            SerializationManager.Instance.DeleteProjectFile(true, string.Empty);

            Assert.Equal(GlobalFunction.ConvertPassword(OpenPassword), opened.PasswordHash);
            saved.PasswordHash = opened.PasswordHash;
            Assert.False(saved.IsValueChanged(opened));

            // A code byte edited in a working copy, as MainManager keeps one to find changes, is
            // found as a change, and the project it was copied from keeps its byte.
            ProjectDC copy = new ProjectDC(opened);
            copy.ReaderSettingDC.TransmissionSetting.TopByte[1] = 0x1C;
            Assert.True(copy.IsValueChanged(opened));
            Assert.Equal(0x1B, opened.ReaderSettingDC.TransmissionSetting.TopByte[1]);

            // A save that cannot write its file fails, and is not taken for a save (the error log
            // set up as the program's start does).
            ExceptionManager.Instance.LogFileName = string.Empty;
            ExceptionManager.Instance.ReadValuesFromIniFile();
            Assert.ThrowsAny<IOException>(() => SerializationManager.Instance.SaveProject(Path.Combine(file + ".missing", "x.kwrc"), saved, false));
            SerializationManager.Instance.DeleteProjectFile(true, string.Empty);

            // One byte changed anywhere in the file fails the hash check on open.
            byte[] bytes = File.ReadAllBytes(file);
            bytes[60] ^= 0x01;
            File.WriteAllBytes(file, bytes);
            SerializationManager.Instance.PrepareDataOpen(file);
            Assert.False(SerializationManager.Instance.IsSameHashCode());
            SerializationManager.Instance.DeleteProjectFile(true, file);
        }

        [Fact]
        public void DownloadFilesHaveTheirSizesAndCrcs()
        {
            ProjectDC project = NewProject();
            SerializationManager.Instance.SaveProject(string.Empty, project, true);
            byte[] rfr = File.ReadAllBytes(GlobalVariable.OrginRfrFile);
            byte[] tag = File.ReadAllBytes(GlobalVariable.OrginTagFile);
            SerializationManager.Instance.DeleteProjectFile();

            Assert.Equal(256, rfr.Length);
            Assert.Equal(36 + (56 * 3), tag.Length);
            foreach (byte[] data in new[] { rfr, tag })
            {
                // Header CRC over bytes 4..31 (it covers the body CRC at 8), body CRC over the rest.
                Assert.Equal(BitConverter.ToUInt32(data, 8), GlobalFunction.CalculateCRCC(data.Skip(32).ToArray()));
                Assert.Equal(BitConverter.ToUInt32(data, 0), GlobalFunction.CalculateCRCC(data.Skip(4).Take(28).ToArray()));
            }

            // The monitor compares the tag-list CRCs a reader reports with the project's.
            Assert.True(SerializationManager.Instance.PrepareMonitor(project, BitConverter.ToUInt32(tag, 0), BitConverter.ToUInt32(tag, 8)));
        }
    }
}
