using System.ComponentModel;

namespace CommonLibrary.Common
{
    /// <summary>
    /// Enums
    /// </summary>
    namespace Enums
    {

        #region For structure

        /// <summary>
        ///Control Code
        /// </summary>
        public enum CtrlChar
        {
            /// <summary>
            /// Start of Text(0x02)
            /// </summary>
            STX = 0x02,
            /// <summary>
            /// Enquete(0x05)
            /// </summary>
            ENQ = 0x05,
            /// <summary>
            /// Acknowledge(0x06)
            /// </summary>
            ACK = 0x06,
            /// <summary>
            /// Carriage Return(0x0D)
            /// </summary>
            CR = 0x0D
        };

        #endregion

        #region For Protocol

        /// <summary>
        /// エラーコード
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// 処理成功時
            /// </summary>
            NoError = 0,
            /// <summary>
            /// システムエラー発生時
            /// </summary>
            SystemError = 1,
            /// <summary>
            /// プログラム設定エリア容量オーバー発生時
            /// </summary>
            NoProgramSetting = 2,
            /// <summary>
            /// プログラムタグリストエリア容量オーバー発生時
            /// </summary>
            NoProgramTagList = 4,
            /// <summary>
            /// Modbus通信タイムアウト
            /// </summary>
            ModbusCommuncationTimeOut = 8
        }

        /// <summary>
        /// リセット指令
        /// </summary>
        public enum RYRWwValueType
        {
            /// <summary>
            /// 保持
            /// </summary>
            Keep = 0,
            /// <summary>
            /// リセット
            /// </summary>
            Reset = 1
        }

        #endregion

        #region For ICTag Information Form

        /// <summary>
        /// IC Tag Type.
        /// </summary>
        public enum ICTagType
        {
            /// <summary>
            /// When set to TypeA
            /// </summary>
            TypeA = 0,

            /// <summary>
            /// When set to TypeF
            /// </summary>
            TypeF = 1,

            /// <summary>
            /// When set to TypeV
            /// </summary>
            TypeV = 2,
        }

        #endregion

        /// <summary>
        /// Application using language
        /// </summary>
        public enum Language
        {
            /// <summary>
            /// English
            /// </summary>
            English,

            /// <summary>
            /// Japanese
            /// </summary>
            Japanese,

            /// <summary>
            /// Chinese
            /// </summary>
            Chinese
        }

        #region RFD

        /// <summary>
        /// NGCodeの定義
        /// </summary>
        public enum NGCode : byte
        {
            /// <summary>
            /// Invalid request
            /// </summary>
            InvalidRequest = 0x01,
            /// <summary>
            /// RFIDユニット内データ保護がONです
            /// </summary>
            RFIDUnitProtected = 0x02,
            /// <summary>
            /// パスワードが一致しません
            /// </summary>
            PasswordNotMatch = 0x03,
            /// <summary>
            /// ファクトリーリセットが機能しません
            /// </summary>
            FactoryResetNotAccepted = 0x04,
            /// <summary>
            /// パスワード初期化が許可されていません
            /// </summary>
            PasswordResetNotAccepted = 0x05,
            /// <summary>
            /// データ照合が一致しません
            /// </summary>
            DataMisMatch = 0x06,
            /// <summary>
            /// プロジェクトサイズエラー発生
            /// </summary>
            ProjectSizeError = 0x07,
            /// <summary>
            /// タイプ不一致検査許可中の対象タイプ不一致
            /// </summary>
            TypeMismatch = 0x08,
            /// <summary>
            /// It has no project data.
            /// </summary>
            NoProgram = 0x09,
            /// <summary>
            /// Writing the received data failed.
            /// </summary>
            WriteError = 0x0A,
            /// <summary>
            /// Not enough memory for the data.
            /// </summary>
            MemoryInsufficient = 0x0B,
            /// <summary>
            /// More data was written than announced.
            /// </summary>
            WriteSizeOver = 0x0C,
            /// <summary>
            /// The announced size is bigger than the memory.
            /// </summary>
            SizeBiggerThanMemory = 0x0D,
        }

