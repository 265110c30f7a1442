namespace CommonLibrary.Common
{
    /// <summary>
    /// Constants for ini file
    /// </summary>
    public class INIFile
    {
        #region const variable

        /// <summary>
        /// INI File Name
        /// </summary>
        public const string INIFileName = "kwrc.ini";

        /// <summary>
        /// Session Option
        /// </summary>
        public const string SectionOption = "Option";

        /// <summary>
        /// Session Debug
        /// </summary>
        public const string SectionDebug = "Debug";

        /// <summary>
        /// Session Download
        /// </summary>
        public const string SectionDownload = "Download";

        /// <summary>
        /// Session Upload
        /// </summary>
        public const string SectionUpload = "Upload";

        /// <summary>
        /// Session Reset
        /// </summary>
        public const string SectionReset = "Reset";

        /// <summary>
        /// Session RFID Monitor
        /// </summary>
        public const string SectionRFIDMonitor = "RFIDMonitor";

        /// <summary>
        /// Session Tag List Download
        /// </summary>
        public const string SectionTagListDownload = "TagListDownload";

        /// <summary>
        /// Session RFID List
        /// </summary>
        public const string SectionRFIDList = "RFIDList";

        /// <summary>
        ///　Session Dialog
        /// </summary>
        public const string SectionDialog = "Dialog";

        /// <summary>
        /// Session Error
        /// </summary>
        public const string SectionError = "Error";

        /// <summary>
        /// Key Language
        /// </summary>
        public const string OptionLanguage = "Language";

        /// <summary>
        /// Key File Version
        /// </summary>
        public const string OptionVersion = "Version";

        /// <summary>
        /// Key Communication Timeout
        /// </summary>
        public const string OptionCommunicationTimeout = "CommunicationTimeout";

        /// <summary>
        /// Key Selected Adapter
        /// </summary>
        public const string OptionSelectedAdapter = "SelectedAdapter";

        /// <summary>
        /// Key Max Tag List REset
        /// </summary>
        public const string OptionMaxTagListBatchCount = "MaxTagListBatchCount";

        /// <summary>
        /// Key Search Address: where the UDP reader search is sent (default 255.255.255.255)
        /// </summary>
        public const string OptionSearchAddress = "SearchAddress";

        /// <summary>
        /// Key Project Created
        /// </summary>
        public const string DebugSubFileCreated = "SubFileCreated";

        /// <summary>
        /// Key IP Address
        /// </summary>
        public const string KeyIPAddress = "IPAddress";

        /// <summary>
        /// Key NameIPAddressList
        /// </summary>
        public const string KeyNameIPAddressList = "NameIPAddressList";

        /// <summary>
        /// Main Form
        /// </summary>
        public const string DialogMainForm = "MainForm";

        /// <summary>
        /// Download
        /// </summary>
        public const string DialogDownload = "Download";

        /// <summary>
        /// Upload
        /// </summary>
        public const string DialogUpload = "Upload";

        /// <summary>
        /// Reset
        /// </summary>
        public const string DialogReset = "Reset";

        /// <summary>
        /// Download Tag
        /// </summary>
        public const string DialogDownloadTag = "DownloadTag";

        /// <summary>
        /// Monitor
        /// </summary>
        public const string DialogMonitor = "Monitor";

        /// <summary>
        /// Unit List
        /// </summary>
        public const string DialogUnitList = "UnitList";

        /// <summary>
        ///Setting 
        /// </summary>
        public const string DialogSettings = "Settings";

        /// <summary>
        /// Propery
        /// </summary>
        public const string DialogProperty = "Property";

        /// <summary>
        /// Error File Name
        /// </summary>
        public const string ErrorFileName = "FileName";

        /// <summary>
        /// Error Max Size
        /// </summary>
        public const string ErrorMaxSize = "MaxSize";

        /// <summary>
        /// Opened project list text file name
        /// </summary>
        public const string OpenProjectTXT = "OpenProjectList.txt";

        /// <summary>
        /// Opened project
        /// </summary>
        public const string OpenProject = "OpenProject";

        #endregion

        #region show dialog

        /// <summary>
        /// [ShowDialog]
        /// </summary>
        public const string SHOW_DIALOG = "ShowDialog";

        /// <summary>
        /// RememberInfoMessage
        /// </summary>
        public const string REMEMBER_INFO_MESSAGE = "RememberInfoMessage";

        /// <summary>
        /// 0:Show message
        /// </summary>
        public const string SHOW_MESSAGE = "0";

        /// <summary>
        /// 1:Don’t show message
        /// </summary>
        public const string NOT_SHOW_MESSAGE = "1";

        #endregion
    }
}
