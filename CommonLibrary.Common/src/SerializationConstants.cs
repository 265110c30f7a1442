using System.Collections.Generic;

namespace CommonLibrary.Common
{
    /// <summary>
    /// File versions written by each software version (the keys of
    /// CommonConstants.RelationSoftwareFirmware). The formats changed once, at 1.2.0, when the tag
    /// list gained the master tag and protect settings (the CSV file version 1.0 -> 2.0 of
    /// CSVConstants.RelationFileVersionSoftVersion); a file whose version is higher than the
    /// running software's is refused.
    /// </summary>
    public static class SerializationConstants
    {
        /// <summary>
        /// Project (.kwrc) file version by software version
        /// </summary>
        public static readonly Dictionary<string, byte> RelationKWRCSoftVersion = FileVersions();

        /// <summary>
        /// Reader settings (KWRC.rfr) file version by software version
        /// </summary>
        public static readonly Dictionary<string, byte> RelationRfrSoftVersion = FileVersions();

        /// <summary>
        /// Tag list (KWRC.tag) file version by software version
        /// </summary>
        public static readonly Dictionary<string, byte> RelationTagSoftVersion = FileVersions();

        /// <summary>
        /// The file version of each software version; the three files share it.
        /// </summary>
        private static Dictionary<string, byte> FileVersions()
        {
            return new Dictionary<string, byte>
            {
                { CommonConstants.FirmwareVersion100, 1 },
                { CommonConstants.FirmwareVersion110, 1 },
                { "1.1.1", 1 },
                { "1.2.0", 2 },
                { "1.3.0", 2 },
                { "1.4.0", 2 },
                { CommonConstants.FirmwareVersion150, 2 },
            };
        }
    }
}
