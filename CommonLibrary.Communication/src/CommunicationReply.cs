using CommonLibrary.Common.Enums;

namespace CommonLibrary.Communication
{
    /// <summary>
    /// 通信返信クラス.
    /// </summary>
    public class CommunicationReply
    {
        /// <summary>
        /// 応答CMD.
        /// </summary>
        public byte Command { get; set; }
        /// <summary>
        /// RFIDバージョン.
        /// </summary>
        public string FirmwareVersion { get; set; }
        /// <summary>
        /// RFID装置名.
        /// </summary>
        public string RFIDName { get; set; }
        /// <summary>
        /// プロテクト状態ダウンロード.
        /// </summary>
        public bool ProtectionDownload { get; set; }
        /// <summary>
        /// プロテクト状態アップロード.
        /// </summary>
        public bool ProtectionUpload { get; set; }
        /// <summary>
        /// タグリストブロックヘッダCRC値.
        /// </summary>
        public uint TagListHeaderCRC { get; set; }
        /// <summary>
        /// タグリストブロックデータCRC値.
        /// </summary>
        public uint TagListDataCRC { get; set; }
        /// <summary>
        /// エラーコード.
        /// </summary>
        public ErrorCode ErrorCode { get; set; }
        /// <summary>
        /// 応答BCC.
        /// </summary>
        public byte[] BCC { get; set; }
        /// <summary>
        /// NGCode.
        /// </summary>
        public NGCode NGCode { get; set; }
        /// <summary>
        /// パケットサイズ.
        /// </summary>
        public long PacketSize { get; set; }
        /// <summary>
        /// 継続.
        /// </summary>
        public bool Continuation { get; set; }
        /// <summary>
        /// パケットデータ.
        /// </summary>
        public byte[] DataPacket { get; set; }
        /// <summary>
        /// カード情報.
        /// </summary>
        public CardInfo CardInfomation { get; set; }
        /// <summary>
        /// UDP情報
        /// </summary>
        public UDPInfo UDPInformation { get; set; }
        /// <summary>
        /// 機能ID.
        /// </summary>
        public CommandType CommandType { get; set; }

        /// <summary>
        /// Kept apart from UDPInformation.MacAddress; nothing here keeps the two in step.
        /// </summary>
        public string MACAddress { get; set; }

        /// <summary>
        /// Pre-sizes BCC and creates both nested info objects, so a freshly built reply can be
        /// filled field by field without null checks.
        /// </summary>
        public CommunicationReply()
        {
            // BCC starts as a two-byte array; assigning a new array replaces that length.
            BCC = new byte[2];
            CardInfomation = new CardInfo();
            UDPInformation = new UDPInfo();
        }
    }

    /// <summary>
    /// カード情報.
    /// </summary>
    public class CardInfo
    {
        /// <summary>
        /// A面名称カウンタ.
        /// </summary>
        public string Counter { get; set; }
        /// <summary>
        /// カード種別.
        /// </summary>
        public byte CardType { get; set; }
        /// <summary>
        /// 有効UIDサイズ.
        /// </summary>
        public string ValidUidSize { get; set; }
        /// <summary>
        /// UID.
        /// </summary>
        public string UID { get; set; }
        /// <summary>
        /// 保護.
        /// </summary>
        public short Authority { get; set; }
        /// <summary>
        /// 文字コード.
        /// </summary>
        public byte CharacterCode { get; set; }
        /// <summary>
        /// 名称A面.
        /// </summary>
        public string Name1 { get; set; }
        /// <summary>
        /// 名称B面.
        /// </summary>
        public string Name2 { get; set; }
        /// <summary>
        /// 名称A面(Binary)
        /// </summary>
        public byte[] BinaryName1 { get; set; }
        /// <summary>
        /// 名称B面(Binary)
        /// </summary>
        public byte[] BinaryName2 { get; set; }
        /// <summary>
        /// ダミー.
        /// </summary>
        public byte[] Dummy { get; set; }

    }

    /// <summary>
    /// Every field except ReaderType is stored as a string, so parsing or formatting happens before
    /// values land here.
    /// </summary>
    public class UDPInfo
    {
        public string IpAddress { get; set; }
        public string SubnetMask { get; set; }
        public string MacAddress { get; set; }
        /// <summary>
        /// Text here, unlike the int Session.Port.
        /// </summary>
        public string PortNo { get; set; }
        public byte ReaderType { get; set; }
        public string RFIDName { get; set; }
    }



}