        /// <summary>
        /// マスタータグの機能設定用Define
        /// </summary>
        public enum MasterTagItem : byte
        {
            /// <summary>
            /// なし
            /// </summary>
            None = 0,
            /// <summary>
            /// 登録
            /// </summary>
            Register = 1,
            /// <summary>
            /// 削除
            /// </summary>
            Delete = 2
        }

        /// <summary>
        /// Read Time.
        /// </summary>
        public enum ReadTime
        {
            /// <summary>
            /// Read Time 300.
            /// </summary>
            ReadTime300 = 300,
            /// <summary>
            /// Read Time 600.
            /// </summary>
            ReadTime600 = 600,
            /// <summary>
            /// Read Time 900.
            /// </summary>
            ReadTime900 = 900,
            /// <summary>
            /// Read Time 1200.
            /// </summary>
            ReadTime1200 = 1200,
            /// <summary>
            /// Read Time 1500.
            /// </summary>
            ReadTime1500 = 1500,
            /// <summary>
            /// Read Time 1800.
            /// </summary>
            ReadTime1800 = 1800,
            /// <summary>
            /// Read Time 2100.
            /// </summary>
            ReadTime2100 = 2100,
            /// <summary>
            /// Read Time 2400.
            /// </summary>
            ReadTime2400 = 2400,
            /// <summary>
            /// Read Time 2700.
            /// </summary>
            ReadTime2700 = 2700,
            /// <summary>
            /// Read Time 3000.
            /// </summary>
            ReadTime3000 = 3000,
        }

        /// <summary>
        /// カード種類の定義
        /// </summary>
        public enum CardType : byte
        {
            /// <summary>
            /// TypeA時にセット
            /// </summary>
            TypeA = 0x30,
            /// <summary>
            /// TypeF時にセット
            /// </summary>
            TypeF = 0x32,
            /// <summary>
            /// TypeV時にセット
            /// </summary>
            TypeV = 0x33
        }

        #endregion

        #region MODBUS

        #region Slave Unit to RFID Unit

        /// <summary>
        /// Lock Mode Selection
        /// </summary>
        public enum LockModeType : byte
        {
            /// <summary>
            /// When set to Holding type
            /// </summary>
            Holding = 0,

            /// <summary>
            /// When set to Time Type
            /// </summary>
            Time = 1,

            /// <summary>
            /// When set to Disabled type
            /// </summary>
            Disabled = 2,
        }

        #endregion

        #endregion

        /// <summary>
        /// RFID Unit info dgv columns.
        /// </summary>
        public enum RFIDUnitColumn
        {
            /// <summary>
            /// Name.
            /// </summary>
            Name = 0,

            /// <summary>
            /// IP Address.
            /// </summary>
            IpAddress = 1,

            /// <summary>
            /// Port No.
            /// </summary>
            PortNo = 2
        }

        /// <summary>
        /// Tag list dgv columns.
        /// </summary>
        public enum TagListColumn
        {
            /// <summary>
            /// Enable or disable.
            /// </summary>
            Enable = 0,

            /// <summary>
            /// UID.
            /// </summary>
            UID = 1,

            /// <summary>
            /// Field 1.
            /// </summary>
            Field1 = 2,

            /// <summary>
            /// Field 2.
            /// </summary>
            Field2 = 3,

            /// <summary>
            /// Authority.
            /// </summary>
            Authority = 4,

            /// <summary>
            /// Authority button.
            /// </summary>
            AuthorityButton = 5,

            /// <summary>
            /// Factory Reset.
            /// </summary>
            Reset = 6,

            /// <summary>
            /// Master tag.
            /// </summary>
            MasterTag = 7,

            /// <summary>
            /// Protect
            /// </summary>
            IsProtected = 8
        }

        /// <summary>
        /// Monitor dgv columns.
        /// </summary>
        public enum MonitorDGVColoumn
        {
            /// <summary>
            /// No (Index).
            /// </summary>
            No = 0,

            /// <summary>
            /// IC Type.
            /// </summary>
            ICTagType = 1,

            /// <summary>
            /// UID.
            /// </summary>
            UID = 2,

            /// <summary>
            /// Field 1.
            /// </summary>
            Field1 = 3,

            /// <summary>
            /// Field 2.
            /// </summary>
            Field2 = 4,

            /// <summary>
            /// Authority.
            /// </summary>
            Authority = 5
        }

