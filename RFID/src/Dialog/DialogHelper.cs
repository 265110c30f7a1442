using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.Common.Enums;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Communication;
using CommonLibrary.MultiLanguage;
using CommonLibrary.Serialization;
using CommonLibrary.GlobalHelper.Global;

namespace RFID.Dialog
{
    /// <summary>
    /// This class contains all functions for dialog.
    /// </summary>
    public class DialogHelper
    {
        /// <summary>
        /// instance of DialogHelper.
        /// </summary>
        private static DialogHelper instance;

        /// <summary>
        /// プロジェクト情報
        /// </summary>
        private ProjectDC projectDC;

        /// <summary>
        /// メイン設定情報
        /// </summary>
        private MainSettingDC mainSettingDC;

        /// <summary>
        /// Gets Instance.
        /// </summary>
        public static DialogHelper Instance
        {
            get
            {
                // Created on first access; every caller then shares the same ProjectDC and
                // MainSettingDC.
                if (instance == null)
                {
                    instance = new DialogHelper();
                }

                return instance;
            }
        }

        /// <summary>
        /// プロジェクト情報を取得または設定します。
        /// </summary>
        public ProjectDC ProjectDC
        {
            get
            {
                return this.projectDC;
            }

            set
            {
                this.projectDC = value;
            }
        }

        /// <summary>
        /// メイン設定情報を取得または設定します。
        /// </summary>
        public MainSettingDC MainSettingDC
        {
            get
            {
                return this.mainSettingDC;
            }

            set
            {
                this.mainSettingDC = value;
            }
        }

        /// <summary>
        /// This method is used to handle initialize DialogHelper.
        /// </summary>
        public DialogHelper()
        {
            this.projectDC = new ProjectDC();
            this.mainSettingDC = new MainSettingDC();
        }

        /// <summary>
        /// This method is used to show dialog.
        /// </summary>
        /// <param name="dialogType">dialogType is DialogType.</param>
        /// <param name="parameters">parameters is object[].</param>
        /// <param name="owner">owner is MainForm.</param>
        /// <returns>return Form.</returns>
        public Form ShowDialog(DialogType dialogType, object[] parameters = null, MainForm owner = null)
        {
            // A dialog type with no case below shows this blank form.
            Form dialog = new Form();
            switch (dialogType)
            {
                case DialogType.Download:
                    {
                        dialog = new DownUploadProgress(DialogType.Download);
                        break;
                    }

                case DialogType.DownloadTagList:
                    {
                        dialog = new TagListDownload();
                        break;
                    }

                case DialogType.RFIDUnitList:
                    {
                        // Cases that read parameters need a non-null array of the expected types.
                        // A wrong type throws InvalidCastException.
                        dialog = new UnitList((List<TagDownloadReaderInfoDC>)parameters[0]);
                        break;
                    }

                case DialogType.Monitor:
                    {
                        dialog = new Monitor();
                        break;
                    }

                case DialogType.Setting:
                    {
                        dialog = new Settings((bool)parameters[0]);
                        break;
                    }

                case DialogType.Property:
                    {
                        dialog = new Property(Instance.ProjectDC);
                        break;
                    }

                case DialogType.About:
                    {
                        dialog = new About();
                        break;
                    }

                case DialogType.ImportError:
                    {
                        dialog = new ImportError((List<ImportErrorDC>)parameters[0]);
                        break;
                    }

                case DialogType.ErrorStatus:
                    {
                        dialog = new ErrorStatus();
                        break;
                    }

                case DialogType.ConfirmPassword:
                    {
                        // A byte[] opens verify mode. Anything else takes the entry path, which
                        // needs a string (or null) at index 0 and a Form (or null) at index 1.
                        if (parameters[0] is byte[])
                        {
                            dialog = new ConfirmPassword((byte[])parameters[0]);
                        }
                        else
                        {
                            dialog = new ConfirmPassword((string)parameters[0], (Form)parameters[1]);
                        }

                        break;
                    }

                case DialogType.Upload:
                    {
                        dialog = new DownUploadProgress(DialogType.Upload, parameters);
                        break;
                    }

                case DialogType.Reset:
                    {
                        dialog = new DownUploadProgress(DialogType.Reset);
                        break;
                    }

                case DialogType.Authority:
                    {
                        dialog = new Authority(parameters[0]);
                        break;
                    }

                case DialogType.SlaveSetting:
                    {
                        dialog = new SlaveSetting();
                        break;
                    }

                case DialogType.EventTransmission:
                    {
                        dialog = new EventTransmission((bool)parameters[0], (bool)parameters[1]);
                        break;
                    }

                case DialogType.FelicaLiteSettings:
                    {
                        dialog = new FelicaLiteSettings();
                        break;
                    }
                case DialogType.RememberInfoMessage:
                    {
                        dialog = new RememberInfoMessage();
                        break;
                    }
            }

            // With an owner the dialog is modeless and this returns while it is still open.
            // Callers that read a result pass no owner so the call blocks until the dialog closes.
            if (owner != null)
            {
                dialog.Show(owner);
            }
            else
            {
                dialog.ShowDialog();
            }

            return dialog;
        }

