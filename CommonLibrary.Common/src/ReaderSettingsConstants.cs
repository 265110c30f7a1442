using System.Text.RegularExpressions;

namespace CommonLibrary.Common
{
    /// <summary>
    /// Reader settings constants
    /// </summary>
    public static class ReaderSettingsConstants
    {
        /// <summary>
        /// A password holds a letter
        /// </summary>
        public static readonly Regex Letter = new Regex("[A-Za-z]");

        /// <summary>
        /// A password holds a digit
        /// </summary>
        public static readonly Regex Number = new Regex("[0-9]");
    }
}
