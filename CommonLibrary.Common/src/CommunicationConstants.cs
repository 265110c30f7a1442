using System;
using System.Collections.Generic;

namespace CommonLibrary.Common
{
    /// <summary>
    /// 通信の定数
    /// </summary>
    public static class CommunicationConstants
    {
        #region const variable

        /// <summary>
        /// 通信再試行回数
        /// </summary>
        public const int CommunicationRetryTimes = 3;

        /// <summary>
        /// TCPポート番号_502
        /// </summary>
        public const string Port502 = "502";

        /// <summary>
        /// TCPポート番号_503
        /// </summary>
        public const string Port503 = "503";

        /// <summary>
        /// TCPポート番号_504
        /// </summary>
        public const string Port504 = "504";

        /// <summary>
        /// TCPポート番号_2101
        /// </summary>
        public const string Port2101 = "2101";

        /// <summary>
        /// TCPポート番号_2102
        /// </summary>
        public const string Port2102 = "2102";

        /// <summary>
        /// UDPポート番号
        /// </summary>
        public static readonly List<int> UDPPort = new List<int>()
        {
            52946, 52947, 52948, 52949, 52950
        };
        /// <summary>
        /// TCPポート番号
        /// </summary>
        public static readonly List<String> TCPPort = new List<String>()
        {
            Port2101, Port2102
        };

        /// <summary>
        /// TCPポート番号_EtherNet/IP
        /// </summary>
        public const string PortEtherNetIp = "2222/44818";

        /// <summary>
        /// TCPポート番号_CCLink
        /// </summary>
        public const string PortCCLink = "61450/61451";

        /// <summary>
        /// TCPポート番号_指定なし
        /// </summary>
        public const string PortHyphen = "-";

        /// <summary>
        /// IPアドレス区切り文字
        /// </summary>
        public const string IPAddressSeparator=".";

        /// <summary>
        /// サブネットマスク（初期値）
        /// </summary>
        public const string SubnetMask = "255.255.255.0";

        /// <summary>
        /// デフォルトゲートウェイ（初期値）
        /// </summary>
        public const string DefaultGateway = "0.0.0.0";

        /// <summary>
        /// IPアドレス最大値
        /// </summary>
        public const int MaxIpAddress = 255;

        /// <summary>
        /// IPアドレス最小値
        /// </summary>
        public const Int32 MinIpAddress = 1;

        /// <summary>
        /// NGコードメッセージ
        /// </summary>
        public const string NGCodeMessage = "(Code: {0})";

        /// <summary>
        /// システムソフトウェアサイズ(byte)
        /// </summary>
        public const Int32 SystemSoftwareSize = 786688;
        #endregion

        #region RFID unit property

        /// <summary>
        /// Blank Mac address.
        /// </summary>
        public const string BlankMACAddress = "00:00:00:00:00:00";

        /// <summary>
        /// Mac seperator
        /// </summary>
        public const string MACSeparator = ":";

        #endregion
    }
}
