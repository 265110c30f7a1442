using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using System.IO;
using System.IO.Compression;

namespace CommonLibrary.Serialization.SerializationObject
{
    /// <summary>
    /// BaseSO
    /// </summary>
    public class BaseSO
    {
        #region Variables
        
        /// <summary>
        /// judge Is Downloading
        /// </summary>
        internal bool IsDownloading;
        
        #endregion

        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseSO"/> class.
        /// </summary>
        public BaseSO()
        {
        }
        
        #endregion

        #region Methods
        
        #region Virtual Methods

        /// <summary>
        /// Reads the data.
        /// </summary> 
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileType">Type of the file.</param>
        internal virtual void ReadData(string fileName, FileType fileType = FileType.Other)
        {
        }

        /// <summary>
        /// Writes the data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileType">Type of the file.</param>
        internal virtual void WriteData(string fileName, FileType fileType = FileType.Other)
        {
        }  

        /// <summary>
        /// Sets the data.
        /// </summary> 
        /// <param name="dc">The data container.</param>
        internal virtual void SetData(BaseDC dc)
        {
        }

        /// <summary>
        /// Sets the KWRC data only.
        /// </summary>
        /// <param name="rfrVersion">The RFR version.</param>
        /// <param name="tagVersion">The tag version.</param>
        internal virtual void SetKWRCDataOnly(byte rfrVersion, byte tagVersion)
        {
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="dc">The data container.</param>
        internal virtual void GetData(BaseDC dc)
        {
        } 

        /// <summary>
        /// Zips the file.
        /// </summary>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="targetPath">The target path.</param>
        internal virtual void ZipFile(string sourcePath, string targetPath)
        {
            // Copies in 1 KB blocks; the GZip stream is disposed before its file, which flushes
            // the final compressed block.
            using (FileStream fs = new FileStream(sourcePath, FileMode.Open, FileAccess.Read))
            {
                // Create empties an old file at targetPath, so none of its bytes stay after the new
                // data.
                using (FileStream fileStreamCompress = new FileStream(targetPath, FileMode.Create, FileAccess.Write))
                {
                    using (GZipStream gzipStream = new GZipStream(fileStreamCompress, CompressionMode.Compress))
                    {
                        byte[] bWork = new byte[1024];
                        int bytesRead = fs.Read(bWork, 0, bWork.Length);
                        while (bytesRead > 0)
                        {
                            gzipStream.Write(bWork, 0, bytesRead);
                            bytesRead = fs.Read(bWork, 0, bWork.Length);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unzips the file.
        /// </summary>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="targetPath">The target path.</param>
        internal virtual void UnzipFile(string sourcePath, string targetPath)
        {
            // The gzip stream is read until Read returns 0, which marks the end of the data.
            using (FileStream fileStreamDecompress = new FileStream(sourcePath, FileMode.Open, FileAccess.Read))
            {
                using (GZipStream gzipStream = new GZipStream(fileStreamDecompress, CompressionMode.Decompress))
                {
                    // Create empties an old target first, so only the decompressed data remains.
                    using (FileStream fileStreamWrite = new FileStream(targetPath, FileMode.Create, FileAccess.Write))
                    {
                        byte[] bWork = new byte[1024];
                        int bytesRead = gzipStream.Read(bWork, 0, bWork.Length);
                        while (bytesRead > 0)
                        {
                            fileStreamWrite.Write(bWork, 0, bytesRead);
                            bytesRead = gzipStream.Read(bWork, 0, bWork.Length);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the specified stream.
        /// </summary>
        /// <param name="bw">The bw.</param>
        /// <param name="fileName">Name of the file.</param>
        protected virtual void WriteSpecifiedStream(BinaryWriter bw, string fileName)
        {
            // Appends the whole file to the writer's stream at its current position.
            using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read))
            {
                byte[] bWork = new byte[1024];
                int bytesRead = fs.Read(bWork, 0, bWork.Length);
                while (bytesRead > 0)
                {
                    bw.Write(bWork, 0, bytesRead);
                    bytesRead = fs.Read(bWork, 0, bWork.Length);
                }
            }
        }

        /// <summary>
        /// Writes the specified stream.
        /// </summary>
        /// <param name="br">The br.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="count">The count.</param>
        protected virtual void WriteSpecifiedData(BinaryReader br, string fileName, int count)
        {
            // Copies up to count bytes from the reader's current position into the file, then
            // leaves the reader positioned after them.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                byte[] bWork = new byte[count];
                // A single Read can return fewer than count bytes near the end of the stream; only
                // what was read is written.
                int bytesRead = br.Read(bWork, 0, bWork.Length);
                fs.Write(bWork, 0, bytesRead);
            }
        }

        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <returns>Return value.</returns>
        internal virtual byte[] GetPassword()
        {
            // Base defaults; the KW2D object used by SerializationManager supplies the real
            // values.
            return null;
        }

        /// <summary>
        /// Gets the file version no.
        /// </summary>
        /// <returns>Returned byte value.</returns>
        internal virtual byte GetFileVersionNo()
        {
            return 0;
        }

        /// <summary>
        /// Gets the key word.
        /// </summary>
        /// <returns>Return value.</returns>
        internal virtual byte[] GetKeyWord()
        {
            return null;
        }

        /// <summary>
        /// Compiles the stream.
        /// </summary>
        /// <returns>Return value.</returns>
        internal virtual byte[] CompileStream()
        {
            return null;
        }

        /// <summary>
        /// Gets the hash data.
        /// </summary>
        /// <returns>Return value.</returns>
        internal virtual byte[] GetHashData()
        {
            return null;
        }

        /// <summary>
        /// Sets the default project struct.
        /// </summary>
        internal virtual void SetDefaultProjectStruct()
        {
        }

        /// <summary>
        /// Initializes the variables.
        /// </summary>
        internal virtual void InitializeVariables()
        {
        }

        /// <summary>
        /// Compares the tag list.
        /// </summary>
        /// <param name="headerCRC">The header CRC.</param>
        /// <param name="detailCRC">The detail CRC.</param>
        /// <returns>Return value.</returns>
        internal virtual bool CompareTagList(uint headerCRC, uint detailCRC)
        {
            // Base default reports a match.
            return true;
        }
        #endregion

        #region Return Current Class Needed Method

        /// <summary>
        /// Sets the protocol.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>Return value.</returns>
        protected byte SetProtocol(CommunicationType type)
        {
            // Unlisted types fall back to 0x0f, the same as Off.
            byte bResult = 0x0f;

            switch (type)
            {
                case CommunicationType.NotUse:
                case CommunicationType.Invalid:
                case CommunicationType.NotUseForDemo:
                    bResult = 0x0f;
                    break;

                case CommunicationType.ModbusTCPServer:
                case CommunicationType.ModbusTCPServerMaintenance:
                    bResult = 0x09;
                    break;

                case CommunicationType.MaintenanceServer:
                    bResult = 0x00;
                    break;
                    
                case CommunicationType.EtherNetIP:
                    bResult = 0x0A;
                    break;

                case CommunicationType.CCLinkSlave:
                    bResult = 0x0b;
                    break;

                case CommunicationType.TCPEventTransmission:
                    bResult = 0x07;
                    break;

                case CommunicationType.UDPEventTransmission:
                    bResult = 0x06;
                    break;

                default:
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// Gets the protocol.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="isMaintenance">if set to <c>true</c> [is maintenance].</param>      
        /// <param name="isValid">if set to <c>true</c> [is valid].</param>
        /// <returns>Return value.</returns>
        protected CommunicationType GetProtocol(byte value, bool isMaintenance = false, bool isValid = true)
        {
            // Unknown bytes decode as Invalid, so they map back to 0x0f if saved again.
            CommunicationType eResult = CommunicationType.Invalid;

            switch (value)
            {
                case 0x0f:
                    // 0x0f stands for both Invalid and Undefined; the caller's isValid chooses
                    // between them.
                    eResult = isValid ? CommunicationType.Invalid : CommunicationType.NotUse;                    
                    break;
                case 0x09:
                    eResult = isMaintenance ? CommunicationType.ModbusTCPServerMaintenance : CommunicationType.ModbusTCPServer;                                        
                    break;
                case 0x00:
                    eResult = CommunicationType.MaintenanceServer;                    
                    break;
                case 0x0A:
                    eResult = CommunicationType.EtherNetIP;                   
                    break;
                case 0x0b:
                    eResult = CommunicationType.CCLinkSlave;                    
                    break;
                case 0x07:
                    eResult = CommunicationType.TCPEventTransmission;                    
                    break;
                case 0x06:
                    eResult = CommunicationType.UDPEventTransmission;                    
                    break;
                default:
                    break;
            }

            return eResult;
        }

        #endregion
        #endregion
    }
}
