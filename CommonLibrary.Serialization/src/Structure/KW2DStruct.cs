/*
 * Describes fixed binary layouts for a reader-settings record, a tag list and a project container
 * as sequential structs whose byte arrays have fixed lengths set by MarshalAs SizeConst. Each
 * struct has a constructor taking a bool whose value is never read. It creates every array at its
 * declared length and sets defaults, which new T() or default(T) would not do, since those leave
 * every array field null. Both header structs begin with a uint followed by two bytes, the order
 * that GetReaderSettingRequiredSoftwareVersion and GetTagListRequiredSoftwareVersion rely on when
 * they skip a UInt32 and a byte and return the next byte. The protocol bytes in the reader
 * settings use the codes that SetProtocol and GetProtocol in BaseSO translate.
 */
using System.Text;
using System.Runtime.InteropServices;
using CommonLibrary.Common.Enums;

namespace CommonLibrary.Serialization.Structure
{
    /// <summary>
    /// KW2DStruct
    /// </summary>
    internal class KW2DStruct
    {
        #region KW2D Structures

        /// <summary>
        /// RFIDReaderHeaderArea
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct RFIDReaderHeaderArea
        {
            /// <summary>
            /// CRC (Header Area)
            /// </summary>
            public uint CRCHeaderArea;

            /// <summary>
            /// TypeCode
            /// </summary>
            public byte TypeCode;

            /// <summary>
            /// Required Software Version
            /// </summary>
            public byte RequiredSoftwareVersion;

            /// <summary>
            /// dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dummy;

            /// <summary>
            /// CRC (Reader Area)
            /// </summary>
            public uint CRCRFIDReaderSettings;

            /// <summary>
            /// dummy2
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Dummy2;

            /// <summary>
            /// Initializes a new instance of the <see cref="RFIDReaderHeaderArea"/> struct.
            /// </summary>
            /// <param name="test">if set to <c>true</c> [test].</param>
#pragma warning disable 168
            public RFIDReaderHeaderArea(bool test)            
#pragma warning restore 168
            {               
                // CRCHeaderArea is the leading uint, so a reader that skips a UInt32 and one byte
                // lands on RequiredSoftwareVersion at offset 5. The fields add up to 4 + 1 + 1 + 2
                // + 4 + 20 = 32 bytes, and CRCRFIDReaderSettings sits at offset 8, already on a
                // 4-byte boundary.
                this.CRCHeaderArea = 0;
                // TypeCode and RequiredSoftwareVersion both start at 1, so a header laid out in
                // field order from these defaults gives 1 from
                // GetReaderSettingRequiredSoftwareVersion.
                this.TypeCode = 1;               
                this.RequiredSoftwareVersion = 1;               
                // Dummy is created at its SizeConst of 2 bytes, which keeps CRCRFIDReaderSettings
                // at offset 8.
                this.Dummy = new byte[2];
                for (int i = 0; i < this.Dummy.Length; i++)
                {
                    this.Dummy[i] = 0;
                }

                this.CRCRFIDReaderSettings = 0;                
                // Dummy2 takes the header to its 32-byte total.
                this.Dummy2 = new byte[20];
                for (int i = 0; i < this.Dummy2.Length; i++)
                {
                    this.Dummy2[i] = 0;
                }
            }
        }


        /// <summary>
        /// RFIDReaderSetting
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct RFIDReaderSetting
        {
            /// <summary>
            /// Name
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Name;

            /// <summary>
            /// IP Address
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] IPAddress;

            /// <summary>
            /// Subnet Mask
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] SubnetMask;

            /// <summary>
            /// Default Gateway
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DefaultGateway;                 
            
            /// <summary>
            /// 502Protocol
            /// </summary>
            public byte Protocol502;
            
            /// <summary>
            /// 502Dummy
            /// </summary>
            public byte Dummy502;
            
            /// <summary>
            /// 502Option
            /// </summary>
            public short Option502;
            
