using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CommonLibrary.Common
{
    /// <summary>
    /// Constants
    /// </summary>
    public class CommonConstants
    {
        #region const variable

        /// <summary>
        /// RFID Unit Maximum
        /// </summary>
        public const Int32 RFIDReaderMaxCount = 250;

        /// <summary>
        /// Resource binary file path
        /// </summary>
        public const string ResourcePath = "Resources";

        /// <summary>
        /// Language resource file English
        /// </summary>
        public const string LanguageFileEnglish = "LanguageResource_EN.xml";

        /// <summary>
        /// Language resource file Japanese
        /// </summary>
        public const string LanguageFileJapanese = "LanguageResource_JP.xml";

        /// <summary>
        /// Language resource file Chinese
        /// </summary>
        public const string LanguageFileChinese = "LanguageResource_CN.xml";

        /// <summary>
        /// English
        /// </summary>
        public const string LanguageEnglish = "English";

        /// <summary>
        /// Japanese
        /// </summary>
        public const string LanguageJapanese = "Japanese";

        /// <summary>
        /// Chinese
        /// </summary>
        public const string LanguageChinese = "Chinese";

        /// <summary>
        /// Manual path
        /// </summary>
        public const string ManualPath = "Manual";

        /// <summary>
        /// Manual English
        /// </summary>
        public const string ManualEnglish = "KW9Y-B2163.pdf";

        /// <summary>
        /// Manual Japanese
        /// </summary>
        public const string ManualJapanese = "KW9Y-B2162.pdf";

        /// <summary>
        /// Manual Chinese
        /// </summary>
        public const string ManualChinese = "KW9Y-B2214.pdf";

        /// <summary>
        /// RFID bin file
        /// </summary>
        public const string BinFile = "KW2D.bin";

        /// <summary>
        /// Tooltip label
        /// </summary>
        public const string TooltipLabel = "TTP=";

        /// <summary>
        /// Text label
        /// </summary>
        public const string TextLabel = "TXT=";

        /// <summary>
        /// KWRC folder name.
        /// </summary>
        public const string TalviniaFolderName = "Talvinia\\RFID\\kwrc\\";

        /// <summary>
        /// KWRC temporarty extract folder.
        /// </summary>
        public const string KwrcFolder = "kwrc";

        /// <summary>
        /// Sampling date, to simple
        /// </summary>
        public const string SamplingDateTime = "yyyyMMddHHmmssffff";

        /// <summary>
        /// KWRC Filter.
        /// </summary>
        public const String KWRCFilter = "KW RFID Configurator (*.kwrc)|*.kwrc";

        /// <summary>
        /// Application Name.
        /// </summary>
        public const string ApplicationName = "KW_RFID_Configurator";

        /// <summary>
        /// Comma.
        /// </summary>
        public const string Comma = ",";

        /// <summary>
        /// Tab
        /// </summary>
        public const string Tab = "\t";

        /// <summary>
        /// Double quotation Mark.
        /// </summary>
        public const string DoubleQuotation = "\"";

        /// <summary>
        /// Title Seperate.
        /// </summary>
        public const string TitleSperate = " - ";

        /// <summary>
        /// KRWC constant
        /// </summary>
        public const string KRWCExtension = "KWRC";

        #endregion

        #region regex

        /// <summary>
        /// ASCII only.
        /// </summary>
        public static Regex ASCIILimit = new Regex(@"[^\u0000-\u007F]+",
                RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// For Password Char.
        /// </summary>
        public static Regex PasswordASCIILimit = new Regex(@"[^\u0021-\u007e]+",
                RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        #endregion

        #region resource name

        /// <summary>
        /// Language English manifestresouce.
        /// </summary>
        public const string ManifestResourceNameEN = @"CommonLibrary.MultiLanguage.Resources.LanguageResource_EN.xml";

        /// <summary>
        /// Language Japanese manifestresouce.
        /// </summary>
        public const string ManifestResourceNameJP = @"CommonLibrary.MultiLanguage.Resources.LanguageResource_JP.xml";

        /// <summary>
        /// Language Chinese manifestresouce.
        /// </summary>
        public const string ManifestResourceNameCN = @"CommonLibrary.MultiLanguage.Resources.LanguageResource_CN.xml";

        /// <summary>
        /// RFID bin file resouce name.
        /// </summary>
        public const string ManifestResourceBinFile = @"CommonLibrary.SystemSoftware.Resources.KW2D.bin";
        #endregion

        #region resource name

        /// <summary>
        /// Software version 1.0.0
        /// </summary>
        public const string FirmwareVersion100 = "1.0.0";

        /// <summary>
        /// Software version 1.1.0
        /// </summary>
        public const string FirmwareVersion110 = "1.1.0";

        /// <summary>
        /// Software version 1.5.0
        /// </summary>
        public const string FirmwareVersion150 = "1.5.0";

        /// <summary>
        /// Software and Firmware releation dictionary
        /// </summary>
        public static readonly Dictionary<string, List<string>> RelationSoftwareFirmware = new Dictionary<string, List<string>>
        {
            { CommonConstants.FirmwareVersion100, new List<string>() { "1.0.0" } },
            { CommonConstants.FirmwareVersion110, new List<string>() { "1.1.0" } },
            { "1.1.1", new List<string>() { "1.1.1" } },
            { "1.2.0", new List<string>() { "1.2.0" } },
            { "1.3.0", new List<string>() { "1.3.0" } },
            { "1.4.0", new List<string>() { "1.3.0" } },
            { CommonConstants.FirmwareVersion150, new List<string>() { "1.5.0" } },
        };

        #endregion
    }
}
