/*
 * Checks three file-backed helpers: the kwrc.ini reader and writer of ConfigurationData, the
 * open-project list that decides whether a project may be taken, and the numbered error-log files
 * of ExceptionManager. Each test writes its input files, works the helper, reads the results back
 * and deletes what it wrote. The ini test reloads ConfigurationData.Default at the end because
 * that instance is shared with other tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CommonLibrary.Common;
using CommonLibrary.GlobalHelper.Configuration;
using CommonLibrary.GlobalHelper.ExceptionManager;
using Xunit;

namespace RFID.Tests
{
    public class GlobalHelperTests
    {
        [Fact]
        public void IniKeepsValuesAndOrderThroughSaveAndLoad()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, INIFile.INIFileName);
            // The input has a comment line and a timeout of x, which isn't a number.
            File.WriteAllText(ini, "[Error]\nFileName=KWRC~0002.txt\n; comment\n[Option]\nMaxTagListBatchCount=100\nCommunicationTimeout=x\n[Dialog]\nMainForm=1,2,3,4\n");
            try
            {
                var config = ConfigurationData.Default;
                config.LoadKWRCINI();
                // x cannot be read as a number, so the default of 3000 is returned.
                Assert.Equal(3000u, config.GetValue("Option", "CommunicationTimeout", 3000u));
                config.SetValue("Option", "Version", "1.5.0");
                config.SetValue("Option", "CommunicationTimeout", "5000");
                config.SetSection("RFIDList", new Dictionary<string, string> { { "NameIPAddressList1", "a,127.0.0.1,2101" }, { "NameIPAddressList2", "b,127.0.0.2,2102" } });
                config.SaveKWRCINI();
                config.LoadKWRCINI();

                // Sections keep their file order after the save, and the new section is written
                // last.
                Assert.Equal(new[] { "[Error]", "[Option]", "[Dialog]", "[RFIDList]" }, File.ReadAllLines(ini).Where(line => line.StartsWith("[")));
                // Keys keep their order too: the added Version comes after the two keys that were
                // loaded.
                Assert.Equal(new[] { "MaxTagListBatchCount", "CommunicationTimeout", "Version" }, config.GetSection("Option").Keys);
                Assert.Equal(100u, config.GetValue("Option", "MaxTagListBatchCount", 250u));
                Assert.Equal(5000u, config.GetValue("Option", "CommunicationTimeout", 3000u));
                Assert.Equal("KWRC~0002.txt", config.GetValue("Error", "FileName", string.Empty));
                Assert.Equal("1,2,3,4", config.GetSection("Dialog")["MainForm"]);
                Assert.Equal(new[] { "NameIPAddressList1", "NameIPAddressList2" }, config.GetSection("RFIDList").Keys);
                Assert.Equal("b,127.0.0.2,2102", config.GetValue("RFIDList", "NameIPAddressList2", string.Empty));
                // A section that doesn't exist yields an empty dictionary.
                Assert.Empty(config.GetSection("TagListDownload"));
            }
            finally
            {
                File.Delete(ini);
                // Reloading with no file resets the shared configuration for later tests.
                ConfigurationData.Default.LoadKWRCINI();
            }
        }

        [Fact]
        public void ProjectOpenInAnotherRunningInstanceOpensReadOnly()
        {
            string txt = Path.GetTempFileName();
            string held = Path.GetFullPath("held.kwrc"), stale = Path.GetFullPath("stale.kwrc"), savedAs = Path.GetFullPath("saved.kwrc");
            // Process 1 is always running; int.MaxValue is no process.
            File.WriteAllLines(txt, new[] { "1," + held, int.MaxValue + "," + stale });
            try
            {
                var config = ConfigurationData.Default;
                var list = config.GetOpenProjectList(txt);
                // held is listed under a running process, so it can't be taken.
                Assert.False(config.ValidateAndUpdateOpenProjectTXT(list, held, txt));
                // stale's process is gone, so stale can be taken.
                Assert.True(config.ValidateAndUpdateOpenProjectTXT(list, stale, txt));
                // The same check made a second time still returns true.
                Assert.True(config.ValidateAndUpdateOpenProjectTXT(list, stale, txt));
                // After this save-as, savedAs takes the stale entry's place; stale no longer
                // appears in the saved list.
                config.UpdateOpenProjectList(list, savedAs);

                var saved = config.GetOpenProjectList(txt);
                Assert.Equal(new[] { held, savedAs }, saved.Keys.OrderBy(key => key));
                // The new entry is recorded under the current process's ID.
                Assert.Equal(Process.GetCurrentProcess().Id.ToString(), saved[savedAs]);
            }
            finally
            {
                File.Delete(txt);
            }
        }

        [Fact]
        public void ErrorLogRollsOverToLowestFreeNumberAtItsSizeLimit()
        {
            string folder = Path.Combine(Path.GetTempPath(), "kwrc");
            Directory.CreateDirectory(folder);
            // Deletes every KWRC~ file in the folder, before and after the test.
            Action clear = () => Directory.GetFiles(folder, "KWRC~*").ToList().ForEach(File.Delete);
            clear();
            // Files 0002, 0003 and 0005 to 0009 exist, so the lowest free number is 4, whatever
            // order the folder lists them in.
            foreach (var number in new[] { 9, 2, 7, 5, 3, 8, 6 })
            {
                File.WriteAllText(Path.Combine(folder, "KWRC~000" + number + ".txt"), string.Empty);
            }

            // With a limit of 1, the first file grows beyond 1024 characters before the log moves
            // on, as checked below.
            var manager = new ExceptionManager { LogFileName = "KWRC~0001.txt", MaxLogFileSize = 1 };
            manager.ReadValuesFromIniFile();
            int count = 0;
            // Logs until the file name changes, with at most 100 entries.
            while (manager.LogFileName.EndsWith("0001.txt") && count < 100)
            {
                manager.AddErrorLog(new ErrorLog("error " + ++count, "at Test()"));
            }

            string first = File.ReadAllText(Path.Combine(folder, "KWRC~0001.txt"));
            string next = File.ReadAllText(manager.LogFileName);
            Assert.Equal(Path.Combine(folder, "KWRC~0004.txt"), Path.GetFullPath(manager.LogFileName));
            // The entry that caused the rollover isn't in the full file, but the one before it is.
            Assert.True(first.Length > 1024 && first.Contains("error " + (count - 1)) && !first.Contains("error " + count));
            // A new file begins with a header line of 120 asterisks.
            Assert.StartsWith(ExceptionManager.GetStringPattern('*', 120), next);
            Assert.Contains("error " + count + Environment.NewLine + "at Test()", next);

            // With a size limit of 0 ([Error] MaxSize=0 in kwrc.ini) every file is full: each
            // entry goes to a new file, after its header.
            manager.MaxLogFileSize = 0;
            manager.AddErrorLog(new ErrorLog("error zero", "at Test()"));
            // 0004 is now taken and 0005 to 0009 exist, so the lowest free number is 0010.
            Assert.Equal(Path.Combine(folder, "KWRC~0010.txt"), Path.GetFullPath(manager.LogFileName));
            Assert.Contains("error zero" + Environment.NewLine + "at Test()", File.ReadAllText(manager.LogFileName));
            clear();
        }
    }
}