            /// <summary>
            /// 502IPAddressFilter
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] IPAddressFilter502;                        
            
            /// <summary>
            /// 503Protocol
            /// </summary>
            public byte Protocol503;
            
            /// <summary>
            /// 503Dummy
            /// </summary>
            public byte Dummy503;
            
            /// <summary>
            /// 503Option
            /// </summary>
            public short Option503;
            
            /// <summary>
            /// 503IPAddressFilter
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] IPAddressFilter503;                        
            
            /// <summary>
            /// 504Protocol
            /// </summary>
            public byte Protocol504;
            
            /// <summary>
            /// 504Dummy
            /// </summary>
            public byte Dummy504;
            
            /// <summary>
            /// 504Option
            /// </summary>
            public short Option504;
            
            /// <summary>
            /// 504IPAddressFilter
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] IPAddressFilter504;

            /// <summary>
            /// 2101Protocol
            /// </summary>
            public byte Protocol2101;
            
            /// <summary>
            /// 2101Dummy
            /// </summary>
            public byte Dummy2101;
            
            /// <summary>
            /// 2101Option
            /// </summary>
            public short Option2101;
            
            /// <summary>
            /// 2101IPAddressFilter
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] IPAddressFilter2101;
            
            /// <summary>
            /// 2102Protocol
            /// </summary>
            public byte Protocol2102;
            
            /// <summary>
            /// 2102Dummy
            /// </summary>
            public byte Dummy2102;
            
            /// <summary>
            /// 2102Option
            /// </summary>
            public short Option2102;
            
            /// <summary>
            /// 2102IPAddressFilter
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] IPAddressFilter2102;

            /// <summary>
            /// dummy 
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] Dummy;
            
            /// <summary>
            /// Download Protect Mode
            /// </summary>
            public byte DownloadProtectMode;

            /// <summary>
            /// Download Password
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] DownloadPassword;
            
            /// <summary>
            /// Upload Protect Mode
            /// </summary>
            public byte UploadProtectMode;
            
            /// <summary>
            /// Upload Password
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] UploadPassword;
            
            /// <summary>
            /// IC Type
            /// </summary>
            public byte Ictype;
            
            /// <summary>
            /// Use Buzzer
            /// </summary>
            public byte UseBuzzer;
            
            /// <summary>
            /// LED Settings
            /// </summary>
            public byte LEDSettings;
            
            /// <summary>
            /// Lock Mode
            /// </summary>
            public byte LockMode;
            
            /// <summary>
            /// Reading Lock Time
            /// </summary>
            public short ReadingLockTime;

            /// <summary>
            /// Reading Distance
            /// </summary>
            public byte ReadingDistance;
            
            /// <summary>
            /// Read Time
            /// </summary>
            public byte ReadTime;            

            /// <summary>
            /// Application Settings
            /// </summary>
            public byte ApplicationSettings;

            /// <summary>
            /// Application Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ApplicationDummy;

            /// <summary>
            /// Trans IpAddress
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] TransIpAddress;
            
            /// <summary>
            /// Trans PortNumber
            /// </summary>
            public ushort TransPortNumber;
            
            /// <summary>
            /// Trans Dummy 1
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] TransDummy1;
            
            /// <summary>
            /// Top Size
            /// </summary>
            public byte TopSize;
            
            /// <summary>
            /// Top Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] TopDummy;
            
            /// <summary>
            /// Top Code
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] TopCode;
            
            /// <summary>
            /// End Size
            /// </summary>
            public byte EndSize;
            
            /// <summary>
            /// End Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] EndDummy;
            
            /// <summary>
            /// End Code
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] EndCode;
            
            /// <summary>
            /// Trans Option
            /// </summary>
            public short TransOption;
            
            /// <summary>
            /// Trans Dummy 2
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] TransDummy2;
            
            /// <summary>
            /// FeliCa Name1
            /// </summary>
            public byte FeliCaName1;
            
            /// <summary>
            /// FeliCa Name2
            /// </summary>
            public byte FeliCaName2;
            
            /// <summary>
            /// LastDummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
            public byte[] LastDummy;

            /// <summary>
            /// Initializes a new instance of the <see cref="RFIDReaderSetting"/> struct.
            /// </summary>
            /// <param name="test">if set to <c>true</c> [test].</param>
