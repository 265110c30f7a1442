using CommonLibrary.Common;
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.Configuration;
using System.Net;
using System.Net.Sockets;

namespace CommonLibrary.Communication
{
    /// <summary>
    /// Sends broadcasts and reads single datagram replies.
    /// </summary>
    public class UDPSession : Session
    {
        /// <summary>
        /// ソケット
        /// </summary>
        private Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

        /// <summary>
        /// Broadcasts always target this port, whatever Port is set to.
        /// </summary>
        private const int RFIDPortNo = 2110;
        /// <summary>
        /// 接続.
        /// </summary>
        /// <returns></returns>
        internal override ResultCode Open()
        {
            try
            {
                // A new socket is made on every Open, once the one before it is closed. The
                // Broadcast option is needed for SendTo to the broadcast address, which fails
                // without it.
                Close();
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                // IpAddress must parse as an IPv4 address usable for binding; a parse or bind
                // failure returns SystemError.
                socket.Bind(new IPEndPoint(IPAddress.Parse(IpAddress), Port));
            }
            catch
            {
                return ResultCode.SystemError;
            }
            return ResultCode.OK;
        }

        /// <summary>
        /// 接続解除.
        /// </summary>
        /// <returns></returns>
        internal override ResultCode Close()
        {
            try
            {
                socket.Close();
                socket.Dispose();
            }
            catch
            {
                return ResultCode.SystemError;
            }
            return ResultCode.OK;
        }

        /// <summary>
        /// 送信処理.
        /// </summary>
        /// <param name="sendBuf"></param>
        /// <param name="sendSize"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        internal override ResultCode Send(byte[] sendBuf, int sendSize, int? timeout = null)
        {
            try
            {
                // The destination is kwrc.ini's [Option] SearchAddress, the broadcast address by default.
                IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Parse(ConfigurationData.Default.GetValue(INIFile.SectionOption, INIFile.OptionSearchAddress, IPAddress.Broadcast.ToString())), RFIDPortNo);
                // The whole sendBuf is sent; sendSize and timeout are not used.
                socket.SendTo(sendBuf, ipEndPoint);
                // Set after sending, so the following Receive waits up to the session Timeout, not
                // the timeout argument.
                socket.ReceiveTimeout = Timeout;

            }
            catch
            {
                return ResultCode.SystemError;
            }
            return ResultCode.OK;
        }

        /// <summary>
        /// 受信処理.
        /// </summary>
        /// <param name="receiveBuf"></param>
        /// <param name="receiveSize"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        internal override ResultCode Receive(ref byte[] receiveBuf, int receiveSize, int? timeout = null)
        {
            ResultCode result = ResultCode.OK;
            try
            {
                EndPoint endPoint = new IPEndPoint(IPAddress.Any, Port);
                // The caller's array is replaced by a fresh 69-byte buffer whatever receiveSize
                // is; a larger datagram makes ReceiveFrom throw, which ends in SystemError.
                receiveBuf = new byte[69];
                // 受信できた場合
                result = socket.ReceiveFrom(receiveBuf, ref endPoint) > 0 ? ResultCode.OK : ResultCode.Continue;

            }
            catch (SocketException ex)
            {
                // Kept apart from other errors so a caller can tell "no more replies" from a
                // socket failure.
                if (ex.SocketErrorCode == SocketError.TimedOut)
                {
                    // タイムアウト
                    result = ResultCode.Timeout;
                }
                else
                {
                    result = ResultCode.SystemError;
                }
            }
            catch
            {
                return ResultCode.SystemError;
            }
            return result;
        }

        /// <summary>
        /// オープンチェック.
        /// </summary>
        /// <returns></returns>
        internal override bool IsOpen()
        {
            if (socket == null)
            {
                return false;
            }
            return socket.Connected;
        }
    }
}
