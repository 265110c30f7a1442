using CommonLibrary.Common.Enums;
using System;
using System.Diagnostics;
using System.Net.Sockets;

namespace CommonLibrary.Communication
{
    /// <summary>
    /// TCP接続セッションクラス.
    /// </summary>
    public class TCPSession : Session
    {
        /// <summary>
        /// TCPクライアント.
        /// </summary>
        private TcpClient tcpClient = new TcpClient();



        /// <summary>
        /// 接続.
        /// </summary>
        /// <returns></returns>
        internal override ResultCode Open()
        {
            try
            {
                // Releases any earlier client first; this also costs the 100 ms pause in Close
                // when one existed.
                Close();

                tcpClient = new TcpClient();

                Stopwatch sw = new Stopwatch();
                sw.Start();
                // Each pass starts a fresh BeginConnect and waits only for what is left of
                // Timeout. For example, with Timeout 3000 and 1200 ms already used, the next wait
                // is 1800 ms.
                do
                {
                    if (DoCancel)
                    {
                        // Cancellation is reported as SystemError, the same code as a connect
                        // timeout.
                        return ResultCode.SystemError;
                    }
                    // ストップウォッチで経過時間を確認してタイムアウト後にCloseして抜ける
                    int restTimeForOpen = (int)(Timeout - sw.ElapsedMilliseconds);
                    // WaitOne with 0 returns at once, while a negative value other than -1 would
                    // throw.
                    if (restTimeForOpen < 0) restTimeForOpen = 0;

                    var result = tcpClient.BeginConnect(IpAddress, Port, null, null);
                    // Checking IsCompleted first skips the wait when the connect finished
                    // synchronously.
                    bool isTimeOut = !result.IsCompleted && !result.AsyncWaitHandle.WaitOne(restTimeForOpen, false);
                    if (isTimeOut)
                    {
                        Close();
                        return ResultCode.SystemError;
                    }
                } while (!tcpClient.Connected);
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
                if (tcpClient != null)
                {
                    if (tcpClient.Connected)
                    {
                        tcpClient.GetStream().Close();
                    }

                    tcpClient.Close();
                    // After this, IsOpen returns false and a second Close does nothing; Read or
                    // Write then fail into the SystemError branch.
                    tcpClient = null;
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch
            {
                return ResultCode.SystemError;
            }

            return ResultCode.OK;
        }

        /// <summary>
        /// データを受信.
        /// </summary>
        /// <param name="readBuf">受信バッファ</param>
        /// <param name="reqSize">要求サイズ</param>
        /// <param name="readSize">受信サイズ</param>
        /// <param name="timeout">タイムアウト時間</param>
        /// <returns>受信結果</returns>
        private ResultCode Read(ref byte[] readBuf, int reqSize, ref int readSize, int timeout)
        {
            try
            {
                //ネットワークストリームの取得
                System.Net.Sockets.NetworkStream stream = tcpClient.GetStream();
                //受信タイムアウトを設定しておく
                stream.ReadTimeout = timeout;

                //サーバーから送られたデータを受信する
                readSize = stream.Read(readBuf, 0, reqSize);
                // No byte read means the reader closed the connection.
                if (readSize == 0)
                {
                    return ResultCode.SystemError;
                }
            }
            catch (System.IO.IOException)
            {
                // A read timeout leaves the client connected and maps to Continue, which Receive
                // treats as "try again" until its own deadline; a reset connection is an error.
                return tcpClient.Connected ? ResultCode.Continue : ResultCode.SystemError;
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
            // A null timeout falls back to the session Timeout.
            return Write(sendBuf, sendSize, timeout ?? Timeout);
        }

        /// <summary>
        /// データを送信.
        /// </summary>
        /// <param name="writeBuf">送信バッファ</param>
        /// <param name="writeSize">送信サイズ</param>
        /// <param name="timeout">タイムアウト時間</param>
        /// <returns>送信結果</returns>
        private ResultCode Write(byte[] writeBuf, int writeSize, int timeout)
        {
            try
            {
                //ネットワークストリームを取得
                NetworkStream stream = tcpClient.GetStream();
                //タイムアウトを設定しておく
                stream.WriteTimeout = timeout;
                //全てのバイトを書き込む
                stream.Write(writeBuf, 0, writeSize);
            }
            catch (System.IO.IOException)
            {
                return ResultCode.Continue;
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
            try
            {
                int totalSize = 0;
                byte[] readBuf = new byte[256];
                Stopwatch timer = new Stopwatch();
                int shortTimeout = timeout ?? Timeout;

                timer.Start();
                // The deadline is checked only between reads, and each Read may itself block for
                // up to shortTimeout. A call with 3000 can therefore run close to twice that long.
                do
                {
                    // ストップウォッチで経過時間を確認してタイムアウト後に抜ける
                    if (timer.ElapsedMilliseconds > shortTimeout)
                    {
                        return ResultCode.Continue;
                    }

                    int readsize = 0;
                    // Asks for at most 256 bytes or what remains. For example, receiveSize 600
                    // reads 256, 256, then 88.
                    ResultCode result = Read(ref readBuf, readBuf.Length < receiveSize - totalSize ? readBuf.Length : receiveSize - totalSize, ref readsize, shortTimeout);
                    if (result == ResultCode.Continue)
                    {
                        // 受信中
                        continue;
                    }
                    else if (result != ResultCode.OK)
                    {
                        return result;
                    }

                    // receiveBuf must already hold at least receiveSize bytes; each chunk lands at
                    // offset totalSize.
                    Array.Copy(readBuf, 0, receiveBuf, totalSize, readsize);
                    totalSize += readsize;

                } while (receiveSize > totalSize);
            }
            catch
            {
                return ResultCode.SystemError;
            }
            return ResultCode.OK;
        }

        /// <summary>
        /// オープンチェック.
        /// </summary>
        /// <returns></returns>
        internal override bool IsOpen()
        {
            if (tcpClient == null)
            {
                return false;
            }
            return tcpClient.Connected;
        }
    }
}