#pragma warning disable 168
            public RFIDReaderSetting(bool test)
#pragma warning restore 168
            {                   
                // Name and the three 4-byte address arrays after it fill the first 20 + 4 + 4 + 4
                // = 32 bytes of this struct.
                this.Name = new byte[20];
                for (int i = 0; i < this.Name.Length; i++)
                {
                    this.Name[i] = 0;
                }

                // IPAddress, SubnetMask and DefaultGateway are each created at 4 bytes, their
                // SizeConst, and start as all zeros.
                this.IPAddress = new byte[4];
                for (int i = 0; i < this.IPAddress.Length; i++)
                {
                    this.IPAddress[i] = 0;
                }

                this.SubnetMask = new byte[4];
                for (int i = 0; i < this.SubnetMask.Length; i++)
                {
                    this.SubnetMask[i] = 0;
                }

                this.DefaultGateway = new byte[4];
                for (int i = 0; i < this.DefaultGateway.Length; i++)
                {
                    this.DefaultGateway[i] = 0;
                }

                // Each of the five per-port blocks (502, 503, 504, 2101, 2102) is a protocol byte,
                // a pad byte, a short option and a 4-byte filter, 8 bytes in all, so the blocks
                // span offsets 32 to 71 and every short lands on an even offset. Protocol502 = 9
                // is 0x09, which GetProtocol in BaseSO maps to ModbusTCPServer, or to
                // ModbusTCPServerMaintenance when isMaintenance is true.
                this.Protocol502 = 9;
                // Dummy502 sits between the protocol byte and Option502, so the short begins at
                // offset 34.
                this.Dummy502 = 0;
                this.Option502 = 0;

                this.IPAddressFilter502 = new byte[4];
                for (int i = 0; i < this.IPAddressFilter502.Length; i++)
                {
                    this.IPAddressFilter502[i] = 0;
                }

                // Protocol503 has the same default of 0x09 as port 502.
                this.Protocol503 = 9;
                this.Dummy503 = 0;
                this.Option503 = 0;

                this.IPAddressFilter503 = new byte[4];
                for (int i = 0; i < this.IPAddressFilter503.Length; i++)
                {
                    this.IPAddressFilter503[i] = 0;
                }

                // 15 is 0x0f, which SetProtocol produces for NotUse, Invalid and NotUseForDemo;
                // GetProtocol reads it back as Invalid when isValid is true, its default, and as
                // NotUse otherwise.
                this.Protocol504 = 15;
                this.Dummy504 = 0;
                this.Option504 = 0;

                this.IPAddressFilter504 = new byte[4];
                for (int i = 0; i < this.IPAddressFilter504.Length; i++)
                {
                    this.IPAddressFilter504[i] = 0;
                }

                // 0 is 0x00, the code SetProtocol gives MaintenanceServer and GetProtocol maps
                // back to MaintenanceServer.
                this.Protocol2101 = 0;
                this.Dummy2101 = 0;
                this.Option2101 = 0;

                this.IPAddressFilter2101 = new byte[4];
                for (int i = 0; i < this.IPAddressFilter2101.Length; i++)
                {
                    this.IPAddressFilter2101[i] = 0;
                }

                // Protocol2102 starts at 0x0f, like Protocol504.
                this.Protocol2102 = 15;
                this.Dummy2102 = 0;
                this.Option2102 = 0;

                this.IPAddressFilter2102 = new byte[4];
                for (int i = 0; i < this.IPAddressFilter2102.Length; i++)
                {
                    this.IPAddressFilter2102[i] = 0;
                }

                // The 32-byte Dummy follows the last port block and moves the offset from 72 to
                // 104.
                this.Dummy = new byte[32];
                for (int i = 0; i < this.Dummy.Length; i++)
                {
                    this.Dummy[i] = 0;
                }

                // DownloadProtectMode and UploadProtectMode both start at 0, and both 20-byte
                // password arrays start as zero bytes; together these four fields run from offset
                // 104 to 146.
                this.DownloadProtectMode = 0;

                this.DownloadPassword = new byte[20];
                for (int i = 0; i < this.DownloadPassword.Length; i++)
                {
                    this.DownloadPassword[i] = 0;
                }

                this.UploadProtectMode = 0;

                this.UploadPassword = new byte[20];
                for (int i = 0; i < this.UploadPassword.Length; i++)
                {
                    this.UploadPassword[i] = 0;
                }

                // Ictype through LockMode are four single bytes at offsets 146 to 149, which puts
                // the short ReadingLockTime at 150, an even offset, so no padding is added.
                this.Ictype = 0;
                this.UseBuzzer = 0;
                this.LEDSettings = 0;
                this.LockMode = 0;
                this.ReadingLockTime = 0;
                // ReadingDistance = 7 and ReadTime = 1 are the only non-zero defaults in this
                // group of scalar fields.
                this.ReadingDistance = 7;
                this.ReadTime = 1;                
                this.ApplicationSettings = 0;

                // ApplicationDummy's 3 bytes follow ApplicationSettings at 154 and bring the
                // offset to 158, where the 4-byte TransIpAddress begins.
                this.ApplicationDummy = new byte[3];
                for (int i = 0; i < this.ApplicationDummy.Length; i++)
                {
                    this.ApplicationDummy[i] = 0;
                }

                this.TransIpAddress = new byte[4];
                for (int i = 0; i < this.TransIpAddress.Length; i++)
                {
                    this.TransIpAddress[i] = 0;
                }

                // TransPortNumber is an unsigned short at offset 162, so it holds 0 to 65535; it
                // defaults to 1.
                this.TransPortNumber = 1;

                this.TransDummy1 = new byte[2];
                for (int i = 0; i < this.TransDummy1.Length; i++)
                {
                    this.TransDummy1[i] = 0;
                }

                // TopSize and EndSize are each followed by 3 pad bytes and a 4-byte code array,
                // making each of these groups 8 bytes; here both sizes and all code bytes are 0.
                this.TopSize = 0;
                this.TopDummy = new byte[3];
                for (int i = 0; i < this.TopDummy.Length; i++)
                {
                    this.TopDummy[i] = 0;
                }

                this.TopCode = new byte[4];
                for (int i = 0; i < this.TopCode.Length; i++)
                {
                    this.TopCode[i] = 0;
                }

                this.EndSize = 0;
                this.EndDummy = new byte[3];
                for (int i = 0; i < this.EndDummy.Length; i++)
                {
                    this.EndDummy[i] = 0;
                }

                this.EndCode = new byte[4];
                for (int i = 0; i < this.EndCode.Length; i++)
                {
                    this.EndCode[i] = 0;
                }

                // TransOption falls at offset 182, an even offset, so the short needs no padding
                // before it.
                this.TransOption = 0;

                this.TransDummy2 = new byte[2];
                for (int i = 0; i < this.TransDummy2.Length; i++)
                {
                    this.TransDummy2[i] = 0;
                }

                // FeliCaName1 and FeliCaName2 hold FeliCaName enum members as raw bytes, so code
                // reading them back has to cast to the enum again.
                this.FeliCaName1 = (byte)FeliCaName.ID;
                this.FeliCaName2 = (byte)FeliCaName.S_PAD0;

                // LastDummy's 36 bytes bring the struct to 188 + 36 = 224 bytes in total.
                this.LastDummy = new byte[36];
                for (int i = 0; i < this.LastDummy.Length; i++)
                {
                    this.LastDummy[i] = 0;
                }
            }
        }


        /// <summary>
        /// TagListHeaderArea
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TagListHeaderArea
        {
            /// <summary>
            /// CRC (Header Area)
            /// </summary>
            public uint CRCHeaderArea;
            
            /// <summary>
            /// TypeCode
            /// </summary>
            public byte TypeCode;
            
            /// <summary>
            /// Required Software Version
            /// </summary>
            public byte RequiredSoftwareVersion;
            
            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dummy;
            
            /// <summary>
            /// CRC (Tag List)
            /// </summary>
            public uint CRCTagList;
            
            /// <summary>
            /// Field1 Size
            /// </summary>
            public byte Field1Size;
            
            /// <summary>
            /// Field2 Size
            /// </summary>
            public byte Field2Size;
            
            /// <summary>
            /// Character Code
            /// </summary>
            public byte CharacterCode;

            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public byte[] Dummy2;

            /// <summary>
            /// Initializes a new instance of the <see cref="TagListHeaderArea"/> struct.
            /// </summary>
            /// <param name="test">if set to <c>true</c> [test].</param>
#pragma warning disable 168
            public TagListHeaderArea(bool test)
#pragma warning restore 168
            {                
                // Same order of leading uint, TypeCode and RequiredSoftwareVersion as
                // RFIDReaderHeaderArea, so GetTagListRequiredSoftwareVersion finds
                // RequiredSoftwareVersion at offset 5 by the same skip of a UInt32 and a byte;
                // both bytes start at 1.
                this.CRCHeaderArea = 0;
                this.TypeCode = 1;
                this.RequiredSoftwareVersion = 1;

                this.Dummy = new byte[2];
                for (int i = 0; i < this.Dummy.Length; i++)
                {
                    this.Dummy[i] = 0;
                }

                // CRCTagList sits at offset 8, after the 2-byte Dummy, so the uint stays on a
                // 4-byte boundary.
                this.CRCTagList = 0;
                // Both field sizes default to 18, which equals the SizeConst of Field1 and Field2
                // in TagInfoStruct.
                this.Field1Size = 18;
                this.Field2Size = 18;

                // CharacterCode starts at 0, like every other single byte in this header except
                // TypeCode and RequiredSoftwareVersion.
                this.CharacterCode = 0;

                // Dummy2 of 17 bytes brings the header to 4 + 1 + 1 + 2 + 4 + 1 + 1 + 1 + 17 = 32
                // bytes, the same size as RFIDReaderHeaderArea.
                this.Dummy2 = new byte[17];
                for (int i = 0; i < this.Dummy2.Length; i++)
                {
                    this.Dummy2[i] = 0;
                }
            }
        }

        /// <summary>
        /// MainData
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TagListMainData
        {
            /// <summary>
            /// Tag Count
            /// </summary>
            public short TagCount;
            
            /// <summary>
            /// dummy2
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Dummy;

            /// <summary>
            /// Initializes a new instance of the <see cref="TagListMainData"/> struct.
            /// </summary>
            /// <param name="test">if set to <c>true</c> [test].</param>
#pragma warning disable 168
            public TagListMainData(bool test)
#pragma warning restore 168
            {                
                // TagCount is a signed short, so counts above 32767 cannot be stored; with the
                // 2-byte Dummy this struct is 4 bytes long.
                this.TagCount = 0;                

                this.Dummy = new byte[2];
                for (int i = 0; i < this.Dummy.Length; i++)
                {
                    this.Dummy[i] = 0;
                }
            }
        }

        /// <summary>
        /// TagInfo
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TagInfoStruct
        {
            /// <summary>
            /// Setting
            /// </summary>
            public byte Setting;

            /// <summary>
            /// UID Size In Byte
            /// </summary>
            public byte UidSizeInByte;

            /// <summary>
            /// UID
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] UID;

            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] Dummy;

            /// <summary>
            /// Authority
            /// </summary>
            public byte Authority;

            /// <summary>
            /// Field1
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] Field1;

            /// <summary>
            /// Field2
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] Field2;

            /// <summary>
            /// Initializes a new instance of the <see cref="TagInfoStruct"/> struct.
            /// </summary>
            /// <param name="test">if set to <c>true</c> [test].</param>
