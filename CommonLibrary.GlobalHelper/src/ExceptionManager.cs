/*
 * Writes unhandled exceptions from the Windows Forms UI thread and the application domain to a
 * text log in a folder under the system temp path. RegisterErrorLogDelegate hooks both events, and
 * each handler passes the exception's message and stack trace to AddErrorLog.
 * ReadValuesFromIniFile must run before any logging, because the other methods use logFileName as
 * a full path. Once the current file passes the size limit, CreateLogFile switches logFileName to
 * the next free numbered file and writes a banner header into it.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommonLibrary.Common;

namespace CommonLibrary.GlobalHelper.ExceptionManager
{
    public class ExceptionManager
    {
        private static ExceptionManager instance;
        private static string logFileNameSeach = ErrorLogConstants.BeginFileName;
        /// <summary>
        /// Held in bytes; the starting value of 1024 is one kilobyte.
        /// </summary>
        private uint maxLogFileSize = 1024;
        private string logFileName;

        public ExceptionManager()
        {
        }

        #region Properties

        /// <summary>
        /// Read and written in kilobytes: setting 5 stores 5120, and the getter divides by 1024
        /// again.
        /// </summary>
        public uint MaxLogFileSize
        {
            get => maxLogFileSize / 1024;
            set => maxLogFileSize = value * 1024;
        }

        public string LogFileName
        {
            get => logFileName;
            set => logFileName = value;
        }

        /// <summary>
        /// Created on first access; the public constructor still allows separate instances, each
        /// with its own file name.
        /// </summary>
        public static ExceptionManager Instance => instance ?? (instance = new ExceptionManager());

        #endregion

        /// <summary>
        /// The method that should be called at the beginning method.
        /// registers all the delegates
        /// </summary>
        public void RegisterErrorLogDelegate()
        {
            // Removing before adding means repeated calls leave one subscription, so each
            // exception is logged once.
            Application.ThreadException -= Application_ThreadException;
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            AddErrorLog(new ErrorLog(((Exception)e.ExceptionObject).Message,
                ((Exception)e.ExceptionObject).StackTrace));
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            AddErrorLog(new ErrorLog(e.Exception.Message, e.Exception.StackTrace));
        }

        /// <summary>
        /// Reads no file: an unset name becomes the default, then the log folder is prefixed,
        /// turning the name into the full path the writers expect.
        /// </summary>
        public void ReadValuesFromIniFile()
        {
            if (string.IsNullOrEmpty(logFileName))
                logFileName = ErrorLogConstants.DefaultFileName;
            logFileName = GetFolder() + Path.DirectorySeparatorChar + logFileName;
        }

        private string GetFolder()
        {
            return Path.GetTempPath() + Path.DirectorySeparatorChar + CommonConstants.KwrcFolder;
        }

        private void CreateLogFile()
        {
            // A missing file is created empty, along with its folder if needed; either way the
            // header is appended.
            if (!File.Exists(logFileName))
            {
                //Check the folder
                if (!Directory.Exists(GetFolder()))
                {
                    //Create the folder
                    Directory.CreateDirectory(GetFolder());
                }

                //Create the file
                File.Create(logFileName).Close();
            }
            else
            {
                var fileInfo = new FileInfo(logFileName);
                if (fileInfo.Length > maxLogFileSize)
                {
                    // Takes the lowest number in the run of existing files, in name order, that
                    // is not yet used: with files 0001, 0002 and 0004 it gives 3, and with 0001 to
                    // 0003 it gives 4.
                    var files = Directory.GetFiles(GetFolder(), logFileNameSeach + "*");
                    Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                    var nextNumber = 1;
                    foreach (var file in files)
                    {
                        // The part of the name after the prefix must parse as an integer, or
                        // int.Parse throws.
                        var fileNumber = Path.GetFileNameWithoutExtension(file)
                            .Substring(logFileNameSeach.Length);
                        if (nextNumber != int.Parse(fileNumber))
                            break;
                        nextNumber++;
                    }

                    // The number is padded to four digits, so 3 gives the prefix followed by
                    // 0003.txt.
                    logFileName = logFileNameSeach + nextNumber.ToString("0000") + ".txt";
                    logFileName = GetFolder() + Path.DirectorySeparatorChar + logFileName;
                }
            }

            LogFileHeader();
        }

        /// <summary>
        /// A missing file is first created with its header, and the call then repeats; an oversized
        /// file is replaced by a new one first.
        /// </summary>
        public void AddErrorLog(ErrorLog errorLog)
        {
            if (File.Exists(logFileName))
            {
                var fileInfo = new FileInfo(logFileName);
                if (fileInfo.Length > maxLogFileSize)
                {
                    CreateLogFile();
                    // CreateLogFile has switched to a new file that holds only its header, so the
                    // entry is appended there whatever the size limit.
                    File.AppendAllText(logFileName, errorLog.GetLogMessage() + Environment.NewLine);
                }
                else
                {
                    var swLog = File.AppendText(logFileName);
                    swLog.WriteLine(errorLog.GetLogMessage());
                    swLog.Close();
                }
            }
            else
            {
                CreateLogFile();
                // Ends after one repeat, since CreateLogFile has just created the file.
                AddErrorLog(errorLog);
            }
        }

        private void LogFileHeader()
        {
            var swLog = File.AppendText(logFileName);
            swLog.WriteLine(GetStringPattern('*', 120));
            // The title sits 50 spaces in, between two rows of 120 asterisks.
            swLog.WriteLine(GetStringPattern(' ', 50) + "Log File for TELRINIA RFID Configurator");
            swLog.WriteLine(GetStringPattern('*', 120));
            swLog.Close();
        }

        public static string GetStringPattern(char ch, int lengh)
        {
            // Padding an empty string yields lengh copies of ch, so ('*', 3) gives "***".
            return string.Empty.PadLeft(lengh, ch);
        }
    }
}
