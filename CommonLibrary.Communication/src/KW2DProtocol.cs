/*
 * Decodes the ASCII reply frames a reader sends back over a TCP or UDP session into a
 * CommunicationReply, one method per kind of reply. Most parsers read the same header: a
 * four-digit decimal length at offset 3 and a command byte at offset 7. A command byte of 49 ('1')
 * means a normal reply with fields at fixed offsets after it. A command byte of 50 ('2') means an
 * NG reply carrying a two-digit hex NG code. Each parser then compares the two BCC characters in
 * the frame with CalcBCC over the frame and returns OK, NG or BCCError. Any exception while
 * parsing is also returned as BCCError.
 */
using CommonLibrary.Common;
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.Global;
using System;
using System.Text;

namespace CommonLibrary.Communication
{
    /// <summary>
    /// KW2D通信协议类
    /// </summary>
    public class KW2DProtocol : Protocol
    {
        #region const

        /// <summary>
        /// Used twice: as the offset where the four-digit length field starts, and as the amount
        /// subtracted from that length to give the bound passed to CalcBCC.
        /// </summary>
        private const int nonBCC = 3;

        private const int nonRead = 3;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public KW2DProtocol(bool isTCP = true)
        {
            // The session type is fixed once here, and TCP is used when no argument is given.
            if (isTCP)
                sessionObject = new TCPSession();
            else
                sessionObject = new UDPSession();
        }

        #region 获取RFID主机应答数据

        /// <summary>
        /// 实现KW2D协议设置标签列表中的应答
        /// </summary>
        /// <param name="reply">读取缓冲区数据</param>
        /// <param name="info">KW2D协议应答数据结构体</param>
        /// <returns>处理结果</returns>
        protected override ResultCode SetRFIDInformation(byte[] reply, ref CommunicationReply info)
        {
            var ret = ResultCode.OK;

            // A non-numeric length or hex field, a buffer shorter than an offset read below, or a
            // BCC array too small for the copy all throw, and the catch reports them as BCCError
            // rather than as a parse failure.
            try
            {
                var bcc = string.Empty;
                // Bytes 3 to 6 hold the frame length, so after index += 4 the index is 7 and every
                // field below is addressed from the command byte at offset 7.
                var index = nonBCC;

                // 读取的报文长度		
                var size = int.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index, 4)));
                index += 4;

