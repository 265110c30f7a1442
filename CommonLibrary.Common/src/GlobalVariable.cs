namespace CommonLibrary.Common
{
    /// <summary>
    /// Global Variable
    /// </summary>
    public class GlobalVariable
    {
        /// <summary>
        /// The Selected Language
        /// </summary>
        public static Enums.Language SelectedLanguage = Enums.Language.Japanese;
        /// <summary>
        /// Check Mode
        /// </summary>
        public static bool CompileMode = true;
        /// <summary>
        /// Software Version
        /// </summary>
        public static string SoftwareVersion = CommonConstants.FirmwareVersion100;
        /// <summary>
        /// time out in second
        /// </summary>
        public static uint TimeOut = 0;
        /// <summary>
        /// Selected adapter
        /// </summary>
        public static string SelectedAdapter = string.Empty;
        /// <summary>
        /// Maximum tag list batch
        /// </summary>
        public static uint MaxTagListBatchCount = 250;
        /// <summary>
        /// Monitor the RFID Unit Process is Working
        /// </summary>
        public static bool IsMonitorWorking = false;
        /// <summary>
        /// true: the reader answered the last request; false: it did not (timeout or error)
        /// </summary>
        public static bool IsReplied = false;
        /// <summary>
        /// Project Path
        /// </summary>
        public static string ProjectPath = string.Empty;

        /// <summary>
        ///Temporary working folder.
        /// </summary>
        public static string TemporaryWorkingFolder = string.Empty;

        /// <summary>
        ///Compressed RFR file.
        /// </summary>
        public static string CompressedRfrFile = string.Empty;

        /// <summary>
        ///Compressed tag file.
        /// </summary>
        public static string CompressedTagFile = string.Empty;

        /// <summary>
        ///Orgin RFR file.
        /// </summary>
        public static string OrginRfrFile = string.Empty;

        /// <summary>
        ///Orgin tag file.
        /// </summary>
        public static string OrginTagFile = string.Empty;

        /// <summary>
        /// The password to protecting the kwrc file.
        /// </summary>
        public static string OpenProjectPassword = string.Empty;

        /// <summary>
        /// Is Monitor Dialog Opend
        /// </summary>
        public static bool IsMonitorDialogOpend = false;
    }
}
