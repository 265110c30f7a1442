using CommonLibrary.Common.Enums;
using System.Collections.Generic;

namespace CommonLibrary.Communication
{
    /// <summary>
    /// 通信セッションクラス.
    /// </summary>
    public class Session
    {
        /// <summary>
        /// Among the shown sessions, only TCPSession.Open reads this, and only between connect
        /// attempts; setting it does not cut short a wait already in progress.
        /// </summary>
        public bool DoCancel { get; set; } = false;

        /// <summary>
        /// IPアドレス.
        /// </summary>
        public string IpAddress { get; set; } = string.Empty;

        /// <summary>
        /// In UDPSession this is the local bind port; broadcasts always go to a fixed port.
        /// </summary>
        public int Port { get; set; } = 2101;
        /// <summary>
        /// タイムアウト時間.
        /// </summary>
        public int Timeout { get; set; } = 3000;

        /// <summary>
        /// 接続.
        /// </summary>
        /// <returns></returns>
        internal virtual ResultCode Open() { return ResultCode.OK; }

        /// <summary>
        /// 接続解除.
        /// </summary>
        /// <returns></returns>
        internal virtual ResultCode Close() { return ResultCode.OK; }

        /// <summary>
        /// オープンチェック.
        /// </summary>
        /// <returns></returns>
        internal virtual bool IsOpen() { return false; }

        /// <summary>
        /// 送信処理.
        /// </summary>
        /// <param name="sendBuf"></param>
        /// <param name="sendSize"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        internal virtual ResultCode Send(byte[] sendBuf, int sendSize, int? timeout = null) { return ResultCode.OK; }

        /// <summary>
        /// 受信処理.
        /// </summary>
        /// <param name="receiveBuf"></param>
        /// <param name="receiveSize"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        internal virtual ResultCode Receive(ref byte[] receiveBuf, int receiveSize, int? timeout = null) { return ResultCode.OK; }

        /// <summary>
        /// 接続設定.
        /// </summary>
        internal virtual void SetParameter(List<object> parameters)
        {
            // The list must hold a string at index 0 and an int at index 1. A wrong type throws
            // InvalidCastException, and fewer than two items throws ArgumentOutOfRangeException.
            IpAddress = (string)parameters[0];
            Port = (int)parameters[1];
            // Replaces the 3000 ms default with the global setting every time parameters are
            // applied.
            Timeout = (int)Common.GlobalVariable.TimeOut;
        }
    }
}
