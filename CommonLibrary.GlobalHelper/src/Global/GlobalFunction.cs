using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CommonLibrary.Common;
using CommonLibrary.Common.Enums;

namespace CommonLibrary.GlobalHelper.Global
{
    /// <summary>
    /// Helpers shared by every part: bits, byte/string/IP conversions, encodings, check values,
    /// versions, window geometry and folders.
    /// </summary>
    public static class GlobalFunction
    {
        #region Bits (bit 0 is the least significant)

        /// <summary>
        /// Gets the bit at a position of a byte
        /// </summary>
        public static bool GetBitAtPosition(byte value, int position)
        {
            return ((value >> position) & 1) == 1;
        }

        /// <summary>
        /// Gets the bit at a position of a short
        /// </summary>
        public static bool GetBitAtPosition(short value, int position)
        {
            return ((value >> position) & 1) == 1;
        }

        /// <summary>
        /// Gets the bit at a position of an ushort
        /// </summary>
        public static bool GetBitAtPosition(ushort value, int position)
        {
            return ((value >> position) & 1) == 1;
        }

        /// <summary>
        /// Gets the bit at a position of an int
        /// </summary>
        public static bool GetBitAtPosition(int value, int position)
        {
            return ((value >> position) & 1) == 1;
        }

        /// <summary>
        /// Gets the bit at a position of an uint
        /// </summary>
        public static bool GetBitAtPosition(uint value, int position)
        {
            return ((value >> position) & 1u) == 1u;
        }

        /// <summary>
        /// Sets or clears the bit at a position of a byte
        /// </summary>
        public static void SetBitAtPosition(ref byte value, int position, bool isOn)
        {
            value = isOn ? (byte)(value | (1 << position)) : (byte)(value & ~(1 << position));
        }

        /// <summary>
        /// Sets or clears the bit at a position of a short
        /// </summary>
        public static void SetBitAtPosition(ref short value, int position, bool isOn)
        {
            int bits = (ushort)value;
            value = unchecked((short)(isOn ? bits | (1 << position) : bits & ~(1 << position)));
        }

        /// <summary>
        /// Sets or clears the bit at a position of an uint
        /// </summary>
        public static void SetBitAtPosition(ref uint value, int position, bool isOn)
        {
            value = isOn ? value | (1u << position) : value & ~(1u << position);
        }

        /// <summary>
        /// Writes the low bits of data into bits from..to of value, leaving the other bits alone
        /// </summary>
        public static void SetBitAtSomePosition(ref short value, int from, int to, byte data)
        {
            int mask = ((1 << (to - from + 1)) - 1) << from;
            value = unchecked((short)((value & ~mask) | ((data << from) & mask)));
        }

        /// <summary>
        /// Reads bits from..to of value and shifts them right by shift places (shift = from gives
        /// the number SetBitAtSomePosition wrote)
        /// </summary>
        public static byte GetByteValueAtSomePostion(short value, int from, int to, int shift)
        {
            int mask = ((1 << (to - from + 1)) - 1) << from;
            return (byte)((value & mask) >> shift);
        }

        /// <summary>
        /// Splits a short into its high and low bytes
        /// </summary>
        public static void GetBytesFromShort(short value, out byte high, out byte low)
        {
            high = (byte)((value >> 8) & 0xFF);
            low = (byte)(value & 0xFF);
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Encodes text into a zero-padded array of the given size (longer text is cut at size)
        /// </summary>
        public static byte[] String2Bytes(string text, Encoding encoding, int size)
        {
            var result = new byte[size];
            var bytes = encoding.GetBytes(text ?? string.Empty);
            Array.Copy(bytes, result, Math.Min(bytes.Length, size));
            return result;
        }

        /// <summary>
        /// Decodes bytes up to the first zero byte
        /// </summary>
        public static string Bytes2String(byte[] bytes, Encoding encoding)
        {
            if (bytes == null)
            {
                return string.Empty;
            }

            int length = Array.IndexOf(bytes, (byte)0);
            return encoding.GetString(bytes, 0, length < 0 ? bytes.Length : length);
        }

        /// <summary>
        /// Converts a dotted IPv4 address to 4 bytes; null when it is not 4 numbers of 0-255
        /// </summary>
        public static byte[] IP2Bytes(string ipAddress)
        {
            var parts = (ipAddress ?? string.Empty).Split('.');
            var result = new byte[4];
            if (parts.Length != 4)
            {
                return null;
            }

            for (int i = 0; i < 4; i++)
            {
                if (!byte.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out result[i]))
                {
                    return null;
                }
            }

            return result;
        }