        /// <summary>
        /// This method is used to handle download to RFID.
        /// </summary>
        /// <param name="parameters">parameters is List<object>.</param>
        /// <returns>Download result.</returns>
        internal bool DownloadData(List<object> parameters)
        {
            bool result = false;
            // parameters[0] is the address; when it is empty, nothing is sent and false is
            // returned.
            if (this.ErrorCheckBeforeExecute((string)parameters[0]))
            {
                result = CommunicationManager.Instance.DownloadAllData(Instance.ProjectDC, parameters);
            }

            return result;
        }

        /// <summary>
        /// This method is used to show confirm password dialog.
        /// </summary>
        /// <returns>Return password.</returns>
        internal string ShowPasswordDialog(string password, Form form = null)
        {
            string result = null;
            // A string argument selects entry mode. The form becomes the dialog's Owner inside
            // ConfirmPassword, while the call itself stays modal.
            using ConfirmPassword confirm = (ConfirmPassword)this.ShowDialog(DialogType.ConfirmPassword, new object[] { password, form });
            // Returning null for anything but OK lets callers tell a cancel apart from an empty
            // password.
            if (confirm.ConfirmResult == DialogResult.OK)
            {
                result = confirm.Password;
            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// This method is used to check error before handle something.
        /// </summary>
        /// <param name="value">value to check before execute.</param>
        /// <returns>The result of check.</returns>
        private bool ErrorCheckBeforeExecute(string value)
        {
            bool result = false;
            // The address is checked before the adapter, so a missing address never opens the
            // Settings dialog.
            if (string.IsNullOrEmpty(value))
            {
                MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_43"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                result = this.IsSelectedAdapterAlive();
            }

            return result;
        }

        /// <summary>
        /// This method is used to upload project from RFID to file.
        /// </summary>
        /// <param name="parameters">parameters is List<object>.</param>
        /// <param name="title">Title of save file dialog.</param>
        /// <param name="targetFile">File to save.</param>
        /// <returns>Upload result.</returns>
        internal bool Upload(List<object> parameters, string title, ref string targetFile)
        {
            bool isSaveFile = false;
            // A preset target file skips the address/adapter check and the save dialog; isSaveFile
            // tells the upload a file was supplied.
            if (!string.IsNullOrEmpty(targetFile))
            {
                isSaveFile = true;
            }
            else
            {
                // Checked before asking for a file, so the user is not prompted for a path that
                // cannot be used.
                if (!this.ErrorCheckBeforeExecute(((string)parameters[0])))
                {
                    return false;
                }

                using (SaveFileDialog saveFile = new SaveFileDialog())
                {
                    saveFile.Filter = "TELRINIA RFID Configurator (*.kwrc)|*.kwrc";
                    saveFile.RestoreDirectory = true;
                    saveFile.Title = title;
                    // The dialog's return value is not read; a cancel leaves FileName empty, which
                    // the check below catches. Through ref the caller receives the chosen path, or
                    // an empty string.
                    saveFile.ShowDialog();
                    targetFile = saveFile.FileName;
                }

                if (string.IsNullOrEmpty(targetFile))
                {
                    return false;
                }
            }

            return CommunicationManager.Instance.Upload(targetFile, parameters, isSaveFile);
        }

        /// <summary>
        /// This method is used to handle reset.
        /// </summary>
        /// <param name="parameters">parameters is List<object>.</param>
        /// <returns>Reset result.</returns>
        internal int ResetRFID(List<object> parameters)
        {
            // 0 is returned when the checks fail and nothing is sent.
            int result = 0;
            if (this.ErrorCheckBeforeExecute(((string)parameters[0])))
            {
                result = CommunicationManager.Instance.ResetSend(parameters);
            }

            return result;
        }

        /// <summary>
        /// Reset RFID.
        /// </summary>
        /// <param name="ShowErrorMessage">Function help to show error message.</param>
        /// <returns>Return result.</returns>
        internal int ResetRFIDReceive(Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> ShowErrorMessage)
        {
            return CommunicationManager.Instance.ResetReply(ShowErrorMessage);
        }

        internal bool ResetRFIDExecute(bool isExecute)
        {
            return CommunicationManager.Instance.ResetExecute(isExecute);
        }

        /// <summary>
        /// This method is used to get port number.
        /// </summary>
        /// <param name="portNo">portNo is string.</param>
        /// <returns>index of port number.</returns>
        internal int GetPortNoIndex(string portNo)
        {
            int index = 0;
            // "2101" maps to 0 and "2102" to 1; any other value, null included, falls back to 0.
            switch (portNo)
            {
                case CommunicationConstants.Port2101:
                    {
                        index = 0;
                        break;
                    }

                case CommunicationConstants.Port2102:
                    {
                        index = 1;
                        break;
                    }

                default:
                    {
                        index = 0;
                        break;
                    }
            }

            return index;
        }

        /// <summary>
        /// Convert from ReaderInfoDC to TagDownloadReaderInfoDC.
        /// </summary>
        /// <param name="readerList">readerList is List<ReaderInfoDC>.</param>
        /// <param name="isDefaultChecked">Check is default.</param>
        /// <returns>Return result.</returns>
        internal List<TagDownloadReaderInfoDC> ReaderInfo2TagDownloadReaderInfo(List<ReaderInfoDC> readerList, bool isDefaultChecked = false)
        {
            List<TagDownloadReaderInfoDC> result = new List<TagDownloadReaderInfoDC>();
            // Every entry gets the same check state. An empty list gives an empty result, and a
            // null list throws.
            foreach (ReaderInfoDC info in readerList)
            {
                result.Add(new TagDownloadReaderInfoDC(info, isDefaultChecked));
            }

            return result;
        }

        /// <summary>
        /// This method is used to get list adaper names.
        /// </summary>
        /// <returns>Return result.</returns>
        internal List<string> GetAdapterName()
        {
            return CommunicationManager.Instance.GetAdapterName();
        }

        /// <summary>
        /// This method is used to check selected adapter isn't available.
        /// </summary>
        /// <returns>Return result, include: true if available and so on.</returns>
        internal bool IsSelectedAdapterAlive()
        {
            bool result = CommunicationManager.Instance.IsSelectedAdapterAlive(GlobalVariable.SelectedAdapter);
            // When the adapter is not reachable, Settings opens modally with true. OK there counts
            // as success and the adapter is not queried again.
            if (!result)
            {
                using Form settings = DialogHelper.Instance.ShowDialog(DialogType.Setting, new object[] { true });
                result = settings.DialogResult == DialogResult.OK;
            }

            return result;
        }

        /// <summary>
        /// Get result from UDP.
        /// </summary>
        /// <param name="paraments">Parameters received from UI.</param>
        /// <returns>Return result.</returns>
        internal List<ReaderInfoDC> FindUDPResult(List<object> paraments)
        {
            return CommunicationManager.Instance.SearchRFID(paraments, false);
        }

        /// <summary>
        /// Get available UPD Port number.
        /// </summary>
        /// <param name="portNoList">List of port number that is used before.</param>
        /// <returns>Return the available port number.</returns>
        internal int GetUDPPortNo(List<int> portNoList)
        {
            return CommunicationManager.Instance.GetAvailableUDPPort(portNoList);
        }

        public delegate bool UploadForMonitor(object[] paraments);

        internal void RefreshTagListAfterRegister()
        {
            // Without a subscriber this does nothing.
            if (this.RefreshTagListForMonitor != null)
            {
                this.RefreshTagListForMonitor();
            }
        }

        public delegate void ReflectRegister();

        public event ReflectRegister RefreshTagListForMonitor;

        /// <summary>
        /// This method is used to handle compare CRC between in project and current up project from RFID.
        /// </summary>
        /// <param name="headerCRC">CRC of header.</param>
        /// <param name="detailCRC">CRC of detail.</param>
        /// <returns>Return result of compare.</returns>
        internal bool CompareCRC(UInt32 headerCRC, UInt32 detailCRC)
        {
            return SerializationManager.Instance.PrepareMonitor(this.projectDC, headerCRC, detailCRC);
        }

        public event UploadForMonitor UploadProjectForMonitor;

        /// <summary>
        /// This method is used to upload project from RFID before monitor.
        /// </summary>
        /// <param name="paraments">Parameters of upload.</param>
        /// <returns>Return result of upload.</returns>
        internal bool UploadBeforeMonitor(object[] paraments)
        {
            bool result = false;
            if (this.UploadProjectForMonitor != null)
            {
                // Without a subscriber the upload counts as failed.
                result = this.UploadProjectForMonitor(paraments);
            }

            return result;
        }

        /// <summary>
        /// This method is used to show message on the thread of dialog.
        /// </summary>
        /// <param name="dialog">Owner dialog.</param>
        /// <param name="message">Message to show.</param>
        /// <param name="type">Buttons of message box.</param>
        /// <param name="icon">Icon of message box.</param>
        /// <returns>Return result of message box.</returns>
        internal DialogResult ShowMessage(Form dialog, string message, MessageBoxButtons type, MessageBoxIcon icon)
        {
            DialogResult result = DialogResult.No;
            // A worker thread is marshalled onto the dialog's UI thread. Invoke blocks until the
            // user answers, and both branches overwrite the initial No.
            if (dialog.InvokeRequired)
            {
                result = (DialogResult)dialog.Invoke(new CommunicationManager.MessageBoxShow(this.ShowMessage), new object[] { dialog, message, type, icon });
            }
            else
            {
                result = MessageBox.Show(dialog, message, MultiLanguage.Instance.GetText("MAIN_FORM"), type, icon);
            }

            return result;
        }

        /// <summary>
        /// This method is used to set drop down width.
        /// </summary>
        internal void SetDropDownWidth(System.Windows.Forms.ComboBox senderComboBox)
        {
            // Starting from the current width means the drop-down only ever widens here.
            int width = senderComboBox.DropDownWidth;
            using Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;
            // Room for a scrollbar is added only when the list has more items than it shows at
            // once.
            int vertScrollBarWidth = (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;
            int maxwidth = 0;
            // Items are cast to string, so a non-string item throws InvalidCastException.
            foreach (string s in senderComboBox.Items)
            {
                maxwidth = (int)g.MeasureString(s, font).Width + vertScrollBarWidth;
                if (width < maxwidth)
                {
                    width = maxwidth;
                }
            }

            senderComboBox.DropDownWidth = width;
        }

        /// <summary>
        /// Change text of text box.
        /// </summary>
        /// <param name="sender">Textbox is Changed.</param>
        /// <param name="isPassword">Text change if is password.</param>
        internal void TextBoxChanged(object sender, bool isPassword)
        {
            // The "as" cast gives null for non-TextBox senders, so sender must be a TextBox.
            TextBox senderTB = sender as TextBox;

            //// 変換前の文字列長
            int preTxtLen = senderTB.Text.Length;

            // Every match of the selected pattern is removed from the text.
            string formattedText = isPassword ? CommonConstants.PasswordASCIILimit.Replace(senderTB.Text, string.Empty) : CommonConstants.ASCIILimit.Replace(senderTB.Text, string.Empty);
            // Text is rewritten only when something was removed. Setting Text raises TextChanged
            // again, and the second pass finds nothing to remove, so the loop ends there.
            if (!string.Equals(formattedText, senderTB.Text))
            {
                //// 変換した文字列の長さ
                int lengthTxt = preTxtLen - formattedText.Length;

                //// カーソル位置-変換した文字列の長さ
                // Not before the start, when the removed characters stood after the caret.
                int selectionStart = Math.Max(0, senderTB.SelectionStart - lengthTxt);

                // Text is set before SelectionStart because assigning Text moves the caret.
                senderTB.Text = formattedText;
                senderTB.SelectionStart = selectionStart;
            }
        }

        /// <summary>
        /// This method is used to update all UI when start or stop monitor.
        /// </summary>
        /// <param name="isStart">isStart is bool. True if startting monitor, else is false.</param>
        /// <param name="mainform">Mainform's instance.</param>
        internal void BeforeOrAfterMonitor(bool isStart, MainForm mainform)
        {
            // While monitoring, every entry point that could start another device operation is
            // disabled.
            mainform.BarQuickAccess.Enabled = !isStart;
            mainform.Mainmenu.Enabled = !isStart;
            mainform.BtnMonitor.Enabled = !isStart;
            mainform.BtnDownload.Enabled = !isStart;
            GlobalVariable.IsMonitorDialogOpend = isStart;

            // On stop, these edit buttons are not re-enabled here; only the tag list is refreshed.
            if (isStart)
            {
                mainform.BtnAdd.Enabled = false;
                mainform.BtnRemove.Enabled = false;
                mainform.BtnRemove.Enabled = false;
                mainform.BtnUp.Enabled = false;
                mainform.BtnDown.Enabled = false;
                mainform.BtnExport.Enabled = false;
                mainform.BtnImport.Enabled = false;
            }
            else
            {
                mainform.MainControl.RefreshTagList();
            }
        }

        internal bool GetNameFromTagListByUID(string UID, ref string name1, ref string name2)
        {
            bool result = false;

            // The first tag with a matching UID wins. With no match, name1 and name2 keep their
            // incoming values.
            TagInfoDC tagInfo = Instance.ProjectDC.TagInfoDCList.Find(t => t.UID == UID);
            if (tagInfo != null)
            {
                name1 = tagInfo.Name1;
                name2 = tagInfo.Name2;
                result = true;
            }

            return result;
        }

        internal bool ValidatingField(DataGridViewCellValidatingEventArgs e, ref Tuple<bool, string> encodingText)
        {
            bool hasNoError = true;

            bool cancelInput;
            // Converts to the project's character code with a limit of 18. When cancelInput comes
            // back set, the user decides below whether to accept an adjusted text.
            string validText = GlobalFunction.ConvertString2Specified(this.ProjectDC.CharacterCode, e.FormattedValue.ToString(), 18, out cancelInput);
            if (cancelInput)
            {
                if (MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_49"), MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    validText = GlobalFunction.GetValidText(this.ProjectDC.CharacterCode, validText, 18);
                    encodingText = Tuple.Create(true, validText);
                }
                else
                {
                    // Cancel keeps the grid cell in edit mode, and encodingText is left unchanged.
                    e.Cancel = true;
                    hasNoError = false;
                }
            }
            else
            {
                // Item1 is always true whenever encodingText is assigned.
                encodingText = Tuple.Create(true, validText);
            }

            return hasNoError;
        }

        public delegate void UpdateTagListName(string UID, string name, int updateTag = 0);

        public event UpdateTagListName UpdateNameForTagListByUIDEvt;

        internal void UpdateNameForTagListByUID(string UID, string name, int updateTag = 0)
        {
            // With no subscriber the update is dropped.
            if (this.UpdateNameForTagListByUIDEvt != null)
            {
                this.UpdateNameForTagListByUIDEvt(UID, name, updateTag);
            }
        }
    }
}