#pragma warning disable 168
            public TagInfoStruct(bool test)
#pragma warning restore 168
            {                
                // Setting, UidSizeInByte and Authority start at 0; the struct is 1 + 1 + 10 + 7 +
                // 1 + 18 + 18 = 56 bytes, made only of single bytes and byte arrays, so sequential
                // layout adds no padding.
                this.Setting = 0;
                this.UidSizeInByte = 0;

                // UID is always created with room for 10 bytes, whatever value UidSizeInByte
                // holds; this constructor does not tie the two together.
                this.UID = new byte[10];
                for (int i = 0; i < this.UID.Length; i++)
                {
                    this.UID[i] = 0;
                }

                this.Dummy = new byte[7];
                for (int i = 0; i < this.Dummy.Length; i++)
                {
                    this.Dummy[i] = 0;
                }

                this.Authority = 0;

                // Field1 and Field2 are 18 bytes each, the same as the default Field1Size and
                // Field2Size in TagListHeaderArea.
                this.Field1 = new byte[18];
                for (int i = 0; i < this.Field1.Length; i++)
                {
                    this.Field1[i] = 0;
                }

                this.Field2 = new byte[18];
                for (int i = 0; i < this.Field2.Length; i++)
                {
                    this.Field2[i] = 0;
                }              
            }
        }

        /// <summary>
        /// RFIDProject
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct KW2DProject
        {
            /// <summary>
            /// ProjectKeyWord
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ProjectKeyWord;

            /// <summary>
            /// FileVersion
            /// </summary>
            public byte FileVersion;

            /// <summary>
            /// UseOpenPassword
            /// </summary>
            public byte UseOpenPassword;

            /// <summary>
            /// OpenPassword
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] OpenPassword;

            /// <summary>
            /// PointerFileArea
            /// </summary>
            public int PointerReaderSetting;

            /// <summary>
            /// SizeFileArea
            /// </summary>
            public int SizeReaderSetting;

            /// <summary>
            /// SizeFileArea
            /// </summary>
            public int SizeTagList;

            /// <summary>
            /// Dummy
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public byte[] Dummy;

            /// <summary>
            /// HashCode
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] HashCode;

            /// <summary>
            /// Initializes a new instance of the <see cref="KW2DProject"/> struct.
            /// </summary>
            /// <param name="test">if set to <c>true</c> [test].</param>