        /// <summary>
        /// Row index.
        /// </summary>
        public enum RowIndex
        {
            /// <summary>
            /// Row 1.
            /// </summary>
            RowNo1 = 0,

            /// <summary>
            /// Row 2.
            /// </summary>
            RowNo2 = 1,

            /// <summary>
            /// Row 3.
            /// </summary>
            RowNo3 = 2,

            /// <summary>
            /// Row 4.
            /// </summary>
            RowNo4 = 3,

            /// <summary>
            /// Row 5.
            /// </summary>
            RowNo5 = 4
        }

        #region Feliace

        /// <summary>
        /// S_PAD uses formula to calulate address which S_PADn = n + 0x00.
        /// </summary>
        public enum FeliCaName : byte
        {
            /// <summary>
            /// S_PAD0[00h]
            /// </summary>
            [Description("S_PAD0 (00h)")]
            S_PAD0 = 0x00,

            /// <summary>
            /// S_PAD1(01h)
            /// </summary>
            [Description("S_PAD1 (01h)")]
            S_PAD1 = 0x01,

            /// <summary>
            /// S_PAD2(02h)
            /// </summary>
            [Description("S_PAD2 (02h)")]
            S_PAD2 = 0x02,

            /// <summary>
            /// S_PAD3(03h)
            /// </summary>
            [Description("S_PAD3 (03h)")]
            S_PAD3 = 0x03,

            /// <summary>
            /// S_PAD4(04h)
            /// </summary>
            [Description("S_PAD4 (04h)")]
            S_PAD4 = 0x04,

            /// <summary>
            /// S_PAD5(05h)
            /// </summary>
            [Description("S_PAD5 (05h)")]
            S_PAD5 = 0x05,

            /// <summary>
            /// S_PAD6(06h)
            /// </summary>
            [Description("S_PAD6 (06h)")]
            S_PAD6 = 0x06,

            /// <summary>
            /// S_PAD7(07h)
            /// </summary>
            [Description("S_PAD7 (07h)")]
            S_PAD7 = 0x07,

            /// <summary>
            /// S_PAD8(08h)
            /// </summary>
            [Description("S_PAD8 (08h)")]
            S_PAD8 = 0x08,

            /// <summary>
            /// S_PAD9(09h)
            /// </summary>
            [Description("S_PAD9 (09h)")]
            S_PAD9 = 0x09,

            /// <summary>
            /// S_PAD10(0Ah)
            /// </summary>
            [Description("S_PAD10 (0Ah)")]
            S_PAD10 = 0x0A,

            /// <summary>
            /// S_PAD11(0Bh)
            /// </summary>
            [Description("S_PAD11 (0Bh)")]
            S_PAD11 = 0x0B,

            /// <summary>
            /// S_PAD12(0Ch)
            /// </summary>
            [Description("S_PAD12 (0Ch)")]
            S_PAD12 = 0x0C,

            /// <summary>
            /// S_PAD13(0Dh)
            /// </summary>
            [Description("S_PAD13 (0Dh)")]
            S_PAD13 = 0x0D,

            /// <summary>
            /// REG[0Eh]
            /// </summary>
            [Description("REG (0Eh)")]
            REG = 0x0E,

            /// <summary>
            /// ID[82h]
            /// </summary>
            [Description("ID (82h)")]
            ID = 0x82,

            /// <summary>
            /// D_ID[83h]
            /// </summary>
            [Description("D_ID (83h)")]
            D_ID = 0x83,
        }

        #endregion

        #region Reader communication

        /// <summary>
        /// READER TYPE
        /// </summary>
        public enum ReaderType : byte
        {
            /// <summary>
            /// When set to KW2D
            /// </summary>
            KW2D = 0x41,
            /// <summary>
            /// When set to Rader3D 1A2A
            /// </summary>
            Rader3D_1A2A = 0x51,
        }

        /// <summary>
        /// Response Code
        /// </summary>
        public enum ResultCode
        {
            /// <summary>
            /// OK (Result Code: OK)
            /// </summary>
            OK = 0,

            /// <summary>
            /// NG (Result Code: NG)
            /// </summary>
            NG = 1,

            /// <summary>
            /// Busy (Result Code: Busy)
            /// </summary>
            Busy = 2,

