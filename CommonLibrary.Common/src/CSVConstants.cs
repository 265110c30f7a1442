using System;
using System.Collections.Generic;

namespace CommonLibrary.Common
{
    /// <summary>
    /// CSV file constants.
    /// </summary>
    public static class CSVConstants
    {
        #region const variable
        /// <summary>
        /// Importing Error CSV file format.
        /// </summary>
        public const String FileVersion = "FileVersion=";

        /// <summary>
        /// Header to Enable/Disalbe.
        /// </summary>
        public const string HeaderEnable = "Enable/Disable";

        /// <summary>
        /// Header to UID.
        /// </summary>
        public const string HeaderUID = "UID";

        /// <summary>
        /// Header to Field 1.
        /// </summary>
        public const string HeaderField1 = "Name 1";

        /// <summary>
        /// Header to Field 2.
        /// </summary>
        public const string HeaderField2 = "Name 2";

        /// <summary>
        /// Header to Authority.
        /// </summary>
        public const string HeaderAuthority = "Authority";

        /// <summary>
        /// Header to Factory Reset.
        /// </summary>
        public const string HeaderReset = "Factory Reset Authority";

        /// <summary>
        /// Header to Master Tag.
        /// </summary>
        public const string HeaderMasterTag = "Master Tag";

        /// <summary>
        /// Header to Edit Authority Method.
        /// </summary>
        public const string HeaderProtect = "Protect";

        /// <summary>
        /// Master Delete Tag Real Value.
        /// </summary>
        public const string MasterDeleteTag = "DELETE";

        /// <summary>
        /// Master ADD Tag Real Value.
        /// </summary>
        public const string MasterAddTag = "ADD";

        /// <summary>
        /// Master None Tag Real Value.
        /// </summary>
        public const string MasterNoneTag = "";

        /// <summary>
        /// TOOLTIP Display equal to MtDisplay
        /// </summary>
        public const string MasterTbTagDisplay = "MtDisplay";

        /// <summary>
        /// Raw data equal to MtValue
        /// </summary>
        public const string MasterTbTagValue = "MtValue";
        #endregion

        #region csv constants


        /// <summary>
        /// File Extension for csv file
        /// </summary>
        public const string ExtensionCSV = ".csv";

        #endregion

        #region text constants

        /// <summary>
        /// File Extension for txt file
        /// </summary>
        public const string ExtensionTXT = ".txt";

        #endregion

        #region xml tag name


        /// <summary>
        /// Software and Firmware releation dictionary
        /// </summary>
        public static readonly Dictionary<string, string> RelationFileVersionSoftVersion = new Dictionary<string, string>
        {
            { CommonConstants.FirmwareVersion100, "1.0"},
            { CommonConstants.FirmwareVersion110, "1.0"},
            { "1.1.1", "1.0"},
            { "1.2.0", "2.0" },
            { "1.3.0", "2.0" },
            { "1.4.0", "2.0" },
            { CommonConstants.FirmwareVersion150, "2.0" },
        };

        /// <summary>
        /// File version and cols number releations
        /// </summary>
        public static readonly Dictionary<string, int> FileVersionToColumns = new Dictionary<string, int>
        {
            {"1.0", 6},
            {"2.0", 8}
        };
        #endregion
    }
}