#pragma warning disable 168
            public KW2DProject(bool test)
#pragma warning restore 168
            {
                this.ProjectKeyWord = new byte[4];
                // ProjectKeyWord is replaced by the ASCII bytes of RFID; those four characters
                // give exactly 4 bytes, so the length still matches SizeConst and contributes 4 to
                // PointerReaderSetting below.
                this.ProjectKeyWord = ASCIIEncoding.ASCII.GetBytes("RFID");

                // FileVersion starts at 1 and UseOpenPassword at 0, with OpenPassword as 32 zero
                // bytes.
                this.FileVersion = 1;

                this.UseOpenPassword = 0;

                this.OpenPassword = new byte[32];
                for (int i = 0; i < this.OpenPassword.Length; i++)
                {
                    this.OpenPassword[i] = 0;
                }

                // SizeReaderSetting and SizeTagList start at 0; PointerReaderSetting is assigned
                // only at the end of the constructor, because it is computed from array lengths.
                this.SizeReaderSetting = 0;
                this.SizeTagList = 0;

                this.Dummy = new byte[100];
                for (int i = 0; i < this.Dummy.Length; i++)
                {
                    this.Dummy[i] = 0;
                }

                // HashCode is 32 zero bytes and is the only field left out of the sum below.
                this.HashCode = new byte[32];
                for (int i = 0; i < this.HashCode.Length; i++)
                {
                    this.HashCode[i] = 0;
                }

                // Sums the sizes of every field before HashCode: 4 (ProjectKeyWord) + 1 + 1 + 32
                // (OpenPassword) + 4 + 4 + 4 + 100 (Dummy) = 150. It runs last because it reads
                // the lengths of arrays created above, so resizing ProjectKeyWord, OpenPassword or
                // Dummy changes this value.
                this.PointerReaderSetting = this.ProjectKeyWord.Length +
                                          sizeof(byte) +
                                          sizeof(byte) +
                                          this.OpenPassword.Length +
                                          sizeof(int) +
                                          sizeof(int) +
                                          sizeof(int) +
                                          this.Dummy.Length;
            }
        }                     

        #endregion
    }
}
