using System;
using System.IO;
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Serialization;
using RFID.Dialog;
using Xunit;

namespace RFID.Tests
{
    /// <summary>
    /// The program's project, tag-list and settings jobs, through MainForm and MainManager.
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void ProjectNamedOnTheCommandLineOpens()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-start.kwrc");
            ProjectDC project = new ProjectDC();
            project.ReaderSettingDC.Name = "GATE-S";
            project.TagInfoDCList.Add(new TagInfoDC() { UID = "04A1B2C3", Name1 = "DOOR" });
            SerializationManager.Instance.SaveProject(file, project, false);
            SerializationManager.Instance.DeleteProjectFile(true, string.Empty);

            using (MainForm form = ProgramWindow.Start(file))
            {
                Assert.Equal(file, GlobalVariable.ProjectPath);
                Assert.StartsWith(Path.GetFileName(file) + " - ", form.Text);
                Assert.Equal("GATE-S", DialogHelper.Instance.ProjectDC.ReaderSettingDC.Name);
                Assert.Equal(1, form.DgvTagList.RowCount);
            }
        }
    }
}