        /// <summary>
        /// Converts bytes to a dotted IP address
        /// </summary>
        public static string Bytes2IP(byte[] bytes)
        {
            return bytes == null ? string.Empty : string.Join(".", bytes);
        }

        /// <summary>
        /// Converts 12 ASCII hex digits to "XX:XX:XX:XX:XX:XX"
        /// </summary>
        public static string Byte2MACString(byte[] bytes)
        {
            var hex = Encoding.ASCII.GetString(bytes).ToUpperInvariant();
            return string.Join(":", Enumerable.Range(0, hex.Length / 2).Select(i => hex.Substring(i * 2, 2)));
        }

        /// <summary>
        /// Converts the parts of a dotted IP address to an uint, first part most significant
        /// </summary>
        public static uint IpArray2Uint(string[] ipArray)
        {
            uint result = 0;
            foreach (var part in ipArray)
            {
                result = (result << 8) | byte.Parse(part, CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The broadcast (highest) address of a network
        /// </summary>
        public static uint GetMaxIpAddress(uint networkAddress, uint subnetMask)
        {
            return networkAddress | ~subnetMask;
        }

        #endregion

        #region Encodings and text

        /// <summary>
        /// The encoding of a project character code
        /// </summary>
        public static Encoding GetEncoding(CharCode charCode)
        {
            switch (charCode)
            {
                case CharCode.ASCII:
                    return Encoding.GetEncoding(PropertyConstants.ASCII);
                case CharCode.ShiftJIS:
                    return Encoding.GetEncoding(PropertyConstants.JapaneseEncoding);
                case CharCode.GB2312:
                    return Encoding.GetEncoding(PropertyConstants.ChineseEncoding);
                case CharCode.ISO88591:
                    return Encoding.GetEncoding(PropertyConstants.EuropeanEncoding);
                default:
                    return Encoding.GetEncoding(PropertyConstants.UTF8);
            }
        }

        /// <summary>
        /// The encoding of an exported/imported tag list by file extension: ".txt" is Unicode
        /// (UTF-16 with BOM, as a tab-separated Unicode text), any other (".csv") UTF-8 with BOM.
        /// Both keep every character code's names, and a reader detects them by the BOM.
        /// </summary>
        public static Encoding GetEncoding(string extension)
        {
            return string.Equals(extension, CSVConstants.ExtensionTXT, StringComparison.OrdinalIgnoreCase) ? Encoding.Unicode : Encoding.UTF8;
        }

        /// <summary>
        /// The field delimiter by file extension: tab for ".txt", comma otherwise
        /// </summary>
        public static string GetDelimiter(string extension)
        {
            return string.Equals(extension, CSVConstants.ExtensionTXT, StringComparison.OrdinalIgnoreCase) ? "\t" : ",";
        }

        /// <summary>
        /// A CSV field: quoted (inner quotes doubled) when isQuote, else as it is
        /// </summary>
        public static string GetStringWithCharacter(string text, bool isQuote)
        {
            return isQuote ? "\"" + (text ?? string.Empty).Replace("\"", "\"\"") + "\"" : text;
        }

        /// <summary>
        /// Joins the items with the separator
        /// </summary>
        public static string CombineString(List<string> items, string separator)
        {
            return string.Join(separator, items);
        }

        /// <summary>
        /// Converts text to what the character code can hold; isChanged tells whether a character
        /// was replaced or the encoded text is longer than maxBytes
        /// </summary>
        public static string ConvertString2Specified(CharCode charCode, string text, int maxBytes, out bool isChanged)
        {
            var encoding = GetEncoding(charCode);
            var bytes = encoding.GetBytes(text ?? string.Empty);
            var result = encoding.GetString(bytes);
            isChanged = result != (text ?? string.Empty) || bytes.Length > maxBytes;
            return result;
        }

        /// <summary>
        /// Cuts text to the longest start whose encoding fits in maxBytes, without splitting a
        /// character
        /// </summary>
        public static string GetValidText(CharCode charCode, string text, int maxBytes)
        {
            var encoding = GetEncoding(charCode);
            var result = text ?? string.Empty;
            while (encoding.GetByteCount(result) > maxBytes)
            {
                result = result.Substring(0, result.Length - (char.IsLowSurrogate(result[result.Length - 1]) ? 2 : 1));
            }

            return result;
        }

        /// <summary>
        /// The [Description] text of an enum value, or its name
        /// </summary>
        public static string GetDescription(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }

        #endregion

        #region Check values

        /// <summary>
        /// CRC-32C (Castagnoli: reflected polynomial 0x82F63B78, initial value and final XOR
        /// 0xFFFFFFFF; "123456789" gives 0xE3069283)
        /// </summary>
        public static uint CalculateCRCC(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0x82F63B78 : crc >> 1;
                }
            }

            return ~crc;
        }

        /// <summary>
        /// The 32-byte hash a project keeps of its password: SHA-256 of the UTF-8 text
        /// </summary>
        public static byte[] ConvertPassword(string password)
        {
            return GetHashCode(Encoding.UTF8.GetBytes(password ?? string.Empty));
        }

        /// <summary>
        /// The 32-byte integrity hash of a project file: SHA-256 of the data
        /// </summary>
        public static byte[] GetHashCode(byte[] data)
        {
            using (var sha = SHA256.Create())
            {
                return sha.ComputeHash(data);
            }
        }

        #endregion

        #region Versions

        /// <summary>
        /// The read time of a position 1..10 (of the slider or the stored byte)
        /// </summary>
        public static ReadTime GetReadTime(int index)
        {
            return (ReadTime)Enum.GetValues(typeof(ReadTime)).GetValue(index - 1);
        }

        /// <summary>
        /// Whether the firmware's monitor replies carry the tag names (from firmware 1.1.0)
        /// </summary>
        public static bool IsMonitorName(string firmwareVersion)
        {
            return IsFirmwareVersionAbove(firmwareVersion, CommonConstants.FirmwareVersion110);
        }

        /// <summary>
        /// Whether the firmware version is the given version or later; false when it is not a
        /// version (as before the first connect)
        /// </summary>
        public static bool IsFirmwareVersionAbove(string firmwareVersion, string version)
        {
            return Version.TryParse(firmwareVersion, out var firmware) && firmware >= Version.Parse(version);
        }

        #endregion

        #region Windows

        /// <summary>
        /// The form's position "left,top", with size "left,top,width,height"
        /// </summary>
        public static string HoldPositionSize(Form form, bool withSize = false)
        {
            var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            return withSize ? string.Join(",", bounds.Left, bounds.Top, bounds.Width, bounds.Height) : string.Join(",", bounds.Left, bounds.Top);
        }

        /// <summary>
        /// Puts the form where HoldPositionSize saved it; an empty, unreadable or off-screen value
        /// keeps the form's defaults
        /// </summary>
        public static void SetSizePosition(Form form, string saved, bool withSize = false)
        {
            var values = (saved ?? string.Empty).Split(',');
            if (values.Length < 2 || !values.All(value => int.TryParse(value, out _)))
            {
                return;
            }

            var numbers = values.Select(int.Parse).ToArray();
            var size = withSize && numbers.Length >= 4 ? new Size(numbers[2], numbers[3]) : form.Size;
            var bounds = new Rectangle(new Point(numbers[0], numbers[1]), size);
            if (!Screen.AllScreens.Any(screen => screen.WorkingArea.IntersectsWith(bounds)))
            {
                return;
            }

            form.StartPosition = FormStartPosition.Manual;
            form.Location = bounds.Location;
            form.Size = size;
        }

        #endregion

        #region Folders

        /// <summary>
        /// The folder of the error log, the open-project list and the temporary files (kwrc in
        /// the user's temporary folder), ending in a separator; created when missing
        /// </summary>
        public static string GetWorkingFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), CommonConstants.KwrcFolder);
            Directory.CreateDirectory(folder);
            return folder + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// A new unique path in the working folder ending in the given file name
        /// </summary>
        public static string GetTemporaryFileName(string fileName)
        {
            return GetWorkingFolder() + Guid.NewGuid().ToString("N") + "_" + fileName;
        }

        #endregion
    }
}
