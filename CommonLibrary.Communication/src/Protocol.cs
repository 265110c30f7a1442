using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.SystemSoftware;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CommonLibrary.Communication
{
    using MultiLanguage = CommonLibrary.MultiLanguage.MultiLanguage;

    /// <summary>
    /// Request side of the reader protocol. Every request is one frame, laid out like the replies:
    /// the STX byte (0x02) and a two-letter request code, the total frame length as four ASCII
    /// decimal digits, the body, the BCC (the XOR of every byte before it) as two upper-case hex
    /// characters, and a CR byte (0x0D) at the end. The reader answers with the same code, the
    /// length, '1' (OK) or '2' (NG, followed by the NG code as two hex characters), the reply
    /// body, the BCC and CR. The subclass reads the reply bodies through the Set...Reply hooks.
    /// Request codes and bodies:
    /// RI: no body (read the reader information). UP: 'D' or 'U' and the password as 20 ASCII
    /// bytes padded with zeros (unlock download or upload). D1: the file type as one digit and the
    /// file size as 8 decimal digits (ask to download). D2: the file type digit, the packet number
    /// as 4 decimal digits from 0000, '1' when more packets follow or '0' for the last, then up to
    /// 1024 data bytes. U1: the file type digit (ask to upload; the reply gives the size). U2: the
    /// file type digit and the packet number (the reply gives '1' or '0' for more packets, then the
    /// data). RU and RN: no body (read the last tag the reader saw, without or with its names).
    /// R1: no body (ask for a factory reset, also used to ask again while waiting). R2: '1' to
    /// carry out the reset or '0' to drop it. SR: no body, sent by UDP to port 2110 (search).
    /// File type digits are the FileType values: 0 settings (RFR), 1 tag list (TAG), 3 firmware
    /// image (Other).
    /// </summary>
    public class Protocol
    {
        /// <summary>
        /// Data bytes carried by one download packet.
        /// </summary>
        private const int PacketSize = 1024;

        /// <summary>
        /// Size of the file the last UploadRequest1 announced.
        /// </summary>
        private long uploadSize = 0;

        /// <summary>
        /// Parses one reply into the reply object.
        /// </summary>
        private delegate ResultCode ReplyParser(byte[] reply, ref CommunicationReply info);

        /// <summary>
        /// Connection to the reader (TCP for requests, UDP for the search).
        /// </summary>
        protected Session sessionObject = new TCPSession();

        /// <summary>
        /// Firmware version of the connected reader; it decides the monitor reply layout.
        /// </summary>
        public string FWVersion { get; set; } = string.Empty;

        /// <summary>
        /// Cancel flag, shared with the session so that a connect in progress stops too.
        /// </summary>
        public bool DoCancel
        {
            get { return this.sessionObject.DoCancel; }
            set { this.sessionObject.DoCancel = value; }
        }

        /// <summary>
        /// Shows a message in the caller's dialog; when null, a plain MessageBox is used.
        /// </summary>
        public Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult> ShowCommunicationMessage { get; set; }

        /// <summary>
        /// Shows a message with an OK button.
        /// </summary>
        public void ShowMessage(string message, MessageBoxIcon icon)
        {
            if (this.ShowCommunicationMessage != null)
            {
                this.ShowCommunicationMessage(message, MessageBoxButtons.OK, icon);
            }
            else
            {
                MessageBox.Show(message, MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, icon);
            }
        }

        /// <summary>
        /// Sets the session's address and port (for UDP: the local address and port).
        /// </summary>
        public void SetParameter(List<object> parameters)
        {
            this.sessionObject.SetParameter(parameters);
        }

        #region Connection

        /// <summary>
        /// Opens the session, runs func and closes. Returns 1 when func succeeded, else 0.
        /// </summary>
        public int ConnectionWrapper(Func<bool> func)
        {
            return this.ConnectionWrapper(() => func() ? 1 : 0);
        }

        /// <summary>
        /// Opens the session, runs func and closes. Returns func's value, or 0 when the reader
        /// could not be reached.
        /// </summary>
        public int ConnectionWrapper(Func<int> func)
        {
            int result = 0;
            if (this.OpenSession())
            {
                try
                {
                    result = func();
                }
                finally
                {
                    this.sessionObject.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Opens the session, runs func with parameter and closes.
        /// </summary>
        public bool ConnectionWrapper(Func<object, bool> func, object parameter)
        {
            return this.ConnectionWrapper(() => func(parameter)) > 0;
        }

        /// <summary>
        /// Opens the UDP session, runs the search and closes. Null, with no message, when the
        /// socket could not be opened.
        /// </summary>
        public List<ReaderInfoDC> ConnectionWrapperUDP(Func<List<ReaderInfoDC>> func)
        {
            List<ReaderInfoDC> result = null;
            if (this.sessionObject.Open() == ResultCode.OK)
            {
                try
                {
                    result = func();
                }
                finally
                {
                    this.sessionObject.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Opens the session. A failure not caused by a cancel is shown as a timeout.
        /// </summary>
        private bool OpenSession()
        {
            if (this.sessionObject.Open() == ResultCode.OK)
            {
                return true;
            }
            if (!this.DoCancel)
            {
                GlobalVariable.IsReplied = false;
                this.ShowMessage(MultiLanguage.Instance.GetText("MESSAGE_41"), MessageBoxIcon.Error);
            }
            return false;
        }

        #endregion

        #region Requests

        /// <summary>
        /// Reads name, firmware version, protection, error code, tag list CRCs and MAC address.
        /// </summary>
        public ResultCode ReadRFIDInformation(out CommunicationReply reply)
        {
            reply = new CommunicationReply() { CommandType = CommandType.ReadRFIDInfoCommand };
            return this.Request("RI", new byte[0], ref reply, this.SetRFIDInformation);
        }

        /// <summary>
        /// Unlocks download ("D") or upload ("U"). A wrong password gives Reject.
        /// </summary>
        public ResultCode UnlockProtection(string password, string type, out CommunicationReply reply)
        {
            reply = new CommunicationReply() { CommandType = CommandType.UnlockProtectionCommand };
            byte[] body = this.MakeBody(type, GlobalFunction.String2Bytes(password, Encoding.ASCII, 20));
            ResultCode result = this.Request("UP", body, ref reply, this.SetUnlockProtection);
            return result == ResultCode.NG && reply.NGCode == NGCode.PasswordNotMatch ? ResultCode.Reject : result;
        }

        /// <summary>
        /// Asks the reader to take a file of the given type and size.
        /// </summary>
        public ResultCode DownloadRequest1(FileType fileType, out CommunicationReply reply)
        {
            reply = new CommunicationReply() { CommandType = CommandType.DownloadCommand };
            byte[] body = this.MakeBody(((int)fileType).ToString() + this.GetPayload(fileType).Length.ToString("D8"), new byte[0]);
            return this.Request("D1", body, ref reply, this.SetDownloadReply1);
        }

        /// <summary>
        /// Sends the file in packets; progress gets (ok, file size, bytes sent, args) after each.
        /// The reader's answer to the last packet tells whether it stored the file.
        /// </summary>
        public ResultCode DownloadRequest2(FileType fileType, out CommunicationReply reply, Action<bool, int, int, object[]> progress, object[] args)
        {
            reply = new CommunicationReply();
            byte[] data = this.GetPayload(fileType);
            ResultCode result;
            int sent = 0;
            int packetNo = 0;
            do
            {
                if (this.DoCancel)
                {
                    return ResultCode.Cancel;
                }
                int length = Math.Min(PacketSize, data.Length - sent);
                bool isLast = sent + length >= data.Length;
                reply = new CommunicationReply();
                reply.CommandType = !isLast ? CommandType.DownloadReq2 : fileType == FileType.Other ? CommandType.DownloadRes2Binary : CommandType.DownloadRes2DatSetting;
                byte[] chunk = new byte[length];
                Array.Copy(data, sent, chunk, 0, length);
                byte[] body = this.MakeBody(((int)fileType).ToString() + packetNo.ToString("D4") + (isLast ? "0" : "1"), chunk);
                result = this.Request("D2", body, ref reply, this.SetDownloadReply2);
                sent += length;
                packetNo++;
                if (progress != null)
                {
                    progress(result == ResultCode.OK, data.Length, sent, args);
                }
            } while (result == ResultCode.OK && sent < data.Length);
            return result;
        }

        /// <summary>
        /// Asks the reader for a file; the reply gives its size.
        /// </summary>
        public ResultCode UploadRequest1(FileType fileType, out CommunicationReply reply)
        {
            reply = new CommunicationReply();
            ResultCode result = this.Request("U1", this.MakeBody(((int)fileType).ToString(), new byte[0]), ref reply, this.SetUploadReply1);
            this.uploadSize = reply.PacketSize;
            return result;
        }

        /// <summary>
        /// Reads the file packet by packet and writes it to the file type's path. progress gets
        /// (ok, start, end, file size, bytes read) after each packet.
        /// </summary>
        public ResultCode UploadRequest2(FileType fileType, out CommunicationReply reply, Action<bool, int, int, int, int> progress, int start, int end)
        {
            reply = new CommunicationReply();
            ResultCode result;
            int packetNo = 0;
            using (MemoryStream data = new MemoryStream())
            {
                do
                {
                    if (this.DoCancel)
                    {
                        return ResultCode.Cancel;
                    }
                    reply = new CommunicationReply() { CommandType = CommandType.UploadReq };
                    byte[] body = this.MakeBody(((int)fileType).ToString() + packetNo.ToString("D4"), new byte[0]);
                    result = this.Request("U2", body, ref reply, (byte[] r, ref CommunicationReply i) => this.SetUploadReply2(r, r.Length, ref i));
                    if (result == ResultCode.OK)
                    {
                        data.Write(reply.DataPacket, 0, reply.DataPacket.Length);
                    }
                    packetNo++;
                    if (progress != null)
                    {
                        progress(result == ResultCode.OK, start, end, (int)this.uploadSize, (int)data.Length);
                    }
                } while (result == ResultCode.OK && reply.Continuation);
                if (result == ResultCode.OK)
                {
                    File.WriteAllBytes(this.GetFilePath(fileType), data.ToArray());
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the last tag the reader saw (UID, card type, authority).
        /// </summary>
        public ResultCode ReadUIDList(out CommunicationReply reply)
        {
            reply = new CommunicationReply() { CommandType = CommandType.ReadUIDListCommand };
            return this.Request("RU", new byte[0], ref reply, this.SetMonitorReply);
        }

        /// <summary>
        /// Reads the last tag the reader saw with its names from the reader's tag list.
        /// </summary>
        public ResultCode ReadUIDNameList(out CommunicationReply reply)
        {
            reply = new CommunicationReply() { CommandType = CommandType.ReadUIDListCommand };
            return this.Request("RN", new byte[0], ref reply, this.SetMonitorReply);
        }

        /// <summary>
        /// Asks for a factory reset. No answer in time gives Cancel: the caller then keeps asking
        /// with ResetFactory1Receive.
        /// </summary>
        public ResultCode ResetFactory1Send(out CommunicationReply reply)
        {
            ResultCode result = this.ResetFactory1Receive(out reply);
            return result == ResultCode.Timeout ? ResultCode.Cancel : result;
        }

        /// <summary>
        /// Asks again whether the reader has taken the factory reset request.
        /// </summary>
        public ResultCode ResetFactory1Receive(out CommunicationReply reply)
        {
            reply = new CommunicationReply() { CommandType = CommandType.FactoryResetCommand };
            return this.Request("R1", new byte[0], ref reply, this.SetResetReply1);
        }

        /// <summary>
        /// Carries out (true) or drops (false) the factory reset the reader has taken.
        /// </summary>
        public ResultCode ResetFactory2(bool isExecute, out CommunicationReply reply)
        {
            reply = new CommunicationReply() { CommandType = CommandType.FactoryResetCommand };
            return this.Request("R2", this.MakeBody(isExecute ? "1" : "0", new byte[0]), ref reply, this.SetResetReply2);
        }

        /// <summary>
        /// Sends the search datagram and collects the answers until no more come (Cancel, with the
        /// list). Outside the address check a socket failure is shown.
        /// </summary>
        public ResultCode SearchRFIDReader(bool isExecuteForAddIP, out List<ReaderInfoDC> list)
        {
            list = new List<ReaderInfoDC>();
            byte[] request = this.MakeRequest("SR", new byte[0]);
            ResultCode result = this.sessionObject.Send(request, request.Length);
            while (result == ResultCode.OK)
            {
                byte[] data = new byte[69];
                result = this.sessionObject.Receive(ref data, data.Length);
                CommunicationReply reply = new CommunicationReply() { CommandType = CommandType.SearchRFIDCommand };
                if (result == ResultCode.OK && this.SetSearchReply(data, ref reply) == ResultCode.OK)
                {
                    string ipAddress = this.HexToIP(reply.UDPInformation.IpAddress);
                    if (!list.Exists(info => info.IpAddress == ipAddress))
                    {
                        list.Add(new ReaderInfoDC(reply.UDPInformation.RFIDName, ipAddress, reply.UDPInformation.PortNo, this.HexToIP(reply.UDPInformation.SubnetMask)));
                    }
                }
            }
            if (result == ResultCode.Timeout)
            {
                return ResultCode.Cancel;
            }
            if (!isExecuteForAddIP)
            {
                this.ShowMessage(MultiLanguage.Instance.GetText("MESSAGE_44"), MessageBoxIcon.Error);
            }
            return result;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// BCC of count bytes from start: their XOR.
        /// </summary>
        public byte CalcBCC(byte[] data, int start, int count)
        {
            byte bcc = 0;
            for (int i = start; i < start + count; i++)
            {
                bcc ^= data[i];
            }
            return bcc;
        }

        /// <summary>
        /// Copies length bytes from index.
        /// </summary>
        public byte[] GetDataWithSpecifiedIndex(byte[] data, int index, int length)
        {
            byte[] result = new byte[length];
            Array.Copy(data, index, result, 0, length);
            return result;
        }

        /// <summary>
        /// Six ASCII hex characters (three version bytes) to "x.y.z", each part in lower-case hex
        /// without padding, as FirmwareManager writes the image's version.
        /// </summary>
        public string BytesToVersion(byte[] data)
        {
            string text = Encoding.ASCII.GetString(data);
            return string.Format("{0}.{1}.{2}", Convert.ToString(Convert.ToByte(text.Substring(0, 2), 16), 16), Convert.ToString(Convert.ToByte(text.Substring(2, 2), 16), 16), Convert.ToString(Convert.ToByte(text.Substring(4, 2), 16), 16));
        }

        /// <summary>
        /// Reader error code from its number.
        /// </summary>
        public ErrorCode GetErrorCode(short code)
        {
            return (ErrorCode)code;
        }

        /// <summary>
        /// NG code from its number.
        /// </summary>
        public NGCode GetNGCode(short code)
        {
            return (NGCode)code;
        }

        /// <summary>
        /// Builds a request frame: STX, code, length, body, BCC, CR.
        /// </summary>
        private byte[] MakeRequest(string code, byte[] body)
        {
            int size = 3 + 4 + body.Length + 3;
            byte[] frame = new byte[size];
            frame[0] = (byte)CtrlChar.STX;
            Encoding.ASCII.GetBytes(code + size.ToString("D4"), 0, 6, frame, 1);
            Array.Copy(body, 0, frame, 7, body.Length);
            Encoding.ASCII.GetBytes(string.Format("{0:X2}", this.CalcBCC(frame, 0, size - 3)), 0, 2, frame, size - 3);
            frame[size - 1] = (byte)CtrlChar.CR;
            return frame;
        }

        /// <summary>
        /// ASCII text followed by data.
        /// </summary>
        private byte[] MakeBody(string text, byte[] data)
        {
            byte[] head = Encoding.ASCII.GetBytes(text);
            byte[] body = new byte[head.Length + data.Length];
            head.CopyTo(body, 0);
            data.CopyTo(body, head.Length);
            return body;
        }

        /// <summary>
        /// Sends one request, reads the whole reply (its length comes in bytes 3 to 6) and parses
        /// it. No reply gives Timeout; a reply that cannot be read gives BCCError.
        /// </summary>
        private ResultCode Request(string code, byte[] body, ref CommunicationReply info, ReplyParser parser)
        {
            byte[] request = this.MakeRequest(code, body);
            if (this.sessionObject.Send(request, request.Length) != ResultCode.OK)
            {
                return ResultCode.Timeout;
            }
            byte[] head = new byte[7];
            if (this.sessionObject.Receive(ref head, head.Length) != ResultCode.OK)
            {
                return ResultCode.Timeout;
            }
            int size;
            if (!int.TryParse(Encoding.ASCII.GetString(head, 3, 4), out size) || size < 11)
            {
                return ResultCode.BCCError;
            }
            byte[] reply = new byte[size];
            head.CopyTo(reply, 0);
            byte[] rest = new byte[size - head.Length];
            if (this.sessionObject.Receive(ref rest, rest.Length) != ResultCode.OK)
            {
                return ResultCode.Timeout;
            }
            rest.CopyTo(reply, head.Length);
            return parser(reply, ref info);
        }

        /// <summary>
        /// The bytes a download sends: the firmware image for Other, else the file at the type's
        /// path.
        /// </summary>
        private byte[] GetPayload(FileType fileType)
        {
            if (fileType != FileType.Other)
            {
                return File.ReadAllBytes(this.GetFilePath(fileType));
            }
            using (Stream stream = FirmwareManager.Instance.LoadResourceFile())
            using (MemoryStream data = new MemoryStream())
            {
                stream.CopyTo(data);
                return data.ToArray();
            }
        }

        /// <summary>
        /// Eight hex characters to a dotted address ("7F000001" gives "127.0.0.1").
        /// </summary>
        private string HexToIP(string hex)
        {
            byte[] address = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                address[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return GlobalFunction.Bytes2IP(address);
        }

        #endregion

        #region Reply hooks (the subclass knows the reply bodies)

        /// <summary>
        /// Reads the RI reply.
        /// </summary>
        protected virtual ResultCode SetRFIDInformation(byte[] reply, ref CommunicationReply info) { return ResultCode.BCCError; }

        /// <summary>
        /// Reads the UP reply.
        /// </summary>
        protected virtual ResultCode SetUnlockProtection(byte[] reply, ref CommunicationReply info) { return ResultCode.BCCError; }

        /// <summary>
        /// Reads the U1 reply.
        /// </summary>
        protected virtual ResultCode SetUploadReply1(byte[] reply, ref CommunicationReply info) { return ResultCode.BCCError; }

        /// <summary>
        /// Reads a U2 reply of realSize bytes.
        /// </summary>
        protected virtual ResultCode SetUploadReply2(byte[] reply, int realSize, ref CommunicationReply info) { return ResultCode.BCCError; }

        /// <summary>
        /// Reads the D1 reply.
        /// </summary>
        protected virtual ResultCode SetDownloadReply1(byte[] reply, ref CommunicationReply info) { return ResultCode.BCCError; }

        /// <summary>
        /// Reads a D2 reply.
        /// </summary>
        internal virtual ResultCode SetDownloadReply2(byte[] reply, ref CommunicationReply info) { return ResultCode.BCCError; }

        /// <summary>
        /// Reads the R1 reply.
        /// </summary>
        protected virtual ResultCode SetResetReply1(byte[] reply, ref CommunicationReply info) { return ResultCode.BCCError; }

        /// <summary>
        /// Reads the R2 reply.
        /// </summary>
        protected virtual ResultCode SetResetReply2(byte[] reply, ref CommunicationReply info) { return ResultCode.BCCError; }

        /// <summary>
        /// Reads an RU or RN reply.
        /// </summary>
        protected virtual ResultCode SetMonitorReply(byte[] reply, ref CommunicationReply info) { return ResultCode.BCCError; }

        /// <summary>
        /// Reads a search answer.
        /// </summary>
        protected virtual ResultCode SetSearchReply(byte[] reply, ref CommunicationReply info) { return ResultCode.BCCError; }

        /// <summary>
        /// Path of the settings or tag list file.
        /// </summary>
        protected virtual string GetFilePath(FileType fileType) { return string.Empty; }

        #endregion
    }
}