            /// <summary>
            /// BCC Erorr (Result Code: BCC Erorr)
            /// </summary>
            BCCError = 3,

            /// <summary>
            /// System Error (Result Code: System Erorr)
            /// </summary>
            SystemError = 4,

            /// <summary>
            /// Sending response junk code
            /// </summary>
            Continue = 5,

            /// <summary>
            /// No reply came in time
            /// </summary>
            Timeout = 6,

            /// <summary>
            /// The reader refused the password
            /// </summary>
            Reject = 7,

            /// <summary>
            /// Cancelled, or a search that ended with its list
            /// </summary>
            Cancel = 8,
        }

        /// <summary>
        /// Command (HOST to RFUnit)
        /// </summary>
        public enum CommandType
        {
            /// <summary>
            /// Download Command
            /// </summary>
            DownloadCommand,

            /// <summary>
            /// Upload Command
            /// </summary>
            UploadCommand,

            /// <summary>
            /// Unlock Protection Command
            /// </summary>
            UnlockProtectionCommand,

            /// <summary>
            /// Read RFID Info
            /// </summary>
            ReadRFIDInfoCommand,

            /// <summary>
            /// Read UID Infomation
            /// </summary>
            ReadUIDListCommand,

            /// <summary>
            /// Factory Reset Command
            /// </summary>
            FactoryResetCommand,

            /// <summary>
            /// Search Device Command.
            /// </summary>
            SearchRFIDCommand,

            /// <summary>
            /// Download packets (before the last).
            /// </summary>
            DownloadReq2,

            /// <summary>
            /// Last firmware image packet, answered once the reader stored it.
            /// </summary>
            DownloadRes2Binary,

            /// <summary>
            /// Last settings or tag list packet, answered once the reader stored it.
            /// </summary>
            DownloadRes2DatSetting,

            /// <summary>
            /// Upload packet request.
            /// </summary>
            UploadReq,

            /// <summary>
            /// Upload packet reply.
            /// </summary>
            UploadRes,
        }

        /// <summary>
        /// Using Communication Type
        /// </summary>
        public enum CommunicationType
        {
            /// <summary>
            /// Invalid
            /// </summary>
            Invalid = -2,

            /// <summary>
            /// Not Use (Show as Undefine)
            /// </summary>
            NotUse = -1,

            /// <summary>
            /// ModbusTCP Server
            /// </summary>
            ModbusTCPServer,

            /// <summary>
            /// ModbusTCP Server Maintenance
            /// </summary>
            ModbusTCPServerMaintenance,

            /// <summary>
            /// Maintenance Server
            /// </summary>
            MaintenanceServer,

            /// <summary>
            /// EtherNet/IP
            /// </summary>
            EtherNetIP,

            /// <summary>
            /// CCLink
            /// </summary>
            CCLinkSlave,

            /// <summary>
            /// Ver 1.5.0: TCP communication event performs transfer
            /// </summary>
            TCPEventTransmission,

            /// <summary>
            /// Ver 1.5.0: UDP communication event performs transfer
            /// </summary>
            UDPEventTransmission,

            /// <summary>
            /// Ver 1.5.0: Undefine (For UDP Monitor Screen)
            /// </summary>
            NotUseForDemo,
        }

        /// <summary>
        /// File Type
        /// </summary>
        public enum FileType
        {
            /// <summary>
            /// RFR File
            /// </summary>
            RFR = 0,

            /// <summary>
            /// TAG File
            /// </summary>
            TAG = 1,

            /// <summary>
            /// KWRC File
            /// </summary>
            KWRC = 2,

            /// <summary>
            /// Other File
            /// </summary>
            Other = 3,
        }

        /// <summary>
        /// Charcode Type
        /// </summary>
        public enum CharCode
        {
            /// <summary>
            /// UTF8
            /// </summary>
            UTF8 = 0,

            /// <summary>
            /// ASCII
            /// </summary>
            ASCII = 1,

            /// <summary>
            /// Shift-JIS
            /// </summary>
            ShiftJIS = 2,

            /// <summary>
            /// GB2312
            /// </summary>
            GB2312 = 3,

            /// <summary>
            /// ISO8859-1
            /// </summary>
            ISO88591 = 4
        }