                //Command
                info.Command = GetDataWithSpecifiedIndex(reply, index, 1)[0];
                //【49】 “01”が正常
                if (info.Command == '1')
                {
                    //FW　Ver
                    info.FirmwareVersion = BytesToVersion(GetDataWithSpecifiedIndex(reply, index + 1, 6));
                    //RFR Name
                    info.RFIDName = Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 7, 20));
                    //Protecton
                    info.ProtectionDownload = GetDataWithSpecifiedIndex(reply, index + 27, 1)[0] == '1';
                    //Protecton
                    info.ProtectionUpload = GetDataWithSpecifiedIndex(reply, index + 28, 1)[0] == '1';
                    //ResultCode
                    info.ErrorCode = GetErrorCode(short.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 29, 2)), System.Globalization.NumberStyles.HexNumber));
                    //TagListHeaderCRC
                    info.TagListHeaderCRC = uint.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 31, 8)), System.Globalization.NumberStyles.HexNumber);
                    //TagListDataCRC
                    info.TagListDataCRC = uint.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 39, 8)), System.Globalization.NumberStyles.HexNumber);
                    //MacAddress
                    info.MACAddress = GlobalFunction.Byte2MACString(GetDataWithSpecifiedIndex(reply, index + 47, 12));
                    // The reader's blank MAC pattern is stored as an empty string so callers see
                    // no address instead of a placeholder.
                    if (info.MACAddress == CommunicationConstants.BlankMACAddress)
                    {
                        info.MACAddress = string.Empty;
                    }
                    //BCC
                    Array.Copy(reply, index + 63, info.BCC, 0, 2);

                    // The BCC is copied from index + 63, which is offset 70. The four bytes after
                    // the twelve MAC characters (offsets 66 to 69) are not read.
                    bcc = Encoding.ASCII.GetString(info.BCC);
                }
                //【50】 異常(NGコード返信)
                else if (info.Command == '2')
                {
                    //NG Code
                    info.NGCode = GetNGCode(short.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 1, 2)), System.Globalization.NumberStyles.HexNumber));
                    //BCC
                    Array.Copy(reply, index + 3, info.BCC, 0, 2);

                    bcc = Encoding.ASCII.GetString(info.BCC);
                    // An NG reply with a good checksum returns NG. A bad checksum replaces that
                    // with BCCError.
                    ret = ResultCode.NG;
                }

                //BCCエラー判定
                if (!string.Equals(bcc, string.Format("{0:X2}", CalcBCC(reply, 0, size - nonBCC))))
                {
                    // The match is done on text: the two received characters must equal the
                    // checksum formatted as uppercase hex with at least two digits, so a reply
                    // sending lowercase hex fails here.
                    ret = ResultCode.BCCError;
                }
            }
            catch (Exception)
            {
                // Parse or range errors cannot be told apart from a true checksum mismatch by the
                // caller.
                ret = ResultCode.BCCError;
            }

            return ret;
        }

        /// <summary>
        /// 从读取缓冲区检查是否是FW标准的OFF锁应答数据
        /// </summary>
        /// <param name="reply">读取缓冲区数据</param>
        /// <param name="info">FW标准应答数据结构体</param>
        /// <returns>处理结果</returns>
        protected override ResultCode SetUnlockProtection(byte[] reply, ref CommunicationReply info)
        {
            var ret = ResultCode.OK;

            try
            {
                var bcc = string.Empty;
                // A normal unlock reply has no payload, so its BCC sits right after the command
                // byte, at offset 8.
                var index = nonBCC;

                // 読み込んだ電文の長さ		
                var size = int.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index, 4)));
                index += 4;

                //Command
                info.Command = GetDataWithSpecifiedIndex(reply, index, 1)[0];
                //【49】 “O1”が正常
                if (info.Command == 49)
                {
                    //BCC
                    Array.Copy(reply, index + 1, info.BCC, 0, 2);

                    bcc = Encoding.ASCII.GetString(info.BCC);
                }
                //【50】 異常(NGコード返信)
                else if (info.Command == 50)
                {
                    //NG Code
                    info.NGCode = GetNGCode(short.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 1, 2)), System.Globalization.NumberStyles.HexNumber));
                    //BCC
                    Array.Copy(reply, index + 3, info.BCC, 0, 2);

                    bcc = Encoding.ASCII.GetString(info.BCC);
                    // NG is set before the checksum test, so a later mismatch still replaces it
                    // with BCCError.
                    ret = ResultCode.NG;
                }

                //BCCエラー判定
                if (!string.Equals(bcc, string.Format("{0:X2}", CalcBCC(reply, 0, size - nonBCC))))
                {
                    ret = ResultCode.BCCError;
                }
            }
            catch (Exception)
            {
                // Every exception in the block above becomes BCCError.
                ret = ResultCode.BCCError;
            }

            return ret;
        }


        /// <summary>
        /// 从读取缓冲区检查是否是报文常规标准FW结构
        /// </summary>
        /// <param name="reply">读取缓冲区数据</param>
        /// <param name="info">FW标准应答数据结构体</param>
        /// <returns>处理结果</returns>
        protected override ResultCode SetUploadReply1(byte[] reply, ref CommunicationReply info)
        {
            // Unlike the other parsers, this one replaces the caller's reply object, so fields
            // left by earlier replies are dropped and CommandType is marked as an upload. The new
            // object's BCC array must hold two bytes, or the copy below throws and BCCError is
            // returned.
            info = new CommunicationReply();
            info.CommandType = CommandType.UploadCommand;
            var ret = ResultCode.OK;
            try
            {
                var bcc = string.Empty;
                var index = nonBCC;

                // 読み込んだ電文の長さ		
                var size = int.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index, 4)));
                index += 4;

                //Command
                info.Command = GetDataWithSpecifiedIndex(reply, index, 1)[0];
                //【49】 “O1”が正常
                if (info.Command == 49)
                {
                    //Response Packet Size
                    info.PacketSize = int.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 1, 8)));
                    //BCC
                    Array.Copy(reply, index + 9, info.BCC, 0, 2);

                    // PacketSize was read as eight decimal digits at offsets 8 to 15, and the BCC
                    // came from offset 16.
                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.OK;
                }
                //【50】 異常(NGコード返信)
                else if (info.Command == 50)
                {
                    //NG Code
                    info.NGCode = GetNGCode(short.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 1, 2)), System.Globalization.NumberStyles.HexNumber));
                    //BCC
                    Array.Copy(reply, index + 3, info.BCC, 0, 2);

                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.NG;
                }
                //BCCエラー判定
                if (!string.Equals(bcc, string.Format("{0:X2}", CalcBCC(reply, 0, size - nonBCC))))
                {
                    ret = ResultCode.BCCError;
                }
            }
            catch (Exception)
            {
                // Also covers a PacketSize field that is not eight decimal digits.
                ret = ResultCode.BCCError;
            }

            return ret;
        }

        /// <summary>
        /// 从读取缓冲区检查是否是报文常规标准FW结构
        /// </summary>
        /// <param name="reply">读取缓冲区数据</param>
        /// <param name="info">FW标准应答数据结构体</param>
        /// <returns>处理结果</returns>
        protected override ResultCode SetUploadReply2(byte[] reply, int realSize, ref CommunicationReply info)
        {
            var ret = ResultCode.OK;

            try
            {
                var bcc = string.Empty;
                // The frame length decides both the payload size and where the BCC is, so a wrong
                // length field moves the BCC read.
                var index = nonBCC;

                // 読み込んだ電文の長さ		
                var size = int.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index, 4)));
                index += 4;

                //Command
                info.Command = GetDataWithSpecifiedIndex(reply, index, 1)[0];
                //【49】 “O1”が正常
                if (info.Command == 49)
                {
                    //Continuation
                    info.Continuation = GetDataWithSpecifiedIndex(reply, index + 1, 1)[0] == '1';
                    //Data Packet
                    info.DataPacket = GetDataWithSpecifiedIndex(reply, index + 2, size - 12);

                    //BCC
                    Array.Copy(reply, index + size - 10, info.BCC, 0, 2);

                    // The data packet starts at offset 9 and is size - 12 bytes long. The BCC is
                    // at offset size - 3, the same value passed to CalcBCC. For example, with size
                    // 100 the packet is 88 bytes at offsets 9 to 96, and the BCC is at 97 and 98.
                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.OK;
                }
                //【50】 異常(NGコード返信)
                else if (info.Command == 50)
                {
                    //NG Code
                    info.NGCode = GetNGCode(short.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 1, 2)), System.Globalization.NumberStyles.HexNumber));
                    //BCC
                    Array.Copy(reply, index + 3, info.BCC, 0, 2);

                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.NG;
                }

                //BCCエラー判定
                if (!string.Equals(bcc, string.Format("{0:X2}", CalcBCC(reply, 0, size - nonBCC))))
                {
                    // A mismatch here discards the OK result even though DataPacket and
                    // Continuation have already been filled in.
                    ret = ResultCode.BCCError;
                }
            }
            catch (Exception)
            {
                ret = ResultCode.BCCError;
            }

            return ret;
        }

        #endregion

        #region 创建下载报文

        /// <summary>
        /// 实现下载命令报文
        /// </summary>
        /// <param name="reply">读取缓冲区数据</param>
        /// <param name="info">KW2D协议应答数据结构体</param>
        /// <returns>处理结果</returns>
        protected override ResultCode SetDownloadReply1(byte[] reply, ref CommunicationReply info)
        {
            // Both download reply stages share one frame layout, so each delegates to
            // SetDownloadReply.
            return SetDownloadReply(reply, ref info);
        }

        internal override ResultCode SetDownloadReply2(byte[] reply, ref CommunicationReply info)
        {
            // Same parser as the first stage; the two overrides differ only in their visibility.
            return SetDownloadReply(reply, ref info);
        }

        /// <summary>
        /// A normal download reply carries no payload: the BCC follows the command byte at offset
        /// 8. An NG reply has its code at 8 and 9 and its BCC at 10.
        /// </summary>
        private ResultCode SetDownloadReply(byte[] reply, ref CommunicationReply info)
        {
            var ret = ResultCode.OK;
            try
            {
                var bcc = string.Empty;
                var index = nonBCC;

                // 読み込んだ電文の長さ		
                var size = int.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index, 4)));
                index += 4;

                //Command
                info.Command = GetDataWithSpecifiedIndex(reply, index, 1)[0];
                //【49】 “O1”が正常
                if (info.Command == 49)
                {
                    //BCC
                    Array.Copy(reply, index + 1, info.BCC, 0, 2);

                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.OK;
                }
                //【50】 異常(NGコード返信)
                else if (info.Command == 50)
                {
                    //NG Code
                    info.NGCode = GetNGCode(short.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 1, 2)), System.Globalization.NumberStyles.HexNumber));
                    //BCC
                    Array.Copy(reply, index + 3, info.BCC, 0, 2);

                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.NG;
                }

                //BCCエラー判定
                if (!string.Equals(bcc, string.Format("{0:X2}", CalcBCC(reply, 0, size - nonBCC))))
                {
                    // Any command byte other than 49 or 50 records nothing except the command
                    // itself.
                    ret = ResultCode.BCCError;
                }
            }
            catch (Exception)
            {
                ret = ResultCode.BCCError;
            }

            return ret;
        }

        #endregion

        #region 创建初始化报文

        /// <summary>
        /// 从读取缓冲区检查是否是初始化报文FW结构
        /// </summary>
        /// <param name="reply">读取缓冲区数据</param>
        /// <param name="info">FW标准应答数据结构体</param>
        /// <returns>处理结果</returns>
        protected override ResultCode SetResetReply1(byte[] reply, ref CommunicationReply info)
        {
            var ret = ResultCode.OK;

            try
            {
                var bcc = string.Empty;
                var index = nonBCC;

                // 読み込んだ電文の長さ		
                var size = int.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index, 4)));
                index += 4;

                //Command
                info.Command = GetDataWithSpecifiedIndex(reply, index, 1)[0];
                //【49】 “O1”が正常
                if (info.Command == 49)
                {
                    //BCC
                    Array.Copy(reply, index + 1 + 5, info.BCC, 0, 2);

                    // The BCC is taken from index + 1 + 5, offset 13, so the five bytes after the
                    // command are skipped and not parsed.
                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.OK;
                }
                //【50】 異常(NGコード返信)
                else if (info.Command == 50)
                {
                    //NG Code
                    info.NGCode = GetNGCode(short.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 1, 2)), System.Globalization.NumberStyles.HexNumber));
                    //BCC
                    Array.Copy(reply, index + 3, info.BCC, 0, 2);

                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.NG;
                }

                //BCCエラー判定
                if (!string.Equals(bcc, string.Format("{0:X2}", CalcBCC(reply, 0, size - nonBCC))))
                {
                    // The checksum bound still comes from the length field, not from the fixed BCC
                    // offset used above.
                    ret = ResultCode.BCCError;
                }
            }
            catch (Exception)
            {
                ret = ResultCode.BCCError;
            }
            return ret;
        }

        /// <summary>
        /// The second reset stage expects no payload, unlike the first: its BCC sits at offset 8,
        /// right after the command.
        /// </summary>
        protected override ResultCode SetResetReply2(byte[] reply, ref CommunicationReply info)
        {
            var ret = ResultCode.OK;

            try
            {
                var bcc = string.Empty;
                var index = nonBCC;

                // 読み込んだ電文の長さ		
                var size = int.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index, 4)));
                index += 4;
                //Command
                info.Command = GetDataWithSpecifiedIndex(reply, index, 1)[0];
                //【49】 “O1”が正常
                if (info.Command == 49)
                {
                    //BCC
                    Array.Copy(reply, index + 1, info.BCC, 0, 2);

                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.OK;
                }
                //【50】 異常(NGコード返信)
                else if (info.Command == 50)
                {
                    //NG Code
                    info.NGCode = GetNGCode(short.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 1, 2)), System.Globalization.NumberStyles.HexNumber));
                    //BCC
                    Array.Copy(reply, index + 3, info.BCC, 0, 2);

                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.NG;
                }
                //BCCエラー判定
                if (!string.Equals(bcc, string.Format("{0:X2}", CalcBCC(reply, 0, size - nonBCC))))
                {
                    // Returned both for a bad checksum and, through the catch, for unparsable
                    // input.
                    ret = ResultCode.BCCError;
                }
            }
            catch (Exception)
            {
                ret = ResultCode.BCCError;
            }

            return ret;
        }

        #endregion

        #region 获取监控应答数据

        /// <summary>
        /// 实现KW2D协议获取RFID监控应答数据
        /// </summary>
        /// <param name="reply">读取缓冲区数据</param>
        /// <param name="info">KW2D协议应答数据结构体</param>
        /// <returns>处理结果</returns>
        protected override ResultCode SetMonitorReply(byte[] reply, ref CommunicationReply info)
        {
            var ret = ResultCode.OK;

            try
            {
                var bcc = string.Empty;
                // Fixed layout after the command: counter at 8 and 9, UID size at 10 and 11, a
                // 20-byte UID area from 12, card type at 32 and authority at 33 and 34.
                var index = nonBCC;

                // 読み込んだ電文の長さ		
                var size = int.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index, 4)));
                index += 4;

                //Command
                info.Command = GetDataWithSpecifiedIndex(reply, index, 1)[0];
                //【49】 “O1”が正常
                if (info.Command == 49)
                {
                    //Tag Counter Information
                    info.CardInfomation.Counter = Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 1, 2));
                    //Tag UID Information
                    info.CardInfomation.ValidUidSize = Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 3, 2));
                    // The size is two hex digits counting UID bytes, and each byte is sent as two
                    // characters. For example, "0A" gives len 10 and reads 20 characters from
                    // offset 12.
                    var len = int.Parse(info.CardInfomation.ValidUidSize, System.Globalization.NumberStyles.AllowHexSpecifier);
                    // Only len * 2 characters are read. Card type is still read at the fixed
                    // offset 32, whatever the UID length is.
                    info.CardInfomation.UID = Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 5, len * 2));
                    //Card Type
                    info.CardInfomation.CardType = GetDataWithSpecifiedIndex(reply, index + 25, 1)[0];
                    //Authority
                    info.CardInfomation.Authority = short.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 26, 2)), System.Globalization.NumberStyles.HexNumber);

                    // Only when IsMonitorName accepts FWVersion does the reply carry character
                    // code, two names and a dummy area. That block moves every later offset, so a
                    // wrong version check makes the BCC read from the wrong bytes and the reply is
                    // reported as BCCError.
                    if (GlobalFunction.IsMonitorName(FWVersion))
                    {
                        //Character Code
                        var characterCode = GetDataWithSpecifiedIndex(reply, index + 28, 1);
                        // The raw code byte is kept as received. The parsed value below only picks
                        // the decoder for the names.
                        info.CardInfomation.CharacterCode = characterCode[0];

                        // The character code is read as one ASCII hex digit, and that value
                        // selects the encoding that decodes both names. A byte that is not a hex
                        // digit throws and ends up as BCCError.
                        var encoding = GlobalFunction.GetEncoding((CharCode)short.Parse(Encoding.ASCII.GetString(characterCode), System.Globalization.NumberStyles.HexNumber));
                        //Name1
                        info.CardInfomation.BinaryName1 = GetDataWithSpecifiedIndex(reply, index + 29, 18);
                        //Name2
                        info.CardInfomation.BinaryName2 = GetDataWithSpecifiedIndex(reply, index + 49, 18);

                        // Both names are decoded with the same encoding. Name1 comes from offsets
                        // 36 to 53 and Name2 from 56 to 73, so the two bytes after each name are
                        // not read.
                        info.CardInfomation.Name1 = GlobalFunction.Bytes2String(info.CardInfomation.BinaryName1, encoding);
                        info.CardInfomation.Name2 = GlobalFunction.Bytes2String(info.CardInfomation.BinaryName2, encoding);

                        //Dummy Area
                        info.CardInfomation.Dummy = GetDataWithSpecifiedIndex(reply, index + 69, 121);

                        // The dummy area ends at offset 76 + 121 = 197. Adding 162 moves the BCC
                        // read below from offset 35 (7 + 28) to 197 (169 + 28).
                        index += 162;
                    }

                    //BCC
                    Array.Copy(reply, index + 28, info.BCC, 0, 2);

                    // Without the name block, the BCC is read at offset 35, right after the
                    // authority field.
                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.OK;
                }
                //【50】 異常(NGコード返信)
                else if (info.Command == 50)
                {
                    //NG Code
                    info.NGCode = GetNGCode(short.Parse(Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 1, 2)), System.Globalization.NumberStyles.HexNumber));
                    //BCC
                    Array.Copy(reply, index + 3, info.BCC, 0, 2);

                    bcc = Encoding.ASCII.GetString(info.BCC);
                    ret = ResultCode.NG;
                }

                //BCCエラー判定
                if (!string.Equals(bcc, string.Format("{0:X2}", CalcBCC(reply, 0, size - nonBCC))))
                {
                    ret = ResultCode.BCCError;
                }
            }
            catch (Exception)
            {
                // A UID size larger than the buffer allows ends here too, not in a separate error.
                ret = ResultCode.BCCError;
            }

            return ret;
        }

        #endregion

        #region 查找在线RFID报文创建

        /// <summary>
        /// 实现KW2D协议获取RFID检查响应数据
        /// </summary>
        /// <param name="reply">读取缓冲区数据</param>
        /// <param name="info">KW2D协议应答数据结构体</param>
        /// <returns>处理结果</returns>
        protected override ResultCode SetSearchReply(byte[] reply, ref CommunicationReply info)
        {
            var ret = ResultCode.OK;

            try
            {
                // The search reply is read from fixed offsets: the length field is not parsed, and
                // the command byte is only stored, never tested for 49 or 50.
                var index = 7;
                var eindex = 0;

                //Command
                info.Command = GetDataWithSpecifiedIndex(reply, index, 1)[0];
                //IP地址
                info.UDPInformation.IpAddress = Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 1, 8));
                //子网掩码
                info.UDPInformation.SubnetMask = Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 9, 8));
                //Mac地址
                info.UDPInformation.MacAddress = Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 17, 12));
                //端口号
                info.UDPInformation.PortNo = Encoding.ASCII.GetString(GetDataWithSpecifiedIndex(reply, index + 29, 4));
                //设备类型
                info.UDPInformation.ReaderType = GetDataWithSpecifiedIndex(reply, index + 33, 1)[0];
                //RFID Name
                info.UDPInformation.RFIDName = GlobalFunction.Bytes2String(GetDataWithSpecifiedIndex(reply, index + 34, 20), Encoding.ASCII);
                //BCC
                Array.Copy(reply, index + 59, info.BCC, 0, 2);

                // Fields run IP (8 to 15), subnet (16 to 23), MAC (24 to 35), port (36 to 39),
                // reader type (40) and name (41 to 60). The BCC is read at offset 66, so offsets
                // 61 to 65 are not read.
                var bcc = Encoding.ASCII.GetString(info.BCC);
                // Here the BCC offset, 66, is passed to CalcBCC instead of a value taken from the
                // length field.
                eindex = index + 59;

                // A search reply can only be OK or BCCError; no NG path exists for it.
                ret = ResultCode.OK;

                //BCCエラー判定
                if (!string.Equals(bcc, string.Format("{0:X2}", CalcBCC(reply, 0, eindex))))
                {
                    ret = ResultCode.BCCError;
                }
            }
            catch (Exception)
            {
                ret = ResultCode.BCCError;
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// 获取文件路径
        /// </summary>
        /// <param name="fileType">文件类型</param>
        protected override string GetFilePath(FileType fileType)
        {
            var filePath = string.Empty;

            // Only RFR and TAG are mapped to a configured path.
            switch (fileType)
            {
                case FileType.RFR:
                    filePath = GlobalVariable.OrginRfrFile;
                    break;
                case FileType.TAG:
                    filePath = GlobalVariable.OrginTagFile;
                    break;
                // Any other file type (the firmware image) has no path here and gives an empty
                // string.
            }
            return filePath;
        }
    }
}
