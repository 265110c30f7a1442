/*
 * Drives the whole program in-process through its main window and checks what each user job leaves
 * behind: the window's texts, the ProjectDC held by DialogHelper, GlobalVariable and files on
 * disk. A MessageBoxAnswerer is built from a predicate that fills in and presses each dialog it
 * recognises. Its Texts are compared with the expected message keys. ProgramWindow starts the
 * MainForm, writes projects and temp files, and types into grids. The tests share static state
 * (GlobalVariable, DialogHelper.Instance and the INI beside the test assembly), so WithIni puts
 * the language and software version back after each run that writes an INI.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.Serialization;
using RFID.Dialog;
using Xunit;
using Texts = CommonLibrary.MultiLanguage.MultiLanguage;

namespace RFID.Tests
{
    /// <summary>
    /// The program's project, tag-list and settings jobs, through MainForm, MainManager and the dialogs; then the
    /// error paths they rest on.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// The INI the program reads at start and writes on close, placed in the test assembly's
        /// base folder. Tests create it through WithIni, and one test reads it back after the
        /// window closes.
        /// </summary>
        private static readonly string Ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kwrc.ini");

        /// <summary>
        /// Looks a key up in whatever language is current when it is called, so expected texts
        /// built inside a test follow any language switch made earlier in that test.
        /// </summary>
        private static string Text(string key) => Texts.Instance.GetText(key);

        /// <summary>
        /// Runs the test with kwrc.ini beside the tests holding the text (none when null), then removes it and sets
        /// back the language and software version that no INI gives.
        /// </summary>
        private static void WithIni(string ini, Action test)
        {
            try
            {
                // A null text starts the program with no INI at all, so it runs on its defaults.
                if (ini != null)
                {
                    File.WriteAllText(Ini, ini);
                }

                test();
            }
            finally
            {
                // Runs even when the test throws. File.Delete does nothing for a missing file, so
                // the null case needs no check here.
                File.Delete(Ini);
                GlobalVariable.SelectedLanguage = Language.English;
                GlobalVariable.SoftwareVersion = CommonConstants.FirmwareVersion100;
            }
        }

        [Fact]
        public void TheWindowOpensInTheIniLanguageWithTheProjectNamedOnTheCommandLineOrDropped()
        {
            // The project names a reader and holds one tag, so after start the name box and a
            // one-row grid show that it was loaded from the command-line path.
            string file = ProgramWindow.SaveProject("start", new ProjectDC { ReaderSettingDC = { Name = "GATE-S" }, TagInfoDCList = { new TagInfoDC { UID = "04A1B2C3" } } });
            string dropped = ProgramWindow.SaveProject("dropped", new ProjectDC());
            // Language=1 in the INI is expected to select Japanese, which is checked through
            // GlobalVariable and the menu and tab texts.
            WithIni("[Option]\nLanguage=1\n", () =>
            {
                using (var answers = new MessageBoxAnswerer())
                using (MainForm form = ProgramWindow.Start(file))
                {
                    Assert.Equal(Language.Japanese, GlobalVariable.SelectedLanguage);
                    Assert.Equal(new[] { "ファイル (&F)", "RFIDリーダ設定", "タグリスト" }, new[] { form.Mainmenu.Items[0].Text, form.RfidReaderTab.Text, form.TagListTab.Text });
                    Assert.Equal(3, form.BarQuickAccess.Items.Count);
                    // The title joins the project's file name and the main form's caption, and
                    // SaveProject's file is expected to be named ProgramTests-start.kwrc.
                    Assert.Equal("ProgramTests-start.kwrc - " + Text("MAIN_FORM"), form.Text);
                    Assert.Equal("GATE-S", form.TxtRFIDName.Text);
                    Assert.Equal(1, form.DgvTagList.RowCount);

                    // Dropping a file list holding one empty project replaces the open project:
                    // the path changes and the grid drops to zero rows, with no message box shown.
                    form.MainControl.DragDropProject(new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    Assert.Equal(dropped, GlobalVariable.ProjectPath);
                    Assert.Equal(0, form.DgvTagList.RowCount);
                    Assert.Empty(answers.Texts);
                }
            });
        }

        [Fact]
        public void NewSaveAndCloseAskToSaveChangesAndCloseWritesTheIni()
        {
            // Deleted first so that SaveProject creates the file rather than meeting one left by
            // an earlier run.
            string file = ProgramWindow.TempFile("saved.kwrc");
            File.Delete(file);
            WithIni(null, () =>
            {
                using (var answers = new MessageBoxAnswerer())
                using (MainForm form = ProgramWindow.Start())
                {
                    form.TxtRFIDName.Text = "NEW-1";
                    // Setting the path directly lets SaveProject(false) write there without a file
                    // dialog.
                    GlobalVariable.ProjectPath = file;
                    Assert.True(form.MainControl.SaveProject(false));
                    Assert.Equal("ProgramTests-saved.kwrc - " + Text("MAIN_FORM"), form.Text);

                    // File > New asks to save the changed name (Yes), then starts an empty project.
                    form.TxtRFIDName.Text = "NEW-2";
                    form.MainControl.NewProject();
                    Assert.Equal(Text("PROJECT_NAME") + " - " + Text("MAIN_FORM"), form.Text);
                    // Reopening the file shows NEW-2, which proves the answer to New's question
                    // saved the changed name before the empty project replaced it.
                    Assert.True(form.MainControl.OpenProject(file));
                    Assert.Equal("NEW-2", form.TxtRFIDName.Text);

                    // Closing asks again, saves, and writes the window's place into the INI.
                    form.TxtRFIDName.Text = "NEW-3";
                    form.Close();
                    // Expects one save question from New and one from Close, and nothing else.
                    Assert.Equal(new[] { Text("MESSAGE_17"), Text("MESSAGE_17") }, answers.Texts);
                    Assert.Contains("MainForm=", File.ReadAllText(Ini));
                }
            });
            // After WithIni has removed the INI, the saved file is read back without any window,
            // through the serializer's three calls in this order, to show that Close wrote NEW-3.
            SerializationManager.Instance.PrepareDataOpen(file);
            ProjectDC saved = new ProjectDC();
            SerializationManager.Instance.OpenProject(saved);
            SerializationManager.Instance.DeleteProjectFile(true, string.Empty);
            Assert.Equal("NEW-3", saved.ReaderSettingDC.Name);
        }

        [Fact]
        public void ProjectPropertiesSetThePasswordAndReencodeTheTagNames()
        {
            string file = ProgramWindow.SaveProject("properties", new ProjectDC { TagInfoDCList = { new TagInfoDC { UID = "0A", Name1 = "Größe" } } });
            // Each assignment in the chain is wrapped in a comparison that is true, so && walks
            // through the Property dialog: tick the password, type it twice, pick ASCII, then
            // press OK. The chain only reaches OK when the ASCII index is above zero.
            using (var answers = new MessageBoxAnswerer(window => window is Property
                && (window.Find<CheckBox>("cbxUsePassword").Checked = true)
                && (window.Find<TextBox>("txtPassword").Text = window.Find<TextBox>("txtPasswordConfirm").Text = "proj1234") != null
                && (window.Find<ComboBox>("cmbCharCode").SelectedIndex = (int)CharCode.ASCII) > 0
                && window.Press("btnOK")))
            using (MainForm form = ProgramWindow.Start(file))
            {
                // The Properties menu item opens the dialog that the answerer fills in.
                ProgramWindow.Get<ToolStripItem>(form, "mProperty").PerformClick();
                Assert.Equal(new[] { Text("MESSAGE_48") }, answers.Texts);
                // Switching to ASCII re-encodes the stored names, and the ö and ß of Größe each
                // come out as '?'.
                Assert.Equal("Gr??e", DialogHelper.Instance.ProjectDC.TagInfoDCList[0].Name1);
                Assert.True(form.MainControl.SaveProject(false));
            }

            // Second start of the same file: the password dialog gets the project password, and
            // the loaded project keeps both the password flag and ASCII.
            using (new MessageBoxAnswerer(window => window is ConfirmPassword && (window.Find<TextBox>("txtPassword").Text = "proj1234") != null && window.Press("btnOK")))
            using (MainForm form = ProgramWindow.Start(file))
            {
                Assert.Equal(file, GlobalVariable.ProjectPath);
                Assert.True(DialogHelper.Instance.ProjectDC.IsPasswordChecked);
                Assert.Equal(CharCode.ASCII, DialogHelper.Instance.ProjectDC.CharacterCode);
            }
        }

        [Fact]
        public void TagsAreAddedEditedMovedSortedAndRemovedInTheGrid()
        {
            // Only the Authority dialog is answered: chkAuthority3 is ticked and OK is pressed.
            using (var answers = new MessageBoxAnswerer(window => window is Authority && (window.Find<CheckBox>("chkAuthority3").Checked = true) && window.Press("btnOK")))
            using (MainForm form = ProgramWindow.Start())
            {
                form.SuperTabControl.SelectedTab = form.TagListTab;
                DataGridView grid = form.DgvTagList;
                var tags = DialogHelper.Instance.ProjectDC.TagInfoDCList;
                // Each pass adds an empty row and types the UID into column 1 of the last row.
                foreach (string uid in new[] { "0c", "0A", "abc" })
                {
                    form.MainControl.AddTagInfo();
                    Assert.True(ProgramWindow.Type(grid, 1, grid.RowCount - 1, uid));
                }

                // Row 1, the 0A tag, gets DOOR as Name 1 and a Name 2 of twelve ä, which is
                // expected to be cut to nine.
                Assert.True(ProgramWindow.Type(grid, 2, 1, "DOOR"));
                Assert.True(ProgramWindow.Type(grid, 3, 1, new string('ä', 12)));
                // UIDs come back upper-cased, and an odd length is padded with a trailing 0, so
                // abc becomes ABC0.
                Assert.Equal(new[] { "0C", "0A", "ABC0" }, tags.Select(t => t.UID));
                // Up moves 0A from second to first place. Two moves down then carry it to the end,
                // which is why its names are read from tags[2].
                form.MainControl.UpTagList();
                Assert.Equal(new[] { "0A", "0C", "ABC0" }, tags.Select(t => t.UID));
                form.MainControl.DownTagList();
                form.MainControl.DownTagList();
                Assert.Equal(new[] { "0C", "ABC0", "0A" }, tags.Select(t => t.UID));
                Assert.Equal(("DOOR", new string('ä', 9)), (tags[2].Name1, tags[2].Name2));

                // Opening the authority cell of row 0 runs the dialog answered above. The expected
                // values then show row 0 with authority 5, Register as master tag and protection
                // on, and row 1 disabled through its Enable cell.
                form.MainControl.OpenAuthority(0, grid[(int)TagListColumn.Authority, 0].Value);
                form.MainControl.MasterTagSelectedChanged(0, 0);
                grid[(int)TagListColumn.Enable, 1].Value = false;
                Assert.Equal((5u, MasterTagItem.Register, true, false), (tags[0].Authority, tags[0].MasterTag, tags[0].IsProtected, tags[1].IsEnabled));

                // Sorting the grid reorders the project's list itself, not only the rows shown.
                grid.Sort(grid.Columns[(int)TagListColumn.UID], ListSortDirection.Descending);
                Assert.Equal(new[] { "ABC0", "0C", "0A" }, tags.Select(t => t.UID));
                // With row 1 (0C) current, removal drops that tag, and the total label then shows
                // two.
                grid.CurrentCell = grid[1, 1];
                form.MainControl.RemoveTagInfo();
                Assert.Equal(new[] { "ABC0", "0A" }, tags.Select(t => t.UID));
                Assert.Equal(string.Format(Text("TAGLIST_TOTAL"), 2), form.LblTotal.Text);
                // The one message box expected during the whole test.
                Assert.Equal(new[] { Text("MESSAGE_49") }, answers.Texts);
            }
        }

        [Fact]
        public void TagListsOfFileVersions1And2AreImportedAndExportedAgain()
        {
            string v2 = ProgramWindow.TempFile("v2.csv");
            string v1 = ProgramWindow.TempFile("v1.txt");
            string export = ProgramWindow.TempFile("export.csv");
            // A version 2 file is comma separated and carries Master Tag and Protect columns. The
            // version 1 file below is tab separated, written in UTF-16, and ends after the factory
            // reset column.
            File.WriteAllText(v2, "FileVersion=2.0\r\nheader\r\nTrue,11223344,\"ALPHA\",\"B\",3,True,delete,False\r\n");
            File.WriteAllText(v1, "FileVersion=1.0\r\nheader\r\nFalse\tabcdef\t\"T1\"\t\"T2\"\t255\tFalse\r\n", System.Text.Encoding.Unicode);
            string chosen = null;
            // The INI sets Version=1.5.0, because the default version 1.0.0 refuses a
            // FileVersion=2.0 file, as a later test shows.
            WithIni("[Option]\nVersion=1.5.0\n", () =>
            {
                // Every file dialog gets the path held in chosen at the moment it opens, so
                // changing chosen in the loop picks the file for each import and for the export.
                using (new MessageBoxAnswerer(window => ProgramWindow.ChooseFile(window, chosen)))
                using (MainForm form = ProgramWindow.Start())
                {
                    foreach (string file in new[] { v2, v1, export })
                    {
                        chosen = file;
                        if (file == export)
                        {
                            form.MainControl.ExportTagInfo();
                        }
                        else
                        {
                            form.MainControl.ImportTagInfo();
                        }
                    }

                    // One row comes from each imported file.
                    Assert.Equal(2, form.DgvTagList.RowCount);
                }
            });
            // The export is written as version 2 with its header. The v2 row comes back with its
            // master tag upper-cased and Protect True. The v1 row comes back with its UID
            // upper-cased, an empty master tag and Protect True.
            Assert.Equal(new[] { "FileVersion=2.0", "Enable/Disable,UID,Name 1,Name 2,Authority,Factory Reset Authority,Master Tag,Protect", "True,11223344,\"ALPHA\",\"B\",3,True,DELETE,True", "False,ABCDEF,\"T1\",\"T2\",255,False,,True" }, File.ReadAllLines(export));
        }

        [Fact]
        public void ReaderSettingsAreSavedIntoTheProjectAndBack()
        {
            string file = ProgramWindow.TempFile("reader.kwrc");
            File.Delete(file);
            // Three dialogs are answered. SlaveSetting gets a send wait of 50 and Reset.
            // FelicaLiteSettings stores block data, with Name 1 at index 3. EventTransmission gets
            // a destination address, a top code size of 2 typed into its spin box, and top code
            // text "0A0\b0B", whose backspace leaves 0A0B. It also gets a terminal code size
            // raised once to 1, and code 0D.
            using (new MessageBoxAnswerer(window =>
                window is SlaveSetting ? (window.Find<NumericUpDown>("itiSendWaitTime").Value = 50) > 0 && (window.Find<CheckBox>("rdbReset").Checked = true) && window.Press("btnOK")
                : window is FelicaLiteSettings ? (window.Find<CheckBox>("chkStoreFeliCaData").Checked = true) && (window.Find<ComboBox>("cmbName1").SelectedIndex = 3) > 0 && window.Press("btnOK")
                : window is EventTransmission && (window.Find<TextBox>("ipAddressInput").Text = "192.168.1.60") != null
                    && (window.ActiveControl = window.Find<Control>("iniTopCode")) != null
                    && ProgramWindow.Type(window.ActiveControl.Controls.OfType<TextBox>().Single(), "2")
                    && (window.ActiveControl = window.Find<TextBox>("txtTopCode")) != null
                    && ProgramWindow.Type((TextBox)window.ActiveControl, "0A0\b0B")
                    && ProgramWindow.ClickUp(window.Find<NumericUpDown>("iniTerminalCode"))
                    && ProgramWindow.Type(window.Find<TextBox>("txtTerminalCode"), "0D") && window.Press("btnOK")))
            using (MainForm form = ProgramWindow.Start())
            {
                form.TxtRFIDName.Text = "GATE-7";
                form.IpAddressInput.Value = "127.0.0.5";
                form.ChkSubNetMask.Checked = true;
                form.IpSubNetMask.Value = "255.0.0.0";
                // Row 0 (port 1) becomes a CC-Link slave and row 2 becomes TCP event transmission.
                // ShowCommunicationMode on each row opens that row's settings dialog, which the
                // answerer fills.
                form.MainControl.UpdateConnectionSetting(1, 0, Text("RFID_CCLINK_BASIC_SLAVE"));
                form.MainControl.ShowCommunicationMode(2, 0);
                form.MainControl.UpdateConnectionSetting(1, 2, Text("RFID_TCP_TRANSMISSION"));
                form.MainControl.ShowCommunicationMode(2, 2);
                form.CbxDownloadPassword.Checked = true;
                form.TxtDownloadPassword.Text = form.TxtDownloadPasswordConfirm.Text = "gate1234";
                form.CbxICTagTypeV.Checked = false;
                // The FeliCa button opens the dialog answered above.
                ProgramWindow.Get<Button>(form, "btnFelicaLiteSettings").PerformClick();
                form.CmbLockMode.SelectedIndex = (int)LockModeType.Time;
                ((NumericUpDown)form.ItiReadTimeLock).Value = 30;
                form.SldRange.Value = 2;
                form.SldReadTime.Value = 4;
                form.ChkBuzzer.Checked = false;
                GlobalVariable.ProjectPath = file;
                Assert.True(form.MainControl.SaveProject(false));
            }

            // Second start loads the saved file, and every value set above is read back from the
            // project rather than from the controls.
            using (MainForm form = ProgramWindow.Start(file))
            {
                ReaderSettingDC reader = DialogHelper.Instance.ProjectDC.ReaderSettingDC;
                ConnectionSettingDC[] ports = reader.ConnectionSettingDCList.ToArray();
                Assert.Equal(("GATE-7", "127.0.0.5", true, "255.0.0.0"), (reader.Name, reader.IpAddress, reader.IsSubnetChecked, reader.SubnetMask));
                Assert.Equal((CommunicationType.CCLinkSlave, 50, RYRWwValueType.Reset, CommunicationType.TCPEventTransmission), (ports[0].CommunicationMode, ports[0].SendWaitTime, ports[0].SetRYRWwValue, ports[2].CommunicationMode));
                // TopSize 2 with the typed 0A0B gives the bytes 0A-0B, and EndSize 1 with 0D gives
                // 0D.
                Assert.Equal(("192.168.1.60", 2, "0A-0B", 1, "0D"), (reader.TransmissionSetting.IpAddress, (int)reader.TransmissionSetting.TopSize, BitConverter.ToString(reader.TransmissionSetting.TopByte, 0, 2), (int)reader.TransmissionSetting.EndSize, BitConverter.ToString(reader.TransmissionSetting.EndByte, 0, 1)));
                Assert.Equal((true, "gate1234", false, true, FeliCaName.S_PAD3), (reader.UseDownloadPassword, reader.DownloadPassword, reader.UseICTypeV, reader.UseStoreFeliCaBlockData, reader.FeliCaName1));
                // Range slider position 2 is expected to store a reading distance of 5. The read
                // time must equal what GetReadTime gives for position 4.
                Assert.Equal((LockModeType.Time, 30, 5, false), (reader.LockModeSetting, reader.LockingSecond, reader.ReadingDistance, reader.UseTriggerBuzzer));
                Assert.Equal((int)GlobalFunction.GetReadTime(4), reader.ReadTime);

                // With Modbus/TCP on port 1, its access control takes an address.
                form.MainControl.UpdateConnectionSetting(1, 0, Text("RFID_MODBUS_TCP"));
                // Column 4 turns access control on and column 5 holds the address; both are
                // written straight into the connection settings.
                form.DgvConnectSettings[4, 0].Value = true;
                form.DgvConnectSettings[5, 0].Value = "127.0.0.10";
                Assert.Equal((CommunicationType.ModbusTCPServer, true, "127.0.0.10"), (reader.ConnectionSettingDCList[0].CommunicationMode, reader.ConnectionSettingDCList[0].AccessControl, reader.ConnectionSettingDCList[0].AccessIPAddress));
            }
        }

        [Fact]
        public void TheLanguageComboSwitchesEveryTextOfTheWindow()
        {
            using (MainForm form = ProgramWindow.Start())
            {
                // Reads six texts (menu, tab, grid header, watermark, total label and title) and
                // compares them after each switch with the keys looked up in the new language.
                Func<string[]> texts = () => new[] { form.Mainmenu.Items[0].Text, form.TagListTab.Text, form.DgvTagList.Columns[2].HeaderText, form.TxtDownloadPassword.WaterMarkTextCustomize, form.LblTotal.Text, form.Text };
                Func<string[]> expected = () => new[] { Text("MENU_FILE"), Text("TAB_TAG_LIST"), Text("TAGLIST_FIELD1"), Text("RFID_DOWNLOAD_PASSWORD"), string.Format(Text("TAGLIST_TOTAL"), 0), Text("PROJECT_NAME") + " - " + Text("MAIN_FORM") };
                string[] english = texts();
                // Index 1 is the language the window starts in: all six texts match the first
                // reading, while indexes 0 and 2 share none of them. Ending on 1 leaves the window
                // in its start language.
                foreach (int index in new[] { 0, 2, 1 })
                {
                    form.CmbLanguage.SelectedIndex = index;
                    Assert.Equal(expected(), texts());
                    Assert.Equal(index == 1 ? 6 : 0, texts().Intersect(english).Count());
                }
            }
        }

        [Fact]
        public void AboutShowsTheSoftwareVersion()
        {
            string shown = null;
            // Captures the About dialog's version label before pressing OK.
            using (new MessageBoxAnswerer(window => window is About && (shown = window.Find<Control>("lblVersion").Text) != null && window.Press("btnOK")))
            using (MainForm form = ProgramWindow.Start())
            {
                ProgramWindow.Get<ToolStripItem>(form, "mAbout").PerformClick();
                // With no INI, the version shown is 1.0.0.
                Assert.Equal(string.Format(Text("ABOUT_VERSION"), "1.0.0"), shown);
            }
        }

        [Fact]
        public void AWrongPasswordOrAnAlteredFileIsRefused()
        {
            // Sets up one project locked by a password, and one whose last byte is flipped by XOR
            // with 0x55 so that its content no longer opens.
            string file = ProgramWindow.SaveProject("locked", new ProjectDC { IsPasswordChecked = true, Password = "proj1234" });
            string altered = ProgramWindow.SaveProject("altered", new ProjectDC { ReaderSettingDC = { Name = "GATE-A" } });
            byte[] bytes = File.ReadAllBytes(altered);
            bytes[bytes.Length - 1] ^= 0x55;
            File.WriteAllBytes(altered, bytes);
            Form password = null;
            // The password dialog gets wrong1234 and OK, but only when it did not already hold
            // that text, so a dialog still open after the refusal is not submitted twice. Any
            // other window that appears while that dialog is remembered makes the predicate cancel
            // the dialog and forget it; the expression then yields false.
            using (var answers = new MessageBoxAnswerer(window => window is ConfirmPassword
                ? (password = window).Find<TextBox>("txtPassword").Text != (window.Find<TextBox>("txtPassword").Text = "wrong1234") && window.Press("btnOK")
                : password != null && password.Press("btnCancel") && (password = null) != null))
            using (MainForm form = ProgramWindow.Start())
            {
                Assert.False(form.MainControl.OpenProject(file));
                Assert.False(form.MainControl.OpenProject(altered));
                // MESSAGE_16 follows the wrong password and MESSAGE_24 follows the altered file.
                // Neither open sets a project path.
                Assert.Equal(new[] { Text("MESSAGE_16"), Text("MESSAGE_24") }, answers.Texts);
                Assert.Equal(string.Empty, GlobalVariable.ProjectPath);
            }
        }

        [Fact]
        public void AProjectOpenElsewhereOrReadOnlyOpensReadOnlyAndIsSavedUnderAnotherName()
        {
            string file = ProgramWindow.SaveProject("shared", new ProjectDC());
            string copy = ProgramWindow.TempFile("copy.kwrc");
            File.Delete(copy);
            using (var answers = new MessageBoxAnswerer(window => ProgramWindow.ChooseFile(window, copy)))
            using (MainForm form = ProgramWindow.Start())
            {
                // Process 1 always runs: the list says it has the project open.
                File.AppendAllText(GlobalFunction.GetWorkingFolder() + "OpenProjectList.txt", "1," + file + Environment.NewLine);
                // The open succeeds, but because the file is listed as held by a running process,
                // it warns once and marks the project read-only.
                Assert.True(form.MainControl.OpenProject(file));
                Assert.Equal(new[] { Text("MESSAGE_25") }, answers.Texts);
                Assert.True(DialogHelper.Instance.ProjectDC.IsReadOnly);
                // Saving a read-only project asks for another name, which the answerer gives as
                // copy. The project then lives at copy and is writable.
                Assert.True(form.MainControl.SaveProject(false));
                Assert.Equal((copy, false), (GlobalVariable.ProjectPath, DialogHelper.Instance.ProjectDC.IsReadOnly));

                // A file that the file system marks read-only also opens read-only.
                File.SetAttributes(copy, FileAttributes.ReadOnly);
                Assert.True(form.MainControl.OpenProject(copy));
                Assert.True(DialogHelper.Instance.ProjectDC.IsReadOnly);
                // Puts the attribute back, so the File.Delete at the start of a later run does not
                // fail on a read-only file.
                File.SetAttributes(copy, FileAttributes.Normal);
            }
        }

        [Fact]
        public void AUidThatIsNotHexOrTakenIsRefusedInTheGrid()
        {
            using (var answers = new MessageBoxAnswerer())
            using (MainForm form = ProgramWindow.Start())
            {
                form.SuperTabControl.SelectedTab = form.TagListTab;
                form.MainControl.AddTagInfo();
                form.MainControl.AddTagInfo();
                // A lower-case UID is accepted and stored in upper case.
                Assert.True(ProgramWindow.Type(form.DgvTagList, 1, 0, "0a"));
                // G is not hex, so the edit is refused with MESSAGE_60. CancelEdit drops the
                // refused text so that the next edit can start.
                Assert.False(ProgramWindow.Type(form.DgvTagList, 1, 1, "0G"));
                form.DgvTagList.CancelEdit();
                // 0A is already taken by row 0, which gives MESSAGE_1.
                Assert.False(ProgramWindow.Type(form.DgvTagList, 1, 1, "0A"));
                form.DgvTagList.CancelEdit();
                Assert.Equal(new[] { Text("MESSAGE_60"), Text("MESSAGE_1") }, answers.Texts);
                // The refused row keeps no UID, and null is read as empty.
                Assert.Equal(new[] { "0A", string.Empty }, DialogHelper.Instance.ProjectDC.TagInfoDCList.Select(t => t.UID ?? string.Empty));

                // The edit box stops at the column's 20 characters, so the project can be saved.
                Assert.True(ProgramWindow.Type(form.DgvTagList, 1, 1, "0102030405060708090a0b"));
                // Saving and reopening show that the cut UID survives the file round trip.
                GlobalVariable.ProjectPath = ProgramWindow.TempFile("long.kwrc");
                Assert.True(form.MainControl.SaveProject(false));
                Assert.True(form.MainControl.OpenProject(GlobalVariable.ProjectPath));
                Assert.Equal(new[] { "0A", "0102030405060708090A" }, DialogHelper.Instance.ProjectDC.TagInfoDCList.Select(t => t.UID));
            }
        }

        [Fact]
        public void BadCsvRowsAreRefusedAndListedAndANewerFileVersionIsRefused()
        {
            string newer = ProgramWindow.TempFile("newer.csv");
            string bad = ProgramWindow.TempFile("bad.csv");
            // Valid content under FileVersion=2.0, which is refused as a whole while the program
            // runs on the default 1.0.0 with no INI.
            File.WriteAllText(newer, "FileVersion=2.0\r\nheader\r\nTrue,11,\"\",\"\",1,False,,True\r\n");
            // After the header come a good row for 11, then rows with a non-hex UID, a non-boolean
            // enable, authority 0, a repeat of UID 11, and a row of only two fields.
            File.WriteAllText(bad, "FileVersion=1.0\r\nheader\r\nTrue,11,\"A\",\"\",1,False\r\nTrue,zz,\"\",\"\",1,False\r\nmaybe,12,\"\",\"\",1,False\r\nTrue,13,\"\",\"\",0,False\r\nTrue,11,\"\",\"\",1,False\r\nTrue,14\r\n");
            string chosen = newer;
            string[] listed = null;
            // The import error dialog lists each refused row as its message and its line. Any
            // other window is treated as a file dialog and given chosen.
            using (var answers = new MessageBoxAnswerer(window => window is ImportError
                ? (listed = window.Find<DataGridView>("dgvImportError").Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value + ":" + row.Cells[0].Value).ToArray()) != null && window.Press("btnOK")
                : ProgramWindow.ChooseFile(window, chosen)))
            using (MainForm form = ProgramWindow.Start())
            {
                form.MainControl.ImportTagInfo();
                // The message names the file without its extension.
                Assert.Equal(new[] { string.Format(Text("MESSAGE_27"), "ProgramTests-newer") }, answers.Texts);
                chosen = bad;
                form.MainControl.ImportTagInfo();
                // Only the first row of the bad file is imported.
                Assert.Equal(new[] { "11" }, DialogHelper.Instance.ProjectDC.TagInfoDCList.Select(t => t.UID));
                // One entry per refused row, in file order, each with its own message. The
                // duplicate of 11 is caught against the row accepted just before it.
                Assert.Equal(new[] { Text("MESSAGE_60") + ":True,zz,\"\",\"\",1,False", Text("MESSAGE_3") + ":maybe,12,\"\",\"\",1,False", Text("MESSAGE_7") + ":True,13,\"\",\"\",0,False", Text("MESSAGE_2") + ":True,11,\"\",\"\",1,False", Text("MESSAGE_36") + ":True,14" }, listed);
            }
        }

        [Fact]
        public void LoopbackAddressesAreRefusedForTheReaderAndTheEventDestination()
        {
            Form transmission = null;
            using (var answers = new MessageBoxAnswerer(window => window is EventTransmission
                ? (transmission = window).Find<TextBox>("ipAddressInput").Text != (window.Find<TextBox>("ipAddressInput").Text = "127.0.0.9") && window.Press("btnOK")
                : transmission != null && transmission.Press("btnCancel") && (transmission = null) != null))
            using (MainForm form = ProgramWindow.Start())
            {
                form.IpAddressInput.Value = "127.0.0.5";
                // A loopback reader address stops the download with MESSAGE_72.
                form.MainControl.DownloadAll();
                form.MainControl.UpdateConnectionSetting(1, 0, Text("RFID_TCP_TRANSMISSION"));
                form.MainControl.ShowCommunicationMode(2, 0);
                // The second message is the same key, formatted with the refused first octet.
                Assert.Equal(new[] { Text("MESSAGE_72"), string.Format(Text("MESSAGE_72"), "127") }, answers.Texts);
                // Cancelling leaves the event destination unset.
                Assert.Empty(DialogHelper.Instance.ProjectDC.ReaderSettingDC.TransmissionSetting.IpAddress);
            }
        }
    }
}