        /// <summary>
        /// Network adapter configuration result
        /// </summary>
        public enum NetworkAdapterConfigResult
        {
            /// <summary>
            /// When success
            /// </summary>
            Success = 0,

            /// <summary>
            /// Invalid ARGUMENT
            /// </summary>
            ArgumentError = 1,

            /// <summary>
            /// No Adapter is Selected.
            /// </summary>
            ConnectionError = 2,

            /// <summary>
            /// Failure
            /// </summary>
            Failure = 3,

            /// <summary>
            /// The helper program could not be run
            /// </summary>
            Not_Executed = 4
        }

        /// <summary>
        /// Check network connection
        /// </summary>
        public enum NetworkError
        {
            /// <summary>
            /// When No Error
            /// </summary>
            NoError = 0,

            /// <summary>
            /// IPAddress Invalid 127.0.0.0/8
            /// </summary>
            IpAddressInvalid127 = 1,

            /// <summary>
            /// The subnet does not match the network
            /// </summary>
            IpAddressInvalidElse = 2,

            /// <summary>
            /// Subnet mask is invalid
            /// </summary>
            SubnetMaskInvalid = 3,

            /// <summary>
            /// Combination IP Address and Sub-net mask error
            /// </summary>
            CombineError = 4,

            /// <summary>
            /// GateWay is outside the connected network.
            /// </summary>
            DefaultGatewayError = 5
        }

        /// <summary>
        /// Connection dgv columns.
        /// </summary>
        public enum ConnectionColumn
        {
            /// <summary>
            /// No
            /// </summary>
            Number = 0,

            /// <summary>
            /// Communication Mode.
            /// </summary>
            CommunicationMode = 1,

            /// <summary>
            /// Parameter.
            /// </summary>
            Parameter = 2,

            /// <summary>
            /// Port No.
            /// </summary>
            PortNo = 3,

            /// <summary>
            /// Access Contol.
            /// </summary>
            AccessControl = 4,

            /// <summary>
            /// Access IP Address.
            /// </summary>
            AccessIpAddress = 5,
        }

        /// <summary>
        /// Dialog Type.
        /// </summary>
        public enum DialogType
        {
            /// <summary>
            /// DataUpload
            /// </summary>
            Upload = 0,

            /// <summary>
            /// Download
            /// </summary>
            Download = 1,

            /// <summary>
            /// Reset
            /// </summary>
            Reset = 2,

            /// <summary>
            /// Download tag list
            /// </summary>
            DownloadTagList = 3,

            /// <summary>
            /// RFID unit list
            /// </summary>
            RFIDUnitList = 4,

            /// <summary>
            /// Monitor
            /// </summary>
            Monitor = 5,

            /// <summary>
            /// Setting
            /// </summary>
            Setting = 6,

            /// <summary>
            /// About
            /// </summary>
            About = 7,

            /// <summary>
            /// Data import error dialog.
            /// </summary>
            ImportError = 8,

            /// <summary>
            /// Property, Ver 1.5.0.0
            /// </summary>
            Property = 9,

            /// <summary>
            /// Confirm Password, Ver 1.5.0.0
            /// </summary>
            ConfirmPassword = 10,

            /// <summary>
            /// Authority, Ver 1.5.0.0
            /// </summary>
            Authority = 11,

            /// <summary>
            /// Error Status, Ver 1.5.0.0
            /// </summary>
            ErrorStatus = 12,

            /// <summary>
            /// Slave Setting, Ver 1.5.0.0
            /// </summary>
            SlaveSetting = 13,

            /// <summary>
            /// Ver 1.5.0: Event transmission
            /// </summary>
            EventTransmission = 14,

            /// <summary>
            /// For Felica Lite on Download Authority
            /// </summary>
            FelicaLiteSettings = 15,

            /// <summary>
            /// RememberInfoMessage
            /// </summary>
            RememberInfoMessage = 16,
        }

        /// <summary>
        /// Display Format Type
        /// </summary>
        public enum DisplayFormat
        {
            /// <summary>
            /// String Display
            /// </summary>
            StringDisplay,

            /// <summary>
            /// Numeric Display
            /// </summary>
            NumericDisplay,
        }
        #endregion
    }
}
