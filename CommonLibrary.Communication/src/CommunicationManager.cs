/*
 * Drives the network exchanges with RFID readers: firmware and data download, tag-list download to
 * several readers, upload back into a project file, live card monitoring, factory reset and a UDP
 * search for readers. Transfer, monitor and reset operations build a lambda of protocol steps and
 * run it through the protocol's ConnectionWrapper, while MessageOperation turns each ResultCode
 * into a bool plus an error dialog. Operations that take a reader address first call
 * CheckAndAddIPAddress, which searches for readers over UDP and can give the selected local
 * adapter an extra address in a reader's subnet through an external helper process. Fields carry
 * state between calls: the protocol object, which SearchRFID and UDP setup replace, the selected
 * adapter, the unlock password and the monitor flag.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.Diagnostics;
using CommonLibrary.Common.Enums;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common;
using CommonLibrary.GlobalHelper.Global;
using System.Threading.Tasks;
using System.Threading;
using System.IO;
using CommonLibrary.Serialization;
using CommonLibrary.SystemSoftware;

namespace CommonLibrary.Communication
{
    using MultiLanguage = CommonLibrary.MultiLanguage.MultiLanguage;

    /// <summary>
    /// Kept as a shared instance, but the constructor is public, so each separate instance owns its
    /// own protocol, adapter and monitor state.
    /// </summary>
    public class CommunicationManager
    {
        /// <summary>
        /// Callback shapes for the events below; handlers run on the raising thread, which for card
        /// and stop events from BeginTick is the polling task.
        /// </summary>
        public delegate string ShowConfirmDialog(string password);
        public delegate bool SetRFIDInfo(List<object> info);
        public delegate void AddCardInfo(CardInfo info);
        public delegate void StopMonitorOperation();
        public delegate void DownloadUploadProgressControl(int value);
        public delegate void TagListDownloadProgressControl(int index, int value);
        public delegate void MoveScrollBar(int index);
        public delegate void DownloadCancel(int index);
        public delegate void DownloadError(int index);
        public delegate DialogResult MessageBoxShow(Form dialog, string message, MessageBoxButtons type, MessageBoxIcon icon);

        /// <summary>
        /// The setter lets another instance replace the shared one; references already taken to the
        /// old instance keep pointing at it.
        /// </summary>
        private static CommunicationManager instance = new CommunicationManager();
        public static CommunicationManager Instance
        {
            get { return instance; }
            set { instance = value; }
        }
        /// <summary>
        /// Starts with a KW2DProtocol(true), the same kind SearchRFID installs again after its UDP
        /// search.
        /// </summary>
        public CommunicationManager()
        {
            protocol = new KW2DProtocol(true);
        }
        public event ShowConfirmDialog ShowPasswordDialog;
        public event SetRFIDInfo ReturnRFIDInfomation;
        public event AddCardInfo AddCardInfomation;
        public event StopMonitorOperation MonitorStop;
        public event DownloadUploadProgressControl DownloadUploadProgressControlEvent;
        public event TagListDownloadProgressControl TagListDownloadProgressControlEvent;
        public event DownloadCancel DownloadCancelEvent;
        public event DownloadError DownloadErrorEvent;
        public event MoveScrollBar MoveScrollBarEvent;
        /// <summary>
        /// Field initializers run before the constructor body, so this Protocol is replaced at once
        /// by the constructor's KW2DProtocol.
        /// </summary>
        private Protocol protocol = new Protocol();
        /// <summary>
        /// Set by MonitorStart after a successful first read and cleared by StopMonitor; BeginTick
        /// keeps polling only while it is true.
        /// </summary>
        private bool monitorWorking = false;
        /// <summary>
        /// WMI configuration of the local adapter, filled by GetAdapter or IsSelectedAdapterAlive;
        /// UDP setup and GetAvailableUDPPort read its first IP address, and the download methods
        /// set it back to null when they finish.
        /// </summary>
        private ManagementObject currentAdapter = null;
        /// <summary>
        /// Password that last unlocked a reader, kept so allDownload can send it again on firmware
        /// 1.0.0 or older.
        /// </summary>
        private string downloadPassword = string.Empty;

        /// <summary>
        /// Runs two connection sessions in order: systemDownload checks the reader, unlocks it and
        /// may flash firmware, and only if that succeeds allDownload sends the settings and tag
        /// files. parameters[0] is the reader IP; the whole list is handed to the protocol. Any
        /// exception gives false.
        /// </summary>
        public bool DownloadAllData(ProjectDC projectDC, List<object> parameters)
        {
            // Cleared so allDownload only ever resends a password entered during this call.
            downloadPassword = string.Empty;
            string ipAddress = (string)parameters[0];
            bool doSystemDownload = false, isDownloadProtected = false;
            string firmwareVersion = string.Empty;

            // Maps bytes read onto the slice args[0]..args[1] of the progress bar. Example: args
            // {25, 100} with 50 of 200 bytes gives 25 + (int)(0.25 × 75) = 25 + 18 = 43. A
            // fullSize of 0 makes the decimal division throw DivideByZeroException.
            Action<bool, int, int, object[]> progress = (isContinue, fullSize, readSize, args) =>
            {
                int baseValue = (int)args[0];
                int completeValue = (int)args[1];
                int realValue = baseValue + (int)(((decimal)readSize / fullSize) * ((decimal)completeValue - baseValue));
                this.ProgressbarChange(isContinue, realValue);
            };

            // First session. It sets firmwareVersion, isDownloadProtected and doSystemDownload,
            // which allDownload reads later, so it must finish first. Returns false when the user
            // declines a prompt or any step fails.
            Func<bool> systemDownload = () =>
            {
                bool isContinue = false;
                // The project's reader IP is checked through the adapter helper only when it
                // differs from the caller's IP; if that check fails the user may still go on, and
                // answering No stops before any reader traffic.
                if (!string.Equals(ipAddress, projectDC.ReaderSettingDC.IpAddress) && !this.DoesIpaddressAccessible(projectDC.ReaderSettingDC.IpAddress)
                    && MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_69"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return false;
                }
                // binary検索に必要な情報を読み込み
                CommunicationReply reply = null;
                // Reads the reader's firmware version and protection flags; the 10% mark appears
                // only when the read succeeds.
                isContinue = this.MessageOperation(protocol.ReadRFIDInformation(out reply), reply);
                this.ProgressbarChange(isContinue, 10);
                if (isContinue)
                {
                    firmwareVersion = reply.FirmwareVersion;
                    isDownloadProtected = reply.ProtectionDownload;
                    if (reply.ProtectionDownload)
                    {
                        // Prompts until the password is accepted or the dialog is cancelled; an
                        // accepted password is stored in downloadPassword for the second session.
                        isContinue = this.UnlockProtectionCommand("D");
                    }
                }
                // binaryファイルダウンロード
                this.ProgressbarChange(isContinue, 20);
                if (isContinue)
                {
                    string softwareVersion = FirmwareManager.Instance.GetBinFileVersion();
                    // Any difference, older or newer, offers a flash of the bundled binary; equal
                    // versions go on to allDownload with doSystemDownload false.
                    if (string.Compare(firmwareVersion, softwareVersion) != 0)
                    {
                        if (DialogResult.Yes == MessageBox.Show(string.Format(MultiLanguage.Instance.GetText("MESSAGE_8"), reply.FirmwareVersion, softwareVersion),
                                                                MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                        {
                            doSystemDownload = true;
                            // Flashing takes the bar from 25 to 100; allDownload then starts it
                            // again from 0 because doSystemDownload is now true.
                            isContinue = this.MessageOperation(protocol.DownloadRequest1(FileType.Other, out reply), reply);
                            this.ProgressbarChange(isContinue, 25);
                            if (isContinue)
                            {
                                isContinue = this.MessageOperation(protocol.DownloadRequest2(FileType.Other, out reply, progress, new object[] { 25, 100 }), reply);
                            }
                            if (isContinue)
                            {
                                // This is a culture-aware string comparison, not a numeric one;
                                // the same test decides where the pause falls, here for firmware
                                // up to 1.0.0 and at the end of allDownload for later versions.
                                if (string.Compare(firmwareVersion, "1.0.0") <= 0)
                                {
                                    Thread.Sleep(10000);
                                }
                                MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_50"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            // Declining the flash on a version mismatch aborts the whole download,
                            // and allDownload never runs.
                            isContinue = false;
                        }
                    }
                }
                return isContinue;
            };

            // Second session: writes the project to local data files, then sends the settings
            // (RFR) file and the tag (TAG) file, each as a request followed by the transfer.
            Func<bool> allDownload = () =>
            {
                bool isContinue = true;
                CommunicationReply reply;

                //FW1.0.0の場合はここでもダウンロードプロテクション解除
                if (isDownloadProtected && string.Compare(firmwareVersion, "1.0.0") <= 0)
                {
                    // For firmware up to 1.0.0 the protection is unlocked again in this session
                    // with the saved password, with no prompt.
                    isContinue = this.MessageOperation(protocol.UnlockProtection(downloadPassword, "D", out reply), reply);
                }
                if (isContinue)
                {
                    try
                    {
                        // PC-Script両方の新形式データファイルを書く
                        SerializationManager.Instance.SaveProject(string.Empty, projectDC, true);
                    }
                    catch (Exception)
                    {
                        // A failed save skips both transfers, and the bar keeps its last value
                        // because ProgressbarChange ignores failed steps.
                        isContinue = false;
                    }
                }
                // datファイルダウンロード
                this.ProgressbarChange(isContinue, doSystemDownload ? 0 : 40);
                if (isContinue)
                {
                    // After a flash the bar was set to 0 and then 10; without one it goes on from
                    // 40 and 50.
                    isContinue = this.MessageOperation(protocol.DownloadRequest1(FileType.RFR, out reply), reply);
                }
                this.ProgressbarChange(isContinue, doSystemDownload ? 10 : 50);
                if (isContinue)
                {
                    // The settings (RFR) transfer fills 10→50 after a flash and 50→80 otherwise.
                    isContinue = this.MessageOperation(protocol.DownloadRequest2(FileType.RFR, out reply, progress, new object[] { doSystemDownload ? 10 : 50, doSystemDownload ? 50 : 80 }), reply);
                }
                // datファイルダウンロード
                if (isContinue)
                {
                    isContinue = this.MessageOperation(protocol.DownloadRequest1(FileType.TAG, out reply), reply);
                }
                this.ProgressbarChange(isContinue, doSystemDownload ? 60 : 90);
                if (isContinue)
                {
                    // The tag transfer fills 60→100 after a flash and 90→100 otherwise.
                    isContinue = this.MessageOperation(protocol.DownloadRequest2(FileType.TAG, out reply, progress, new object[] { doSystemDownload ? 60 : 90, 100 }), reply);
                }
                // After a flash on firmware newer than 1.0.0, the session waits ten seconds before
                // it closes.
                if (isContinue && doSystemDownload && string.Compare(firmwareVersion, "1.0.0") > 0)
                {
                    Thread.Sleep(10000);
                }

                // save dataの中身をクリア
                SerializationManager.Instance.DeleteProjectFile(false, "");

                // The local data files are deleted above whether the transfers succeeded or not.
                return isContinue;
            };

            // downloadの処理
            bool result = false;
            try
            {
                // Must come before SetParameters: the address check runs SearchRFID, which
                // replaces this.protocol, so parameters set earlier would be lost.
                this.CheckAndAddIPAddress(new List<string>() { ipAddress });

                this.SetParameters(false, parameters);
                // A positive ConnectionWrapper result counts as success, and the second session
                // opens only after the first one succeeds.
                result = protocol.ConnectionWrapper(systemDownload) > 0;
                if (result)
                {
                    result = protocol.ConnectionWrapper(allDownload) > 0;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                // Clears the adapter found during this call on every exit path.
                this.currentAdapter = null;
            }
            return result;
        }

        /// <summary>
        /// Raises the progress event only for a step that succeeded, so after a failure the bar
        /// keeps its last value.
        /// </summary>
        private void ProgressbarChange(bool isContinue, int value)
        {
            if (isContinue && this.DownloadUploadProgressControlEvent != null)
            {
                this.DownloadUploadProgressControlEvent(value);
            }
        }
        /// <summary>
        /// Same rule as ProgressbarChange, applied to one row of the tag-list view picked by index.
        /// </summary>
        private void TagListProgressbarChange(bool isContinue, int index, int value)
        {
            if (isContinue && this.TagListDownloadProgressControlEvent != null)
            {
                this.TagListDownloadProgressControlEvent(index, value);
            }
        }

        /// <summary>
        /// Prompts until unlocked. Only a Reject (wrong password) opens the dialog again; success,
        /// any other failure, a null password (dialog cancelled) or a missing
        /// ShowPasswordDialog handler leaves the loop. On success the password is kept in
        /// downloadPassword.
        /// </summary>
        private bool UnlockProtectionCommand(string commandType)
        {
            bool result = false;
            string currentPassword = string.Empty;
            while (true)
            {
                if (null != this.ShowPasswordDialog)
                {
                    string password = this.ShowPasswordDialog(currentPassword);
                    if (null == password)
                    {
                        result = false;
                        break;
                    }

                    CommunicationReply reply;
                    ResultCode communicationResult = protocol.UnlockProtection(password, commandType, out reply);
                    result = this.MessageOperation(communicationResult, reply);
                    if (result)
                    {
                        this.downloadPassword = password;
                        break;
                    }
                    else if (!result && communicationResult == ResultCode.Reject)
                    {
                        continue;
                    }
                    break;
                }
                else
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Sends the tag list file to each reader in turn. ipAddressList, portNoList and
        /// indexList are parallel, indexed by i. indexList holds the UI row for each reader. A port
        /// that is not an integer throws, which ends the loop through the catch.
        /// </summary>
        public bool DownloadOnlyTag(ProjectDC projectDC, List<string> ipAddressList, List<string> portNoList, List<int> indexList, Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> showFunc)
        {
            // Same mapping as in DownloadAllData, with args[2] carrying the row for the event.
            // Example: args {30, 100, 3} with 100 of 400 bytes sets row 3 to 30 + (int)17.5 = 47.
            Action<bool, int, int, object[]> progress = (isContinue, fullSize, readSize, args) =>
            {
                int baseValue = (int)args[0];
                int completeValue = (int)args[1];
                int index = (int)args[2];
                int realValue = baseValue + (int)(((decimal)readSize / fullSize) * ((decimal)completeValue - baseValue));
                this.TagListProgressbarChange(isContinue, index, realValue);
            };

            // One session for one reader; index is the UI row taken from indexList, not the loop
            // position.
            Func<object, bool> downloadTag = (index) =>
            {
                int i = (int)index;
                bool isContinue = false;
                CommunicationReply reply;
                isContinue = this.MessageOperation(protocol.ReadRFIDInformation(out reply), reply);
                this.TagListProgressbarChange(isContinue, i, 10);
                if (isContinue && reply.ProtectionDownload)
                {
                    isContinue = this.UnlockProtectionCommand("D");
                }
                this.TagListProgressbarChange(isContinue, i, 20);
                if (isContinue)
                {
                    isContinue = this.MessageOperation(protocol.DownloadRequest1(FileType.TAG, out reply), reply);
                }
                this.TagListProgressbarChange(isContinue, i, 30);
                if (isContinue)
                {
                    isContinue = this.MessageOperation(protocol.DownloadRequest2(FileType.TAG, out reply, progress, new object[] { 30, 100, i }), reply);
                }

                // A cancel takes priority over an error. After ConnectionWrapper returns, the loop
                // below raises these events again for the same row, so handlers can see a row
                // twice.
                if (protocol.DoCancel && this.DownloadCancelEvent != null)
                {
                    this.DownloadCancelEvent(i);
                }
                else if (!isContinue && this.DownloadErrorEvent != null)
                {
                    this.DownloadErrorEvent(i);
                }

                return isContinue;
            };

            // downloadの処理
            bool result = false;
            try
            {
                // The caller's dialog function shows the protocol's messages during the loop and
                // is removed in finally.
                this.protocol.ShowCommunicationMessage = showFunc;
                this.protocol.DoCancel = false;

                int totalCount = ipAddressList.Count;
                int successCount = 0, errorCount = 0;

                // IPアドレスが未登録のものがあれば、自動で登録を行う
                this.CheckAndAddIPAddress(ipAddressList, showFunc);
                // Projectファイルをローカルに保存
                SerializationManager.Instance.SaveProject(string.Empty, projectDC, true);

                // Tag個数分Loopを行う
                for (int i = 0; i < ipAddressList.Count; i++)
                {
                    // The cancel flag is checked before each reader starts.
                    if (this.protocol.DoCancel)
                    {
                        break;
                    }
                    if (this.MoveScrollBarEvent != null)
                    {
                        this.MoveScrollBarEvent(indexList[i]);
                    }
                    // Ports are parsed only when the loop reaches them, so readers before a bad
                    // entry are already done when the exception ends the loop, and no summary
                    // appears.
                    this.SetParameters(false, new List<object>() { ipAddressList[i], int.Parse(portNoList[i]) });
                    result = protocol.ConnectionWrapper(downloadTag, indexList[i]);
                    if (this.protocol.DoCancel && this.DownloadCancelEvent != null)
                    {
                        this.DownloadCancelEvent(indexList[i]);
                    }
                    else if (!result)
                    {
                        if (this.DownloadErrorEvent != null)
                        {
                            this.DownloadErrorEvent(indexList[i]);
                        }
                        errorCount++;
                    }
                    else if (result)
                    {
                        successCount++;
                    }
                }
                // The summary appears only when nothing was cancelled and every reader was counted
                // as a success or an error.
                if (!this.protocol.DoCancel && successCount + errorCount == totalCount)
                {
                    this.protocol.ShowMessage(string.Format(MultiLanguage.Instance.GetText("MESSAGE_82"), successCount, errorCount), MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                // Cleanup runs on every path: the dialog function is removed, the cancel flag is
                // reset for the next call and the local data files are deleted.
                this.protocol.ShowCommunicationMessage = null;
                this.currentAdapter = null;
                this.protocol.DoCancel = false;
                // save dataの中身をクリア
                SerializationManager.Instance.DeleteProjectFile(false, "");
            }
            return true;
        }

        /// <summary>
        /// Sets the flag that DownloadOnlyTag, its per-reader session and the address-scan loops in
        /// CheckAndAddIPAddress check, then replaces the protocol's connection parameters.
        /// </summary>
        public void CancelDownload()
        {
            this.protocol.DoCancel = true;
            this.SetParameters(false, new List<object>() { string.Empty, -1, 0 });
        }

        /// <summary>
        /// One session reads the reader's settings and tag files into local data files, refuses
        /// them if they need a newer version of this software, and builds a project file at
        /// filePath. With uploadForMonitor the address check and SetParameters are skipped, so the
        /// protocol's current parameters are used.
        /// </summary>
        public bool Upload(string filePath, List<object> parameters, bool uploadForMonitor)
        {
            string ipAddress = (string)parameters[0];

            // Unlike the download lambdas, this one takes its slice as plain ints: base 30 and
            // complete 50 with 25 of 100 bytes give 30 + 5 = 35.
            Action<bool, int, int, int, int> progress = (isContinue, baseValue, completeValue, fullSize, readSize) =>
            {
                int realValue = baseValue + (int)(((decimal)readSize / fullSize) * ((decimal)completeValue - baseValue));
                this.ProgressbarChange(isContinue, realValue);
            };

            Func<object, bool> upload = (path) =>
            {
                bool isContinue = false;
                CommunicationReply reply;
                isContinue = this.MessageOperation(protocol.ReadRFIDInformation(out reply), reply);
                this.ProgressbarChange(isContinue, 10);
                // Upload protection is flagged separately from download protection and is unlocked
                // with command type U.
                if (isContinue && reply.ProtectionUpload)
                {
                    isContinue = this.UnlockProtectionCommand("U");
                }
                this.ProgressbarChange(isContinue, 20);
                // datファイルアップロード
                if (isContinue)
                {
                    isContinue = this.MessageOperation(protocol.UploadRequest1(FileType.RFR, out reply), reply);
                }
                this.ProgressbarChange(isContinue, 30);
                if (isContinue)
                {
                    // rfrファイルのデータを生成
                    SerializationManager.Instance.PrepareDataUpload();
                    // RFR fills 30→50 and TAG later fills 60→80, with fixed marks at 60, 90 and
                    // 100.
                    isContinue = this.MessageOperation(protocol.UploadRequest2(FileType.RFR, out reply, progress, 30, 50), reply);
                }

                // datファイルアップロード
                if (isContinue)
                {
                    isContinue = this.MessageOperation(protocol.UploadRequest1(FileType.TAG, out reply), reply);
                }
                this.ProgressbarChange(isContinue, 60);
                if (isContinue)
                {
                    isContinue = this.MessageOperation(protocol.UploadRequest2(FileType.TAG, out reply, progress, 60, 80), reply);
                }

                byte readerSoftwareVersion = 0, tagListSoftwareVersion = 0;
                if (isContinue)
                {
                    // The versions required by the received files are compared with the values the
                    // SerializationConstants tables give for GlobalVariable.SoftwareVersion; a
                    // higher value in either file refuses the upload.
                    readerSoftwareVersion = SerializationManager.Instance.GetReaderSettingRequiredSoftwareVersion(GlobalVariable.OrginRfrFile);
                    tagListSoftwareVersion = SerializationManager.Instance.GetTagListRequiredSoftwareVersion(GlobalVariable.OrginTagFile);
                    if (readerSoftwareVersion > SerializationConstants.RelationRfrSoftVersion[GlobalVariable.SoftwareVersion] || tagListSoftwareVersion > SerializationConstants.RelationTagSoftVersion[GlobalVariable.SoftwareVersion])
                    {
                        MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_19"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // save dataの中身をクリア
                        SerializationManager.Instance.DeleteProjectFile(false, "");
                        // This path deletes the local data files itself and returns false before
                        // the 90% mark.
                        return false;
                    }
                }

                this.ProgressbarChange(isContinue, 90);
                if (isContinue)
                {
                    // The two versions read above are written into the new project; they stay 0
                    // only when an earlier step failed, and then this call is skipped.
                    SerializationManager.Instance.CreateUploadProject(path.ToString(), readerSoftwareVersion, tagListSoftwareVersion);
                }
                this.ProgressbarChange(isContinue, 100);

                return isContinue;
            };

            // IPアドレスが未登録のものがあれば、自動で登録を行う
            if (!uploadForMonitor)
            {
                // The address check comes before SetParameters because it replaces this.protocol.
                this.CheckAndAddIPAddress(new List<string>() { ipAddress });
                this.SetParameters(false, parameters);
            }

            // No try/catch here, so exceptions from the address check or parameter setup reach the
            // caller.
            return protocol.ConnectionWrapper(upload, filePath);
        }

        /// <summary>
        /// Opens one session to read and show the reader's identity, then starts BeginTick on a
        /// task to poll for cards. Returns false if the read fails, if the ReturnRFIDInfomation
        /// handler returns false, or if an exception occurs.
        /// </summary>
        public bool MonitorStart(List<object> parameters, Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> showErrorMessage)
        {
            string ipAddress = (string)parameters[0];
            Func<bool> readInformation = () =>
            {
                bool result = false;
                CommunicationReply reply;
                result = this.MessageOperation(this.protocol.ReadRFIDInformation(out reply), reply);

                // monitor画面のラベルに表示する情報を転送
                if (result)
                {
                    // Kept on the protocol so BeginTick can choose between the name-list and plain
                    // UID-list commands.
                    protocol.FWVersion = reply.FirmwareVersion;
                    if (this.ReturnRFIDInfomation != null)
                    {
                        // The handler gets name, firmware version, the two tag-list CRCs and MAC
                        // address in that order, and can refuse the monitor by returning false.
                        result = this.ReturnRFIDInfomation(new List<object>() { reply.RFIDName, reply.FirmwareVersion, reply.TagListHeaderCRC, reply.TagListDataCRC, reply.MACAddress });
                    }
                    if (result)
                    {
                        // Must be set before BeginTick starts, or its loop would end at once.
                        this.monitorWorking = true;
                    }
                }
                else
                {
                    // 通信失敗ならMonitor画面を消す
                    if (this.MonitorStop != null)
                    {
                        this.MonitorStop();
                    }
                    this.StopMonitor();
                }
                return result;
            };

            bool monitorResult = true;
            try
            {
                protocol.ShowCommunicationMessage = showErrorMessage;
                // IPアドレスが未登録のものがあれば、自動で登録を行う
                this.CheckAndAddIPAddress(new List<string>() { ipAddress }, showErrorMessage);
                this.SetParameters(false, parameters);
                monitorResult = protocol.ConnectionWrapper(readInformation) > 0;
                // Polling starts once this session is closed: it opens the same session again.
                if (monitorResult)
                {
                    // Runs on a separate task, so this method returns while polling goes on until
                    // StopMonitor or a failed poll ends it.
                    new Task(this.BeginTick).Start();
                }
            }
            catch (Exception)
            {
                monitorResult = false;
            }
            finally
            {
                protocol.ShowCommunicationMessage = null;
            }
            return monitorResult;
        }

        /// <summary>
        /// Runs on a task thread: each cycle opens a session, sends one UID read, closes the
        /// session and sleeps 500 ms. A failure raises MonitorStop and clears monitorWorking.
        /// </summary>
        private void BeginTick()
        {
            Func<bool> poll = () =>
            {
                bool isSuccess = true;
                // While GlobalVariable.IsMonitorWorking is false the poll sends nothing and
                // reports success, so the loop keeps cycling idle until monitorWorking is cleared.
                if (GlobalVariable.IsMonitorWorking && isSuccess)
                {
                    CommunicationReply reply = null;
                    // 通信処理
                    isSuccess = this.MessageOperation(GlobalFunction.IsMonitorName(protocol.FWVersion) ? protocol.ReadUIDNameList(out reply) : protocol.ReadUIDList(out reply), reply);
                    // 通信成功時はリストに追加
                    if (isSuccess)
                    {
                        // ValidUidSize is the UID byte count as two hex digits.
                        if (reply.CardInfomation != null && int.Parse(reply.CardInfomation.ValidUidSize, System.Globalization.NumberStyles.HexNumber) > 0 && this.AddCardInfomation != null)
                        {
                            // Example: "04" parses to 4 and the card is passed on; "00" gives 0
                            // and the empty read is dropped.
                            this.AddCardInfomation(reply.CardInfomation);
                        }
                    }
                    else
                    {
                        // 通信失敗ならMonitorを停止する
                        if (this.MonitorStop != null)
                        {
                            this.MonitorStop();
                        }
                        this.StopMonitor();
                    }
                }
                return isSuccess;
            };

            while (this.monitorWorking)
            {
                // A session that fails to open or returns a non-positive result also stops the
                // monitor and ends the task.
                if (protocol.ConnectionWrapper(poll) <= 0)
                {
                    if (this.MonitorStop != null)
                    {
                        this.MonitorStop();
                    }
                    this.StopMonitor();
                    return;
                }
                // monitorWorking is checked again only after this pause, so StopMonitor can take
                // up to one more cycle to take effect.
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Only clears the flag; BeginTick sees it at its next loop check, and no open session is
        /// forced closed.
        /// </summary>
        public void StopMonitor()
        {
            // ループ処理ストップさせて、監視をストップする(enable)
            this.monitorWorking = false;
        }

        /// <summary>
        /// Turns protocol results into a bool: only OK returns true. It also records in
        /// GlobalVariable.IsReplied whether the reader replied, and shows the error dialog for the
        /// failing code.
        /// </summary>
        private bool MessageOperation(ResultCode resultCode, CommunicationReply reply = null)
        {
            bool result = false;
            switch (resultCode)
            {
                case ResultCode.OK:
                    result = true;
                    // IsReplied is true for OK, NG and Reject and false for BCC errors, timeouts
                    // and unknown codes.
                    GlobalVariable.IsReplied = true;
                    break;
                case ResultCode.NG:
                    GlobalVariable.IsReplied = true;
                    this.ShowNGMessage(reply);
                    result = false;
                    break;
                case ResultCode.BCCError:
                    GlobalVariable.IsReplied = false;
                    this.ShowSystemErrorMessage(reply, string.Empty);
                    result = false;
                    break;
                case ResultCode.Timeout:
                    GlobalVariable.IsReplied = false;
                    protocol.ShowMessage(MultiLanguage.Instance.GetText("MESSAGE_41"), MessageBoxIcon.Error);
                    result = false;
                    break;
                case ResultCode.Reject:
                    GlobalVariable.IsReplied = true;
                    protocol.ShowMessage(MultiLanguage.Instance.GetText("MESSAGE_62"), MessageBoxIcon.Error);
                    result = false;
                    break;
                // Cancel returns false with no dialog and leaves IsReplied unchanged.
                case ResultCode.Cancel:
                    result = false;
                    break;
                default:
                    GlobalVariable.IsReplied = false;
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Turns an NG reply into a dialog chosen by NG code and, for most codes, by the command
        /// the reply answered. A null reply or an NG code not listed shows nothing.
        /// </summary>
        private void ShowNGMessage(CommunicationReply reply)
        {
            if (reply != null)
            {
                // The NG code's byte value, padded to two digits, fills
                // CommunicationConstants.NGCodeMessage; code 5 becomes "05".
                string displayCode = string.Format(CommunicationConstants.NGCodeMessage, ((byte)reply.NGCode).ToString().PadLeft(2, '0'));
                string formatMessage = string.Empty;
                switch (reply.NGCode)
                {
                    // InvalidRequest is shown with the command-specific system error text instead,
                    // with the code inserted.
                    case NGCode.InvalidRequest:
                        this.ShowSystemErrorMessage(reply, displayCode);
                        return;
                    case NGCode.DataMisMatch:
                        if (reply.CommandType == CommandType.DownloadRes2Binary || reply.CommandType == CommandType.DownloadRes2DatSetting)
                        {
                            formatMessage = MultiLanguage.Instance.GetText("MESSAGE_52");
                        }
                        break;
                    case NGCode.TypeMismatch:
                        if (reply.CommandType == CommandType.DownloadReq2)
                        {
                            formatMessage = MultiLanguage.Instance.GetText("MESSAGE_55");
                        }
                        break;
                    case NGCode.ProjectSizeError:
                        if (reply.CommandType == CommandType.DownloadCommand)
                        {
                            formatMessage = MultiLanguage.Instance.GetText("MESSAGE_31");
                        }
                        break;
                    case NGCode.WriteError:
                        if (reply.CommandType == CommandType.DownloadReq2)
                        {
                            formatMessage = MultiLanguage.Instance.GetText("MESSAGE_54");
                        }
                        break;
                    case NGCode.MemoryInsufficient:
                        if (reply.CommandType == CommandType.DownloadRes2Binary)
                        {
                            formatMessage = MultiLanguage.Instance.GetText("MESSAGE_51");
                        }
                        else if (reply.CommandType == CommandType.DownloadRes2DatSetting)
                        {
                            formatMessage = MultiLanguage.Instance.GetText("MESSAGE_53");
                        }
                        else if (reply.CommandType == CommandType.DownloadReq2)
                        {
                            formatMessage = MultiLanguage.Instance.GetText("MESSAGE_54");
                        }
                        break;
                    case NGCode.WriteSizeOver:
                        if (reply.CommandType == CommandType.DownloadRes2Binary)
                        {
                            formatMessage = MultiLanguage.Instance.GetText("MESSAGE_51");
                        }
                        break;
                    case NGCode.SizeBiggerThanMemory:
                        if (reply.CommandType == CommandType.DownloadRes2Binary)
                        {
                            formatMessage = MultiLanguage.Instance.GetText("MESSAGE_51");
                        }
                        else if (reply.CommandType == CommandType.DownloadRes2DatSetting)
                        {
                            formatMessage = MultiLanguage.Instance.GetText("MESSAGE_53");
                        }
                        break;
                    case NGCode.NoProgram:
                        if (reply.CommandType == CommandType.DownloadRes2DatSetting)
                        {
                            formatMessage = MultiLanguage.Instance.GetText("MESSAGE_53");
                        }
                        break;
                    default:
                        return;
                }
                if (!string.IsNullOrEmpty(formatMessage))
                {
                    formatMessage = string.Format(formatMessage, displayCode);
                }
                else
                {
                    // A listed NG code whose command matched no branch falls back to MESSAGE_62
                    // with no code shown.
                    formatMessage = MultiLanguage.Instance.GetText("MESSAGE_62");
                }
                this.protocol.ShowMessage(formatMessage, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Picks a message by the command the reply answered and inserts inputMessage, which is
        /// empty for a BCC error and the formatted NG code for InvalidRequest. UploadRes, command
        /// types not listed and a null reply show nothing.
        /// </summary>
        private void ShowSystemErrorMessage(CommunicationReply reply, string inputMessage)
        {
            if (reply != null)
            {
                string formatMessage = string.Empty;
                switch (reply.CommandType)
                {
                    case CommandType.DownloadRes2Binary:
                        formatMessage = MultiLanguage.Instance.GetText("MESSAGE_51");
                        break;
                    case CommandType.DownloadRes2DatSetting:
                        formatMessage = MultiLanguage.Instance.GetText("MESSAGE_53");
                        break;
                    case CommandType.DownloadReq2:
                        formatMessage = MultiLanguage.Instance.GetText("MESSAGE_54");
                        break;
                    case CommandType.UploadCommand:
                        formatMessage = MultiLanguage.Instance.GetText("MESSAGE_56");
                        break;
                    case CommandType.UploadReq:
                        formatMessage = MultiLanguage.Instance.GetText("MESSAGE_57");
                        break;
                    case CommandType.UploadRes:
                        break;
                    case CommandType.DownloadCommand:
                        formatMessage = MultiLanguage.Instance.GetText("MESSAGE_58");
                        break;
                }
                if (!string.IsNullOrEmpty(formatMessage))
                {
                    formatMessage = string.Format(formatMessage, inputMessage);
                    this.protocol.ShowMessage(formatMessage, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// With isUDP the protocol is replaced by a KW2DProtocol(false) and the adapter's first IP
        /// is put before the caller's parameters, so currentAdapter must already be set; the new
        /// object does not carry over the old one's dialog function or cancel flag.
        /// </summary>
        private void SetParameters(bool isUDP, List<object> parameters)
        {
            if (isUDP)
            {
                this.protocol = new KW2DProtocol(false);
                List<object> newParameters = new List<object>() { ((string[])this.currentAdapter["IPAddress"])[0] };
                newParameters.AddRange(parameters);
                parameters = newParameters;
            }

            this.protocol.SetParameter(parameters);
        }

        /// <summary>
        /// Sends the first factory-reset step. The lambda returns 2 with no dialog for a cancel or
        /// an NG other than InvalidRequest, 1 for OK, and 0 for other failures after
        /// MessageOperation's dialog.
        /// </summary>
        public int ResetSend(List<object> parameters)
        {
            string ipAddress = (string)parameters[0];
            Func<int> resetSend = () =>
            {
                //　ResetFactoryを発信する
                int result = 0;
                CommunicationReply reply;
                ResultCode sendStatus = this.protocol.ResetFactory1Send(out reply);
                // reply is dereferenced only when the result is NG.
                if (sendStatus == ResultCode.Cancel ||
                    (sendStatus == ResultCode.NG && reply.NGCode != NGCode.InvalidRequest))
                {
                    result = 2;
                }
                else
                {
                    result = this.MessageOperation(sendStatus, reply) ? 1 : 0;
                }
                return result;
            };

            // IPアドレスが未登録のものがあれば、自動で登録を行う
            this.CheckAndAddIPAddress(new List<string>() { ipAddress });

            this.SetParameters(false, parameters);
            return protocol.ConnectionWrapper(resetSend);
        }

        /// <summary>
        /// Receives the reader's answer in a new session that uses the protocol's current
        /// connection parameters, such as those set by ResetSend; the caller's dialog function
        /// applies only during this call.
        /// </summary>
        public int ResetReply(Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> showFunc)
        {
            Func<bool> resetReply = () =>
            {
                bool result = false;
                try
                {
                    CommunicationReply communicationReply;
                    result = this.MessageOperation(this.protocol.ResetFactory1Receive(out communicationReply), communicationReply);
                }
                catch (Exception)
                {
                    result = false;
                }
                return result;
            };

            int connectionResult = 0;
            try
            {
                protocol.ShowCommunicationMessage = showFunc;
                connectionResult = protocol.ConnectionWrapper(resetReply);
            }
            catch (Exception)
            {
                connectionResult = 0;
            }
            finally
            {
                protocol.ShowCommunicationMessage = null;
            }
            return connectionResult;
        }

        /// <summary>
        /// Sends the second reset step with isExecute in another session on the current parameters;
        /// any exception inside the session becomes false.
        /// </summary>
        public bool ResetExecute(bool isExecute)
        {
            Func<bool> resetExecute = () =>
            {
                bool result = false;
                try
                {
                    CommunicationReply reply;
                    result = this.MessageOperation(protocol.ResetFactory2(isExecute, out reply), reply);
                }
                catch (Exception)
                {
                    result = false;
                }
                return result;
            };
            return protocol.ConnectionWrapper(resetExecute) > 0;
        }

        /// <summary>
        /// Runs the reader search on a temporary UDP protocol, then installs a fresh
        /// KW2DProtocol(true) with the previous dialog function. Connection parameters set before
        /// the call are lost, so callers set them afterwards.
        /// </summary>
        public List<ReaderInfoDC> SearchRFID(List<object> paraments, bool isExecuteForAddIP = false)
        {
            Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> previousShowMessage = this.protocol.ShowCommunicationMessage;
            Func<List<ReaderInfoDC>> search = () =>
            {
                List<ReaderInfoDC> list;
                // The list is kept only when the search ends with ResultCode.Cancel; every other
                // code gives null, which GetRFIDAccessRange treats as no readers found.
                return this.protocol.SearchRFIDReader(isExecuteForAddIP, out list) == ResultCode.Cancel ? list : null;
            };

            this.SetParameters(true, paraments);
            List<ReaderInfoDC> returnValue = protocol.ConnectionWrapperUDP(search);

            // 閉じる後、protocolオブジェクトの初期化処理
            this.protocol = new KW2DProtocol(true);
            this.protocol.ShowCommunicationMessage = previousShowMessage;

            return returnValue;
        }

        /// <summary>
        /// Searches for readers, keeps those in addressList that no local address can reach, and
        /// asks the user. For each one it then looks for a free host address in the reader's subnet
        /// and adds it, with the reader's mask, to the selected adapter through the helper process.
        /// Results come in one dialog; a cancel or a No ends the method early.
        /// </summary>
        public void CheckAndAddIPAddress(List<string> addressList, Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> showDownloadTagMessage = null)
        {
            // Local adapterのIP情報: read first, as the search below binds to its first address.
            currentAdapter = this.GetAdapter();
            // Null when no search port is free or no reader answered, and then nothing is changed.
            Dictionary<Tuple<string, string>, Tuple<uint, uint>> addresses = this.GetRFIDAccessRange(addressList);
            if (addresses == null || addresses.Count == 0)
            {
                return;
            }

            // Only readers not already reachable from one of the adapter's own address/subnet
            // pairs are kept.
            Dictionary<Tuple<string, string>, Tuple<uint, uint>> addList = this.GetAddAddressList(addresses, currentAdapter["IPAddress"] as string[], currentAdapter["IPSubnet"] as string[]);
            if (addList.Count > 0)
            {
                // A caller's dialog function, when given, replaces the plain MessageBox; any
                // answer but Yes leaves the adapter untouched.
                if (showDownloadTagMessage != null && showDownloadTagMessage(MultiLanguage.Instance.GetText("MESSAGE_21"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return;
                }
                if (showDownloadTagMessage == null && MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_21"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return;
                }
                if ((bool)this.currentAdapter["IPEnabled"])
                {
                    string ipAddress = string.Empty;

                    //　IPAddressが追加できなかったNG情報を画面に表示する
                    string addSuccessList = string.Empty;
                    string addFailList = string.Empty;

                    NetworkAdapterConfigResult result;

                    bool isSuccessIPAddress = false;
                    bool isSuccessSubnetMask = false;
                    bool isContinued = false;

                    // Maps each address added in this call, as a host-order uint, to the host
                    // range of its new subnet, so later readers it already covers are skipped.
                    Dictionary<uint, Tuple<uint, uint>> addedList = new Dictionary<uint, Tuple<uint, uint>>();
                    string macAddress = (string)this.currentAdapter["MACAddress"];
                    // All reader IPs, so a chosen local address never equals one of the readers.
                    List<string> readerAddresses = this.GetReady2AddIpList(addList);
                    // Loop all addresses
                    foreach (var keyValuePair in addList)
                    {
                        isSuccessIPAddress = false;
                        isSuccessSubnetMask = false;
                        isContinued = false;
                        if (addedList.Count > 0)
                        {
                            foreach (KeyValuePair<uint, Tuple<uint, uint>> added in addedList)
                            {
                                uint ipUint = GlobalFunction.IpArray2Uint(keyValuePair.Key.Item1.Split(new string[] { CommunicationConstants.IPAddressSeparator }, StringSplitOptions.RemoveEmptyEntries));
                                if (keyValuePair.Value.Item1 <= added.Key && keyValuePair.Value.Item2 >= added.Key
                                    && added.Value.Item1 <= ipUint && added.Value.Item2 >= ipUint)
                                {
                                    isContinued = true;
                                    break;
                                }
                            }
                            if (isContinued)
                            {
                                continue;
                            }
                        }
                        // Check IPAddresses assigned to current local IP address can be set
                        // 割り当て可能なIPアドレスの中、どのIPアドレスを割り当てればよいか、何回でも繰り返し実施可能
                        uint i;
                        // Scans the reader's host range upward; i is declared outside the loop
                        // because the chosen address is later used as the key in addedList.
                        for (i = keyValuePair.Value.Item1; i <= keyValuePair.Value.Item2; i++)
                        {
                            // A cancel is acted on only when a DownloadCancelEvent handler exists;
                            // the method then returns with no result dialog, and addresses already
                            // added stay.
                            if (this.protocol.DoCancel && this.DownloadCancelEvent != null)
                            {
                                this.DownloadCancelEvent(0);
                                return;
                            }
                            // i is in host order; on a little-endian PC the swap gives IPAddress
                            // the byte order it expects, so 0xC0A8010A prints as 192.168.1.10.
                            ipAddress = new System.Net.IPAddress((uint)System.Net.IPAddress.HostToNetworkOrder((int)i)).ToString();
                            // Check if the IP is not duplicate with other ips in the list in the same range
                            if (!readerAddresses.Contains(ipAddress) && !addedList.ContainsKey(i))
                            {
                                // Check run with the candidate address; Success ends the scan with
                                // this address chosen.
                                result = this.ExecuteNetworkAdapterConfig(true, macAddress, ipAddress);
                                // Can't find the ipaddress in current subnetmask
                                if (result == NetworkAdapterConfigResult.Success)
                                {
                                    // That's assigned can be addable
                                    isSuccessIPAddress = true;
                                    break;
                                }
                                // wrong of hardware or other reason
                                else if (result == NetworkAdapterConfigResult.ConnectionError || result == NetworkAdapterConfigResult.Not_Executed)
                                {
                                    // A helper that could not run, or that reports a connection
                                    // error, ends the scan for this reader, which then counts as
                                    // failed.
                                    isSuccessIPAddress = false;
                                    break;
                                }
                                // Mean ip is found, try to assign another ip in range
                                else
                                {
                                    // Any other result moves on to the next address.
                                    isSuccessIPAddress = false;
                                }
                            }
                        }
                        // Try to assign subnetmask to the assignable ip address, only once
                        // 割り当て可能なIPアドレスが見つかれば、続けてSubnetMaskも合わせるように試す、一回のみ実施
                        if (isSuccessIPAddress)
                        {
                            if (this.protocol.DoCancel && this.DownloadCancelEvent != null)
                            {
                                this.DownloadCancelEvent(0);
                                return;
                            }
                            // The elevated Add run is tried once; if it fails, the reader is
                            // listed as failed even though a free address was found.
                            isSuccessSubnetMask = this.ExecuteNetworkAdapterConfig(false, macAddress, ipAddress, keyValuePair.Key.Item2) == NetworkAdapterConfigResult.Success;
                            // Add successfully
                            // 割り当て成功したものであれば、結果を画面に表示するためのデータを抽出、互いに被らないように、別のListにデータを生成
                            if (isSuccessSubnetMask)
                            {
                                // The value is the new address's host range under the reader's
                                // mask, used by the skip check above; the ContainsKey test in the
                                // scan keeps the same i from being added twice.
                                addedList.Add(i, this.GetAccessRange(ipAddress.Split(new string[] { CommunicationConstants.IPAddressSeparator }, StringSplitOptions.RemoveEmptyEntries), keyValuePair.Key.Item2.Split(new string[] { CommunicationConstants.IPAddressSeparator }, StringSplitOptions.RemoveEmptyEntries)));
                            }
                        }

                        // Add false
                        // 割り当て失敗したものであれば、結果を画面に表示するためのデータを抽出
                        if (!isSuccessIPAddress || !isSuccessSubnetMask)
                        {
                            // Failures are listed by reader IP, successes by the new local
                            // address.
                            addFailList = string.IsNullOrEmpty(addFailList) ? keyValuePair.Key.Item1 : addFailList + MultiLanguage.Instance.GetText("MESSAGE_SPLIT") + keyValuePair.Key.Item1;
                        }
                        // Add success
                        // 割り当て成功したものであれば、結果を画面に表示するためのデータを抽出
                        else
                        {
                            addSuccessList = string.IsNullOrEmpty(addSuccessList) ? ipAddress : addSuccessList + MultiLanguage.Instance.GetText("MESSAGE_SPLIT") + ipAddress;
                        }

                    }
                    // Waits five seconds after any addition before the result dialog and return.
                    if (addedList.Count > 0)
                    {
                        Thread.Sleep(5000);
                    }


                    // 画面表示
                    string message = string.Empty;
                    // One requested address gets short messages, while several combine failures
                    // and successes; if every reader was skipped, both lists are empty and no
                    // dialog appears.
                    if (addressList.Count == 1)
                    {
                        if (!string.IsNullOrEmpty(addFailList))
                        {
                            // 未登録のアドレスがあったため、登録できませんでした。
                            this.protocol.ShowMessage(string.Format(MultiLanguage.Instance.GetText("MESSAGE_64"), string.Empty), MessageBoxIcon.Error);
                            return;
                        }
                        else if (!string.IsNullOrEmpty(addSuccessList))
                        {
                            // 成功したIpaddress表示し続ける
                            this.protocol.ShowMessage(string.Format(MultiLanguage.Instance.GetText("MESSAGE_70"), addSuccessList), MessageBoxIcon.Information);
                            return;
                        }
                    }
                    else
                    {
                        // Mixed outcome: a warning naming the failed readers, then the added
                        // addresses, with the plural text when more than one was added.
                        if (!string.IsNullOrEmpty(addFailList) && !string.IsNullOrEmpty(addSuccessList))
                        {
                            message = string.Format(MultiLanguage.Instance.GetText("MESSAGE_64"), string.Format(MultiLanguage.Instance.GetText("MESSAGE_75_INPUTMESSAGE"), addFailList));
                            message += MultiLanguage.Instance.GetText("MESSAGE_75_SPACELINE");
                            if (addedList.Count > 1)
                            {
                                message += string.Format(MultiLanguage.Instance.GetText("MESSAGE_70_MULTI"), addSuccessList);
                            }
                            else
                            {
                                message += string.Format(MultiLanguage.Instance.GetText("MESSAGE_70"), addSuccessList);
                            }
                            this.protocol.ShowMessage(message, MessageBoxIcon.Warning);
                            return;
                        }
                        else if (!string.IsNullOrEmpty(addFailList) && string.IsNullOrEmpty(addSuccessList))
                        {
                            // 未登録のアドレスがあったため、登録できませんでした。
                            this.protocol.ShowMessage(string.Format(MultiLanguage.Instance.GetText("MESSAGE_64"), string.Format(MultiLanguage.Instance.GetText("MESSAGE_75_INPUTMESSAGE"), addFailList)), MessageBoxIcon.Error);
                            return;
                        }
                        else if (!string.IsNullOrEmpty(addSuccessList) && string.IsNullOrEmpty(addFailList))
                        {
                            if (addedList.Count > 1)
                            {
                                // 成功したIpaddressを表示し続ける
                                this.protocol.ShowMessage(string.Format(MultiLanguage.Instance.GetText("MESSAGE_70_MULTI"), addSuccessList), MessageBoxIcon.Information);
                                return;
                            }
                            // 成功したIpaddressを表示し続ける
                            this.protocol.ShowMessage(string.Format(MultiLanguage.Instance.GetText("MESSAGE_70"), addSuccessList), MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the reader IPs, the first key item, of addList in its enumeration order.
        /// </summary>
        private List<string> GetReady2AddIpList(Dictionary<Tuple<string, string>, Tuple<uint, uint>> addList)
        {
            List<string> result = new List<string>();
            foreach (KeyValuePair<Tuple<string, string>, Tuple<uint, uint>> pair in addList)
            {
                result.Add(pair.Key.Item1);
            }
            return result;
        }

        /// <summary>
        /// Searches for readers over UDP and returns, for each address in addressList that a reader
        /// answered for, the reader's IP and mask with its host range. Unanswered addresses are
        /// left out; null means no free port or no reply.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<uint, uint>> GetRFIDAccessRange(List<string> addressList)
        {
            // Picks a free search port from a copy of CommunicationConstants.UDPPort, so the
            // shared list keeps every port.
            int portNo = this.GetAvailableUDPPort(new List<int>(CommunicationConstants.UDPPort));
            if (portNo < 0)
            {
                return null;
            }
            // The search replaces this.protocol and installs a plain one afterwards, dropping
            // earlier connection parameters.
            List<ReaderInfoDC> infos = this.SearchRFID(new List<object>() { portNo }, true);
            if (infos == null || infos.Count == 0)
            {
                return null;
            }
            Dictionary<Tuple<string, string>, Tuple<uint, uint>> returnValue = new Dictionary<Tuple<string, string>, Tuple<uint, uint>>();
            foreach (string address in addressList)
            {
                ReaderInfoDC info = null;
                foreach (ReaderInfoDC reader in infos)
                {
                    // Matching uses the exact string, so the address must be written the way the
                    // reader reports it.
                    if (string.Equals(address, reader.IpAddress))
                    {
                        info = reader;
                        break;
                    }
                }
                if (info != null)
                {
                    string[] subnetMask = info.SubnetMask.Split(new string[] { CommunicationConstants.IPAddressSeparator }, StringSplitOptions.RemoveEmptyEntries);
                    string[] ipAddress = info.IpAddress.Split(new string[] { CommunicationConstants.IPAddressSeparator }, StringSplitOptions.RemoveEmptyEntries);
                    if (subnetMask.Length == 4 && ipAddress.Length == 4)
                    {
                        Tuple<uint, uint> value = this.GetAccessRange(ipAddress, subnetMask);
                        // Ranges with no room between the first and last host are dropped.
                        if (value.Item1 < value.Item2)
                        {
                            // addressList must not repeat an answered address, since
                            // Dictionary.Add throws ArgumentException on a repeated key.
                            returnValue.Add(Tuple.Create<string, string>(info.IpAddress, info.SubnetMask), value);
                        }
                    }
                }
            }
            return returnValue;
        }

        private Tuple<uint, uint> GetAccessRange(string[] ipAddress, string[] subnetMask)
        {
            uint subnetMaskValue = GlobalFunction.IpArray2Uint(subnetMask); // 比如255.255.255.0を 0xffffff00に変換
            uint networkAddress = GlobalFunction.IpArray2Uint(ipAddress) & subnetMaskValue; // ネットワークのアドレス
            uint maxIpAddress = GlobalFunction.GetMaxIpAddress(networkAddress, subnetMaskValue);
            return Tuple.Create<uint, uint>(networkAddress + 1, maxIpAddress - 1);
        }

        /// <summary>
        /// Refreshes currentAdapter as a side effect and asks the helper to Check the address; only
        /// Success counts, and a missing or disabled adapter gives false.
        /// </summary>
        private bool DoesIpaddressAccessible(string ipaddress)
        {
            bool result = false;

            // Local adapterのIP情報
            currentAdapter = this.GetAdapter();
            if (currentAdapter != null && (bool)currentAdapter["IPEnabled"])
            {
                result = this.ExecuteNetworkAdapterConfig(true, (string)this.currentAdapter["MACAddress"], ipaddress) == NetworkAdapterConfigResult.Success;
            }

            return result;
        }

        /// <summary>
        /// Runs NetworkAdapterConfig.exe from the application folder, blocks until it exits, and
        /// returns its exit code as the result. checkOrAdd true runs /Check with MAC and IP
        /// directly; false runs /Add with MAC, IP and mask elevated.
        /// </summary>
        public NetworkAdapterConfigResult ExecuteNetworkAdapterConfig(bool checkOrAdd, string macAddress, string ipAddress, string subnetMask = "")
        {
            NetworkAdapterConfigResult returnValue = NetworkAdapterConfigResult.Failure;
            try
            {
                // 別のプロセスで下記のコマンドを実行する
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.CreateNoWindow = true; // 窓口を隠す
                // The RunAs verb only takes effect with shell execution, so Add goes through the
                // shell and Check does not.
                startInfo.UseShellExecute = !checkOrAdd;
                startInfo.FileName = Path.Combine(Application.StartupPath, "NetworkAdapterConfig.exe");
                startInfo.WorkingDirectory = Application.StartupPath;
                if (checkOrAdd)
                {
                    startInfo.Arguments = "\"/Check\" \"" + EscapeArgument(macAddress) + "\" \"" + EscapeArgument(ipAddress) + "\"";
                }
                else
                {

                    startInfo.Arguments = "\"/Add\" \"" + EscapeArgument(macAddress) + "\" \"" + EscapeArgument(ipAddress) + "\" \"" + EscapeArgument(subnetMask) + "\"";
                    startInfo.Verb = "RunAs";
                }
                using (Process process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                    // The exit code is cast straight to the enum, so the helper's codes must match
                    // NetworkAdapterConfigResult's values.
                    returnValue = (NetworkAdapterConfigResult)process.ExitCode;
                }
            }
            catch
            {
                // Any failure to start or wait, such as a declined elevation prompt, becomes
                // Not_Executed, which ends the address scan for a reader in CheckAndAddIPAddress.
                returnValue = NetworkAdapterConfigResult.Not_Executed;
            }
            return returnValue;
        }

        /// <summary>
        /// Removes double quotes and trailing backslashes so each value stays inside its own quoted
        /// argument; a trailing backslash would otherwise escape the closing quote. Null becomes
        /// empty. Example: C:\tmp\ becomes C:\tmp.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            return (value ?? string.Empty).Replace("\"", string.Empty).TrimEnd('\\');
        }

        /// <summary>
        /// Networkのアダプタの情報を抽出して
        /// </summary>
        /// <returns></returns>
        public List<string> GetAdapterName()
        {
            // Names are cut at the same offset IsSelectedAdapterAlive uses, so a name listed here
            // compares equal there.
            List<string> returnValue = new List<string>();
            string caption = string.Empty;
            ManagementClass managerClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject managerObj in managerClass.GetInstances())
            {
                if ((bool)managerObj["IPEnabled"])
                {
                    caption = (string)managerObj["Caption"];
                    returnValue.Add(caption.Substring(11));
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the first IP-enabled adapter whose caption contains
        /// GlobalVariable.SelectedAdapter, or null when none matches.
        /// </summary>
        private ManagementObject GetAdapter()
        {
            ManagementClass managerClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject managerObj in managerClass.GetInstances())
            {
                if ((bool)managerObj["IPEnabled"])
                {
                    if (((string)managerObj["Caption"]).Contains(GlobalVariable.SelectedAdapter))
                    {
                        return managerObj;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Uses an exact match on the cut caption, unlike GetAdapter's Contains test. On a match
        /// currentAdapter is replaced; otherwise it keeps its old value. An empty name gives false.
        /// </summary>
        public bool IsSelectedAdapterAlive(string adapter)
        {
            bool returnValue = false;
            ManagementClass managerClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject managerObj in managerClass.GetInstances())
            {
                if (!string.IsNullOrEmpty(adapter) && string.Equals(adapter, ((string)managerObj["Caption"]).Substring(11)) && (bool)managerObj["IPEnabled"])
                {
                    returnValue = true;
                    currentAdapter = managerObj;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Keeps a reader range only when no local address/subnet pair can reach it; localIpList
        /// and localSubnetList are parallel, taken from the adapter's IPAddress and IPSubnet.
        /// </summary>
        private Dictionary<Tuple<string, string>, Tuple<uint, uint>> GetAddAddressList(Dictionary<Tuple<string, string>, Tuple<uint, uint>> addressList, string[] localIpList, string[] localSubnetList)
        {
            Dictionary<Tuple<string, string>, Tuple<uint, uint>> returnValue = new Dictionary<Tuple<string, string>, Tuple<uint, uint>>();
            string[] localIp;
            string[] localSubnet;
            uint localIpValue;
            uint rfrIpValue;
            bool add = true;

            foreach (KeyValuePair<Tuple<string, string>, Tuple<uint, uint>> value in addressList)
            {
                add = true;
                rfrIpValue = GlobalFunction.IpArray2Uint(value.Key.Item1.Split(new string[] { CommunicationConstants.IPAddressSeparator }, StringSplitOptions.RemoveEmptyEntries));
                // 同じLocal subnetに存在する場合は、一旦削除
                for (int i = 0; i < localIpList.Length; i++)
                {
                    localIp = localIpList[i].Split(new string[] { CommunicationConstants.IPAddressSeparator }, StringSplitOptions.RemoveEmptyEntries);
                    // Entries that do not split into four parts are skipped.
                    if (localIp.Length == 4)
                    {
                        localSubnet = localSubnetList[i].Split(new string[] { CommunicationConstants.IPAddressSeparator }, StringSplitOptions.RemoveEmptyEntries);

                        localIpValue = GlobalFunction.IpArray2Uint(localIp);
                        Tuple<uint, uint> accessRange = this.GetAccessRange(localIp, localSubnet);
                        if (value.Value.Item1 <= localIpValue && value.Value.Item2 >= localIpValue
                            && accessRange.Item1 < accessRange.Item2 && accessRange.Item1 <= rfrIpValue && accessRange.Item2 >= rfrIpValue)
                        {
                            add = false;
                            break;
                        }
                    }
                }
                // 同じLocal subnetに存在しなければ、追加する
                if (add)
                {
                    returnValue.Add(value.Key, value.Value);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Removes from portNoList each port already listened on at the adapter's first IP and
        /// returns the first port left, or -1 when all are taken. The caller's list is changed, and
        /// currentAdapter must be set.
        /// </summary>
        public int GetAvailableUDPPort(List<int> portNoList)
        {
            int returnValue = -1;

            foreach (System.Net.IPEndPoint endPoint in System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners())
            {
                if (string.Equals(endPoint.Address.ToString(), ((string[])this.currentAdapter["IPAddress"])[0]) && portNoList.Contains(endPoint.Port))
                {
                    portNoList.Remove(endPoint.Port);
                }
            }

            // 全部portNoがtaken状態の場合、
            if (portNoList.Count > 0)
            {
                returnValue = portNoList[0];
            }

            return returnValue;
        }
    }
}
