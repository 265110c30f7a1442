using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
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
        private static readonly string Ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kwrc.ini");

        private static string Text(string key) => Texts.Instance.GetText(key);

        /// <summary>Runs the test with kwrc.ini beside the tests holding the text (none when null), then removes it.</summary>
        private static void WithIni(string ini, Action test)
        {
            try
            {
                if (ini != null)
                {
                    File.WriteAllText(Ini, ini);
                }

                test();
            }
            finally
            {
                File.Delete(Ini);
            }
        }

        [Fact]
        public void TheWindowOpensInTheIniLanguageWithTheProjectNamedOnTheCommandLineOrDropped()
        {
            string file = ProgramWindow.SaveProject("start", new ProjectDC { ReaderSettingDC = { Name = "GATE-S" }, TagInfoDCList = { new TagInfoDC { UID = "04A1B2C3" } } });
            string dropped = ProgramWindow.SaveProject("dropped", new ProjectDC());
            WithIni("[Option]\nLanguage=1\n", () =>
            {
                using (var answers = new MessageBoxAnswerer())
                using (MainForm form = ProgramWindow.Start(file))
                {
                    Assert.Equal(Language.Japanese, GlobalVariable.SelectedLanguage);
                    Assert.Equal(new[] { "ファイル (&F)", "RFIDリーダ設定", "タグリスト" }, new[] { form.Mainmenu.Items[0].Text, form.RfidReaderTab.Text, form.TagListTab.Text });
                    Assert.Equal(3, form.BarQuickAccess.Items.Count);
                    Assert.Equal("ProgramTests-start.kwrc - " + Text("MAIN_FORM"), form.Text);
                    Assert.Equal("GATE-S", form.TxtRFIDName.Text);
                    Assert.Equal(1, form.DgvTagList.RowCount);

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
            string file = Path.Combine(Path.GetTempPath(), "ProgramTests-saved.kwrc");
            File.Delete(file);
            WithIni(null, () =>
            {
                using (var answers = new MessageBoxAnswerer())
                using (MainForm form = ProgramWindow.Start())
                {
                    form.TxtRFIDName.Text = "NEW-1";
                    GlobalVariable.ProjectPath = file;
                    Assert.True(form.MainControl.SaveProject(false));
                    Assert.Equal("ProgramTests-saved.kwrc - " + Text("MAIN_FORM"), form.Text);

                    // File > New asks to save the changed name (Yes), then starts an empty project.
                    form.TxtRFIDName.Text = "NEW-2";
                    form.MainControl.NewProject();
                    Assert.Equal(Text("PROJECT_NAME") + " - " + Text("MAIN_FORM"), form.Text);
                    Assert.True(form.MainControl.OpenProject(file));
                    Assert.Equal("NEW-2", form.TxtRFIDName.Text);

                    // Closing asks again, saves, and writes the window's place into the INI.
                    form.TxtRFIDName.Text = "NEW-3";
                    form.Close();
                    Assert.Equal(new[] { Text("MESSAGE_17"), Text("MESSAGE_17") }, answers.Texts);
                    Assert.Contains("MainForm=", File.ReadAllText(Ini));
                }
            });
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
            using (var answers = new MessageBoxAnswerer(window => window is Property
                && (window.Find<CheckBox>("cbxUsePassword").Checked = true)
                && (window.Find<TextBox>("txtPassword").Text = window.Find<TextBox>("txtPasswordConfirm").Text = "proj1234") != null
                && (window.Find<ComboBox>("cmbCharCode").SelectedIndex = (int)CharCode.ASCII) > 0
                && window.Press("btnOK")))
            using (MainForm form = ProgramWindow.Start(file))
            {
                DialogHelper.Instance.ShowDialog(DialogType.Property);
                Assert.Equal(new[] { Text("MESSAGE_48") }, answers.Texts);
                Assert.Equal("Gr??e", DialogHelper.Instance.ProjectDC.TagInfoDCList[0].Name1);
                Assert.True(form.MainControl.SaveProject(false));
            }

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
            using (var answers = new MessageBoxAnswerer(window => window is Authority && (window.Find<CheckBox>("chkAuthority3").Checked = true) && window.Press("btnOK")))
            using (MainForm form = ProgramWindow.Start())
            {
                form.SuperTabControl.SelectedTab = form.TagListTab;
                DataGridView grid = form.DgvTagList;
                var tags = DialogHelper.Instance.ProjectDC.TagInfoDCList;
                foreach (string uid in new[] { "0c", "0A", "abc" })
                {
                    form.MainControl.AddTagInfo();
                    Assert.True(ProgramWindow.Type(grid, 1, grid.RowCount - 1, uid));
                }

                Assert.True(ProgramWindow.Type(grid, 2, 1, "DOOR"));
                Assert.Equal(new[] { "0C", "0A", "ABC0" }, tags.Select(t => t.UID));
                form.MainControl.UpTagList();
                Assert.Equal(new[] { "0A", "0C", "ABC0" }, tags.Select(t => t.UID));
                form.MainControl.DownTagList();
                form.MainControl.DownTagList();
                Assert.Equal(new[] { "0C", "ABC0", "0A" }, tags.Select(t => t.UID));
                Assert.Equal("DOOR", tags[2].Name1);

                form.MainControl.OpenAuthority(0, grid[(int)TagListColumn.Authority, 0].Value);
                form.MainControl.MasterTagSelectedChanged(0, 0);
                grid[(int)TagListColumn.Enable, 1].Value = false;
                Assert.Equal((5u, MasterTagItem.Register, true, false), (tags[0].Authority, tags[0].MasterTag, tags[0].IsProtected, tags[1].IsEnabled));

                grid.Sort(grid.Columns[(int)TagListColumn.UID], ListSortDirection.Descending);
                Assert.Equal(new[] { "ABC0", "0C", "0A" }, tags.Select(t => t.UID));
                grid.CurrentCell = grid[1, 1];
                form.MainControl.RemoveTagInfo();
                Assert.Equal(new[] { "ABC0", "0A" }, tags.Select(t => t.UID));
                Assert.Equal(string.Format(Text("TAGLIST_TOTAL"), 2), form.LblTotal.Text);
                Assert.Empty(answers.Texts);
            }
        }
    }
}
