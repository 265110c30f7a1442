using System.Text.RegularExpressions;

namespace CommonLibrary.Common
{
    /// <summary>
    /// Tag list constants
    /// </summary>
    public static class TagListConstants
    {
        /// <summary>
        /// A UID: hexadecimal digits only
        /// </summary>
        public static readonly Regex HexString = new Regex("^[0-9A-Fa-f]+$");
    }
}
