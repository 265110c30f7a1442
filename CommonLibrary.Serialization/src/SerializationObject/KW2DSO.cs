/*
 * Converts a project model (ProjectDC) to and from three binary images: a reader-settings image
 * (RFR), a tag-list image (TAG) and a container (KWRC) that carries a header, both compressed
 * images and a trailing hash. SetData fills the private structs and their CRCs from the model, and
 * WriteData then writes an RFR or TAG image to its fixed global path and compresses it, or
 * assembles the container from the two compressed files. On the way back, ReadKWRCProject hands
 * the container's two sized sections to the compressed-file paths, ReadData unzips and parses each
 * image into the same structs, and GetData copies them into the model. The structs are state
 * shared by all these calls, so InitializeVariables must run before reading, and both images must
 * be written and zipped before the container is built.
 */
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.Global;
using static CommonLibrary.Serialization.Structure.KW2DStruct;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace CommonLibrary.Serialization.SerializationObject
{
    /// <summary>
    /// Holds one project's reader header and settings, tag header, tag count, tag entries and
    /// container header as mutable structs; every Set, Get, Read and Write method works on these
    /// same fields, so a later call sees whatever an earlier one left there.
    /// </summary>
    public class KW2DSO : BaseSO
    {
        #region Private variable

        /// <summary>
        /// RFR header
        /// </summary>
        private RFIDReaderHeaderArea readerHeaderArea;
        /// <summary>
        /// RFR structure
        /// </summary>
        private RFIDReaderSetting readerSetting;
        /// <summary>
        /// Tag header
        /// </summary>
        private TagListHeaderArea tagListHeaderArea;
        /// <summary>
        /// Tag main data
        /// </summary>
        private TagListMainData tagListMainData;
        /// <summary>
        /// Tag list
        /// </summary>
        private List<TagInfoStruct> tagInfoStructList;
        /// <summary>
        /// KW2D
        /// </summary>
        private KW2DProject kw2dProject;
        /// <summary>
        /// Have Hashcode that compiled data by program
        /// </summary>
        private byte[] compiledHashCode;

        #endregion Private variable

        #region constructors

        #endregion constructors

        #region Internal function

        /// <summary>
        /// Initialize object's variable with binrary data
        /// </summary>
        internal override void InitializeVariables()
        {
            // Each struct is built with the true-argument constructor, and the Read methods size
            // every ReadBytes call from the array lengths these fresh instances carry, so this
            // must run before ReadData.
            this.readerHeaderArea = new RFIDReaderHeaderArea(true);
            this.readerSetting = new RFIDReaderSetting(true);
            this.tagListHeaderArea = new TagListHeaderArea(true);
            this.tagListMainData = new TagListMainData(true);
            // ReadTagList only appends to this list, so starting from an empty list here keeps a
            // read from mixing in entries from an earlier load.
            this.tagInfoStructList = new List<TagInfoStruct>();
            this.kw2dProject = new KW2DProject(true);
        }

        /// <summary>
        /// Read binary data from file
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="fileType">File type</param>
        internal override void ReadData(string fileName, FileType fileType = FileType.Other)
        {
            // fileName is used only for the container; RFR and TAG always go through the fixed
            // paths in GlobalVariable, and any other FileType, including the default Other,
            // matches no case and does nothing.
            switch (fileType)
            {
                case FileType.RFR:
                    // The compressed image is unpacked to the plain path first and then parsed
                    // from there, so the plain file is replaced by every RFR read; the TAG branch
                    // below follows the same two steps.
                    this.UnzipFile(GlobalVariable.CompressedRfrFile, GlobalVariable.OrginRfrFile);
                    this.ReadReaderSetting(GlobalVariable.OrginRfrFile);
                    break;
                case FileType.TAG:
                    this.UnzipFile(GlobalVariable.CompressedTagFile, GlobalVariable.OrginTagFile);
                    this.ReadTagList(GlobalVariable.OrginTagFile);
                    break;
                case FileType.KWRC:
                    // The container is read from the caller's path; its RFR and TAG sections are
                    // not parsed here but left at the compressed paths for later RFR and TAG
                    // reads.
                    this.ReadKWRCProject(fileName);
                    break;
            }
        }

        /// <summary>
        /// Write binary data to file
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="fileType">File type</param>
        internal override void WriteData(string fileName, FileType fileType = FileType.Other)
        {
            // Each image is written uncompressed to its plain path first and only then compressed;
            // WriteKWRCProject reads the compressed paths, so RFR and TAG must both be written
            // before KWRC for the container to hold current data.
            switch (fileType)
            {
                case FileType.RFR:
                    this.WriteReaderSetting(GlobalVariable.OrginRfrFile);
                    // While downloading, the plain image is written but not compressed, so the
                    // compressed path keeps its previous content.
                    if (!this.IsDownloading)
                    {
                        this.ZipFile(GlobalVariable.OrginRfrFile, GlobalVariable.CompressedRfrFile);
                    }
                    break;
                case FileType.TAG:
                    this.WriteTagList(GlobalVariable.OrginTagFile);
                    if (!this.IsDownloading)
                    {
                        this.ZipFile(GlobalVariable.OrginTagFile, GlobalVariable.CompressedTagFile);
                    }
                    break;
                case FileType.KWRC:
                    // Nothing is written for KWRC while downloading, so compiledHashCode keeps
                    // whatever the last read or write produced.
                    if (!this.IsDownloading)
                    {
                        this.WriteKWRCProject(fileName);
                    }
                    break;
            }
        }

        /// <summary>
        /// Set data to serialize object's variable
        /// </summary>
        /// <param name="dc">Data settings</param>
        internal override void SetData(BaseDC dc)
        {
            // The cast requires a ProjectDC; any other BaseDC throws InvalidCastException. The
            // reader and tag structs are rebuilt from scratch with their CRCs, while the container
            // struct only has its version and password fields overwritten.
            var projectDC = (ProjectDC)dc;
            this.SetReaderSettingData(projectDC);
            this.SetTagListData(projectDC);
            this.SetKWRCData(projectDC);
        }

        /// <summary>
        /// Set file version and check software version with file
        /// </summary>
        /// <param name="rfrVersion">RFR file version</param>
        /// <param name="tagVersion">TAG file version</param>
        internal override void SetKWRCDataOnly(byte rfrVersion, byte tagVersion)
        {
            // The version tied to the running software is the fallback kept when no known pairing
            // matches the given RFR and TAG versions.
            byte kwVersion = SerializationConstants.RelationKWRCSoftVersion[GlobalVariable.SoftwareVersion];

            var selectKey = string.Empty;
            // Picks the first RFR table key whose RFR version and TAG version both equal the
            // arguments, and that key's KWRC version replaces the fallback; for example, if a key
            // maps to RFR version 3 and TAG version 2, calling with (3, 2) selects that key's KWRC
            // version. Each RFR key is also looked up in the TAG table, so the two tables are
            // expected to share keys.
            foreach (var rfrPair in SerializationConstants.RelationRfrSoftVersion)
            {
                selectKey = rfrPair.Key;
                if (rfrPair.Value == rfrVersion && SerializationConstants.RelationTagSoftVersion[selectKey] == tagVersion)
                {
                    kwVersion = SerializationConstants.RelationKWRCSoftVersion[selectKey];
                    break;
                }
            }
            // Only FileVersion changes; the keyword, password, section sizes and hash in the
            // container struct stay as they were.
            this.kw2dProject.FileVersion = kwVersion;
        }

        /// <summary>
        /// Set data to KWRC serialize object's variable
        /// </summary>
        /// <param name="projectDC">Project DC</param>
        private void SetKWRCData(ProjectDC projectDC)
        {
            // Unlike SetKWRCDataOnly, this always takes the version of the running software,
            // whatever the versions of any loaded images.
            this.kw2dProject.FileVersion = SerializationConstants.RelationKWRCSoftVersion[GlobalVariable.SoftwareVersion];
            this.kw2dProject.UseOpenPassword = Convert.ToByte(projectDC.IsPasswordChecked ? 1 : 0);
            if (projectDC.IsPasswordChecked)
            {
                // An empty Password keeps the existing PasswordHash, which GetKWRCData fills from
                // a loaded container, so reopening and saving without retyping keeps the stored
                // password bytes; a typed password is converted afresh. With the checkbox off,
                // OpenPassword keeps its prior content and only UseOpenPassword becomes 0.
                this.kw2dProject.OpenPassword = string.IsNullOrEmpty(projectDC.Password) ? projectDC.PasswordHash : GlobalFunction.ConvertPassword(projectDC.Password);
            }
        }

        /// <summary>
        /// Set data to Tag serialize object's variable
        /// </summary>
        /// <param name="projectDC">Project DC</param>
        private void SetTagListData(ProjectDC projectDC)
        {
            // The header, count and entry list are all replaced, so tags from an earlier SetData
            // or read do not survive.
            this.tagListHeaderArea = new TagListHeaderArea(true);
            this.tagListHeaderArea.TypeCode = 1;
            this.tagListHeaderArea.RequiredSoftwareVersion = SerializationConstants.RelationTagSoftVersion[GlobalVariable.SoftwareVersion];
            // Both name widths are fixed at 18 here, and the String2Bytes calls below take their
            // size from these header fields, so the header and every entry agree on the name
            // width.
            this.tagListHeaderArea.Field1Size = 18;
            this.tagListHeaderArea.Field2Size = 18;
            this.tagListHeaderArea.CharacterCode = (byte)projectDC.CharacterCode;
            this.tagListMainData = new TagListMainData(true);
            this.tagInfoStructList = new List<TagInfoStruct>();
            // A tag whose UID is null or empty is skipped and never counted; for example three
            // entries with one blank UID yield a TagCount of 2.
            var tagInfoStruct = new TagInfoStruct(true);
            foreach (var tagInfoDC in projectDC.TagInfoDCList)
            {
                if (string.IsNullOrEmpty(tagInfoDC.UID))
                {
                    continue;
                }
                // A fresh instance per tag starts every Setting bit and array from the
                // constructor's state, so nothing carries over from the previous tag.
                tagInfoStruct = new TagInfoStruct(true);
                // Setting packs the flags: bit 0 enabled, bit 1 resettable, bits 2 and 3 the
                // master-tag choice, and bit 5 the inverse of IsProtected; GetTagListData reads
                // back the same positions.
                GlobalFunction.SetBitAtPosition(ref tagInfoStruct.Setting, 0, tagInfoDC.IsEnabled);
                GlobalFunction.SetBitAtPosition(ref tagInfoStruct.Setting, 1, tagInfoDC.CanReset);
                SetMasterTagSo(tagInfoDC.MasterTag, ref tagInfoStruct);
                GlobalFunction.SetBitAtPosition(ref tagInfoStruct.Setting, 5, !tagInfoDC.IsProtected);
                // Two hex characters make one byte, so "04A1B2C3" gives a size of 4; an odd-length
                // string rounds down here while its last digit is still packed by
                // ConvertUidString2Binary.
                tagInfoStruct.UidSizeInByte = Convert.ToByte(tagInfoDC.UID.Length / 2);
                // The target length is the UID array length from the struct constructor, and the
                // string must not hold more than twice that many hex digits.
                tagInfoStruct.UID = ConvertUidString2Binary(tagInfoDC.UID, tagInfoStruct.UID.Length);
                tagInfoStruct.Authority = Convert.ToByte(tagInfoDC.Authority);
                // Names are encoded with the encoding chosen by the project's character code,
                // which the header also records so the reading side can decode them with the same
                // one.
                tagInfoStruct.Field1 = GlobalFunction.String2Bytes(tagInfoDC.Name1, GlobalFunction.GetEncoding(projectDC.CharacterCode), tagListHeaderArea.Field1Size);
                tagInfoStruct.Field2 = GlobalFunction.String2Bytes(tagInfoDC.Name2, GlobalFunction.GetEncoding(projectDC.CharacterCode), tagListHeaderArea.Field2Size);
                this.tagInfoStructList.Add(tagInfoStruct);
            }
            // TagCount is a short and counts only the entries kept after skipping blank UIDs.
            this.tagListMainData.TagCount = (short)this.tagInfoStructList.Count;
            // The tag-list CRC must be computed first, because the bytes fed to the header CRC
            // include CRCTagList; in the other order the header CRC would cover a stale list CRC.
            this.tagListHeaderArea.CRCTagList = GlobalFunction.CalculateCRCC(this.GetTagListDataCRC());
            this.tagListHeaderArea.CRCHeaderArea = GlobalFunction.CalculateCRCC(this.GetTagListHeaderCRC());
        }

        /// <summary>
        /// Set master tag setting value into serialize tag data
        /// </summary>
        /// <param name="masterTag">Master tag</param>
        /// <param name="tagInfoStruct">Tag info</param>
        private void SetMasterTagSo(MasterTagItem masterTag, ref TagInfoStruct tagInfoStruct)
        {
            // Only the bit for the chosen item is touched: None clears bit 2, Register sets bit 2,
            // Delete sets bit 3. Each tag starts from a fresh struct, so the other master bit
            // keeps the constructor's value, and any MasterTagItem not listed leaves both bits
            // unchanged.
            switch (masterTag)
            {
                case MasterTagItem.None:
                    GlobalFunction.SetBitAtPosition(ref tagInfoStruct.Setting, 2, false);
                    break;
                case MasterTagItem.Register:
                    GlobalFunction.SetBitAtPosition(ref tagInfoStruct.Setting, 2, true);
                    break;
                case MasterTagItem.Delete:
                    GlobalFunction.SetBitAtPosition(ref tagInfoStruct.Setting, 3, true);
                    break;
            }
        }

        /// <summary>
        /// Get tag list byte data for compute CRC
        /// </summary>
        /// <returns></returns>
        private byte[] GetTagListDataCRC()
        {
            // The entry size comes from a freshly constructed struct, so it reflects the
            // constructor's array lengths rather than those of any entry in the list.
            int structSize = Marshal.SizeOf(new TagInfoStruct(true));
            // The buffer is sized from marshalled sizes but filled field by field in the order
            // WriteTagList writes them; any bytes past the last written field stay zero and are
            // still included in the CRC.
            var workData = new byte[Marshal.SizeOf(this.tagListMainData) + (this.tagInfoStructList.Count * structSize)];
            int exPointer = 0;
            // TagCount goes first as two bytes from BitConverter in host byte order, followed by
            // the main-data padding.
            Array.Copy(BitConverter.GetBytes(this.tagListMainData.TagCount), workData, Marshal.SizeOf(this.tagListMainData.TagCount));
            exPointer += Marshal.SizeOf(this.tagListMainData.TagCount);
            Array.Copy(this.tagListMainData.Dummy, 0, workData, exPointer, this.tagListMainData.Dummy.Length);
            exPointer += this.tagListMainData.Dummy.Length;
            // Each entry contributes Setting, UID size, UID, padding, Authority and the two name
            // fields in that order, the same order WriteTagList uses, so the CRC covers the bytes
            // as laid out in the file.
            for (int i = 0; i < this.tagInfoStructList.Count; i++)
            {
                workData[exPointer] = this.tagInfoStructList[i].Setting;
                exPointer += Marshal.SizeOf(this.tagInfoStructList[i].Setting);
                workData[exPointer] = this.tagInfoStructList[i].UidSizeInByte;
                exPointer += Marshal.SizeOf(this.tagInfoStructList[i].UidSizeInByte);
                Array.Copy(this.tagInfoStructList[i].UID, 0, workData, exPointer, this.tagInfoStructList[i].UID.Length);
                exPointer += this.tagInfoStructList[i].UID.Length;
                Array.Copy(this.tagInfoStructList[i].Dummy, 0, workData, exPointer, this.tagInfoStructList[i].Dummy.Length);
                exPointer += this.tagInfoStructList[i].Dummy.Length;
                workData[exPointer] = this.tagInfoStructList[i].Authority;
                exPointer += Marshal.SizeOf(this.tagInfoStructList[i].Authority);
                Array.Copy(this.tagInfoStructList[i].Field1, 0, workData, exPointer, this.tagInfoStructList[i].Field1.Length);
                exPointer += this.tagInfoStructList[i].Field1.Length;
                Array.Copy(this.tagInfoStructList[i].Field2, 0, workData, exPointer, this.tagInfoStructList[i].Field2.Length);
                exPointer += this.tagInfoStructList[i].Field2.Length;
            }

            return workData;
        }

        /// <summary>
        /// Get tag list header byte data for compute CRC
        /// </summary>
        /// <returns></returns>
        private byte[] GetTagListHeaderCRC()
        {
            // The buffer leaves out CRCHeaderArea, since that field holds the result; the rest of
            // the header is copied in the order WriteTagList writes it after the CRC.
            var workData = new byte[Marshal.SizeOf(tagListHeaderArea) - Marshal.SizeOf(tagListHeaderArea.CRCHeaderArea)];
            int exPointer = 0;
            workData[exPointer] = tagListHeaderArea.TypeCode;
            exPointer += Marshal.SizeOf(tagListHeaderArea.TypeCode);
            workData[exPointer] = tagListHeaderArea.RequiredSoftwareVersion;
            exPointer += Marshal.SizeOf(tagListHeaderArea.RequiredSoftwareVersion);
            Array.Copy(tagListHeaderArea.Dummy, 0, workData, exPointer, tagListHeaderArea.Dummy.Length);
            exPointer += tagListHeaderArea.Dummy.Length;
            // CRCTagList is part of these bytes, so it must already hold the final list CRC when
            // this runs.
            Array.Copy(BitConverter.GetBytes(tagListHeaderArea.CRCTagList), 0, workData, exPointer, Marshal.SizeOf(tagListHeaderArea.CRCTagList));
            exPointer += Marshal.SizeOf(tagListHeaderArea.CRCTagList);
            workData[exPointer] = tagListHeaderArea.Field1Size;
            exPointer += Marshal.SizeOf(tagListHeaderArea.Field1Size);
            workData[exPointer] = tagListHeaderArea.Field2Size;
            exPointer += Marshal.SizeOf(tagListHeaderArea.Field2Size);
            workData[exPointer] = tagListHeaderArea.CharacterCode;
            exPointer += Marshal.SizeOf(tagListHeaderArea.CharacterCode);
            Array.Copy(tagListHeaderArea.Dummy2, 0, workData, exPointer, tagListHeaderArea.Dummy2.Length);

            return workData;
        }

        /// <summary>
        /// Convert uid string to binary data
        /// </summary>
        /// <param name="uidString">Uid string</param>
        /// <param name="uidArraySize">Uid array size</param>
        /// <returns>Uid array data</returns>
        private byte[] ConvertUidString2Binary(string uidString, int uidArraySize)
        {
            // Each character is parsed as one hex digit with base 16; a character outside 0-9, A-F
            // or a-f throws FormatException.
            byte[] buffer = new byte[uidString.Length];
            for (int i = 0; i < uidString.Length; i++)
            {
                buffer[i] = Convert.ToByte(uidString[i].ToString(), 16);
            }
            int pointer = 0;
            var binaryData = new byte[uidArraySize];
            // Even positions fill the high nibble and odd positions the low nibble before moving
            // to the next byte. For "1F3C" the digits 1, 15, 3, 12 give bytes 0x1F and 0x3C and
            // the rest of the array stays zero; an odd-length string leaves its last digit as a
            // high nibble with a zero low nibble.
            for (int i = 0; i < uidString.Length; i++)
            {
                if ((i % 2) == 0)
                {
                    binaryData[pointer] |= (byte)(buffer[i] << 4);
                }
                else
                {
                    binaryData[pointer] |= buffer[i];
                    pointer++;
                }
            }

            return binaryData;
        }

        /// <summary>
        /// Set data to RFR serialize object variable
        /// </summary>
        /// <param name="projectDC">Project DC</param>
        private void SetReaderSettingData(ProjectDC projectDC)
        {
            // Builds the reader header and settings from scratch, so any field not assigned below
            // keeps the constructor's value; Protocol2101, for one, is not assigned here. ReadTime
            // is stored as the 1-based position of the chosen value in the ReadTime enum's value
            // list, so the first member gives 1, while a value not in the enum makes IndexOf
            // return -1 and stores 0.
            this.readerHeaderArea = new RFIDReaderHeaderArea(true);
            this.readerHeaderArea.TypeCode = 1;
            this.readerHeaderArea.RequiredSoftwareVersion = SerializationConstants.RelationRfrSoftVersion[GlobalVariable.SoftwareVersion];
            this.readerSetting = new RFIDReaderSetting(true);

            // Reader name
            var tmpByteArray = Encoding.ASCII.GetBytes(projectDC.ReaderSettingDC.Name);
            // The name is ASCII-encoded and copied into the fixed Name array; a name with more
            // bytes than that array makes Array.Copy throw, and a shorter one leaves the remaining
            // bytes at their constructor value.
            Array.Copy(tmpByteArray, this.readerSetting.Name, tmpByteArray.Length);

            // IP address
            tmpByteArray = GlobalFunction.IP2Bytes(projectDC.ReaderSettingDC.IpAddress);
            // A null from IP2Bytes leaves the field at its constructor value instead of storing
            // null; the same pattern repeats for every address below.
            if (tmpByteArray != null)
            {
                this.readerSetting.IPAddress = tmpByteArray;
            }

            // Subnet mask
            tmpByteArray = GlobalFunction.IP2Bytes(projectDC.ReaderSettingDC.SubnetMask);
            if (tmpByteArray != null)
            {
                this.readerSetting.SubnetMask = tmpByteArray;
            }

            // Default Gateway
            tmpByteArray = GlobalFunction.IP2Bytes(projectDC.ReaderSettingDC.DefaultGateway);
            if (tmpByteArray != null)
            {
                this.readerSetting.DefaultGateway = tmpByteArray;
            }

            // Connection setting
            this.readerSetting.Protocol502 = this.SetProtocol(projectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode);
            // Connection entries 0 to 4 map to the 502, 503, 504, 2101 and 2102 fields, so the
            // list needs at least five entries. For CC-Link slave, Option502 is rebuilt as a
            // 16-bit value: bit 0 access control, bit 7 set unless RY/RWw values are kept, and
            // bits 8 to 15 copied from bits 0 to 7 of SendWaitTime.
            if (projectDC.ReaderSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.CCLinkSlave)
            {
                short option = 0;
                GlobalFunction.SetBitAtPosition(ref option, 0, projectDC.ReaderSettingDC.ConnectionSettingDCList[0].AccessControl);
                GlobalFunction.SetBitAtPosition(ref option, 7, projectDC.ReaderSettingDC.ConnectionSettingDCList[0].SetRYRWwValue != RYRWwValueType.Keep);
                var sendWaitTime = projectDC.ReaderSettingDC.ConnectionSettingDCList[0].SendWaitTime;
                // Only the low eight bits of the wait time are carried over; with access control
                // on, reset mode and a wait time of 20 (0x14), the option becomes 0x0001 | 0x0080
                // | 0x1400 = 0x1481.
                for (int i = 0; i < 8; i++)
                {
                    GlobalFunction.SetBitAtPosition(ref option, 8 + i, GlobalFunction.GetBitAtPosition(sendWaitTime, i));
                }
                this.readerSetting.Option502 = option;
            }
            else
            {
                // Other modes set only bit 0 on the existing Option502, which was freshly
                // constructed above.
                GlobalFunction.SetBitAtPosition(ref this.readerSetting.Option502, 0, projectDC.ReaderSettingDC.ConnectionSettingDCList[0].AccessControl);
            }
            tmpByteArray = GlobalFunction.IP2Bytes(projectDC.ReaderSettingDC.ConnectionSettingDCList[0].AccessIPAddress);
            if (tmpByteArray != null)
            {
                this.readerSetting.IPAddressFilter502 = tmpByteArray;
            }
            // Entry 1 gets its protocol, access bit and filter address the same way as entry 0,
            // without the CC-Link handling.
            this.readerSetting.Protocol503 = this.SetProtocol(projectDC.ReaderSettingDC.ConnectionSettingDCList[1].CommunicationMode);
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.Option503, 0, projectDC.ReaderSettingDC.ConnectionSettingDCList[1].AccessControl);
            tmpByteArray = GlobalFunction.IP2Bytes(projectDC.ReaderSettingDC.ConnectionSettingDCList[1].AccessIPAddress);
            if (tmpByteArray != null)
            {
                this.readerSetting.IPAddressFilter503 = tmpByteArray;
            }
            this.readerSetting.Protocol504 = this.SetProtocol(projectDC.ReaderSettingDC.ConnectionSettingDCList[2].CommunicationMode);
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.Option504, 0, projectDC.ReaderSettingDC.ConnectionSettingDCList[2].AccessControl);
            tmpByteArray = GlobalFunction.IP2Bytes(projectDC.ReaderSettingDC.ConnectionSettingDCList[2].AccessIPAddress);
            if (tmpByteArray != null)
            {
                this.readerSetting.IPAddressFilter504 = tmpByteArray;
            }
            // Entry 3 writes only its access bit and filter address; its protocol byte keeps the
            // constructor value.
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.Option2101, 0, projectDC.ReaderSettingDC.ConnectionSettingDCList[3].AccessControl);
            tmpByteArray = GlobalFunction.IP2Bytes(projectDC.ReaderSettingDC.ConnectionSettingDCList[3].AccessIPAddress);
            if (tmpByteArray != null)
            {
                this.readerSetting.IPAddressFilter2101 = tmpByteArray;
            }
            this.readerSetting.Protocol2102 = this.SetProtocol(projectDC.ReaderSettingDC.ConnectionSettingDCList[4].CommunicationMode);
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.Option2102, 0, projectDC.ReaderSettingDC.ConnectionSettingDCList[4].AccessControl);
            tmpByteArray = GlobalFunction.IP2Bytes(projectDC.ReaderSettingDC.ConnectionSettingDCList[4].AccessIPAddress);
            if (tmpByteArray != null)
            {
                this.readerSetting.IPAddressFilter2102 = tmpByteArray;
            }

            // Download/Upload password
            this.readerSetting.DownloadProtectMode = Convert.ToByte(projectDC.ReaderSettingDC.UseDownloadPassword ? 1 : 0);
            // The 20-byte ASCII password is written only when protection is on; otherwise the
            // password array keeps its constructor content and only the mode byte is 0.
            if (projectDC.ReaderSettingDC.UseDownloadPassword)
            {
                this.readerSetting.DownloadPassword = GlobalFunction.String2Bytes(projectDC.ReaderSettingDC.DownloadPassword, Encoding.ASCII, 20);
            }
            this.readerSetting.UploadProtectMode = Convert.ToByte(projectDC.ReaderSettingDC.UseUploadPassword ? 1 : 0);
            if (projectDC.ReaderSettingDC.UseUploadPassword)
            {
                this.readerSetting.UploadPassword = GlobalFunction.String2Bytes(projectDC.ReaderSettingDC.UploadPassword, Encoding.ASCII, 20);
            }

            // IC type
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.Ictype, 0, projectDC.ReaderSettingDC.UseICTypeA);
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.Ictype, 2, projectDC.ReaderSettingDC.UseICTypeV);
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.Ictype, 3, projectDC.ReaderSettingDC.UseICTypeF);
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.Ictype, 4, projectDC.ReaderSettingDC.UseStoreFeliCaBlockData); // Store FeliCa ID/IDm or PMm
            // Bits 5 and 6 are forced clear, while bits 1 and 7 are not touched and keep the
            // constructor value.
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.Ictype, 5, false);
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.Ictype, 6, false);

            // Buzzer setting
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.UseBuzzer, 0, projectDC.ReaderSettingDC.UseTriggerBuzzer); // Use buzzer to sound

            // LED setting
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.LEDSettings, 0, projectDC.ReaderSettingDC.UseLED); // Use LED to light when opening power
            // Bit 1 is written only when the LED is in use, so with the LED off it keeps its
            // constructor value whatever TurnOffRunning holds.
            if (projectDC.ReaderSettingDC.UseLED)
            {
                GlobalFunction.SetBitAtPosition(ref this.readerSetting.LEDSettings, 1, projectDC.ReaderSettingDC.TurnOffRunning); // LED lighting status when running
            }
            // Uses the bit encoding in SetLockMode, which GetLockMode decodes on read.
            this.readerSetting.LockMode = this.SetLockMode(projectDC.ReaderSettingDC.LockModeSetting); // Lock mode setting

            // Reading lock time
            this.readerSetting.ReadingLockTime = (short)projectDC.ReaderSettingDC.LockingSecond;

            // Reading distance
            this.readerSetting.ReadingDistance = (byte)projectDC.ReaderSettingDC.ReadingDistance;

            // Read time
            this.readerSetting.ReadTime = (byte)(Array.IndexOf(Enum.GetValues(typeof(ReadTime)), (ReadTime)projectDC.ReaderSettingDC.ReadTime) + 1);

            // Subnet mask  
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.ApplicationSettings, 0, projectDC.ReaderSettingDC.IsSubnetChecked); 

            // Default Gateway
            GlobalFunction.SetBitAtPosition(ref this.readerSetting.ApplicationSettings, 1, projectDC.ReaderSettingDC.IsDefaultGatewayChecked);

            // Connection settings
            this.SetTransmissionData(ref this.readerSetting, projectDC.ReaderSettingDC);

            // Load TAG display setting
            this.readerSetting.FeliCaName1 = (byte)projectDC.ReaderSettingDC.FeliCaName1;
            this.readerSetting.FeliCaName2 = (byte)projectDC.ReaderSettingDC.FeliCaName2;

            // The settings CRC is computed before the header CRC because the header bytes fed to
            // the second CRC include CRCRFIDReaderSettings.
            this.readerHeaderArea.CRCRFIDReaderSettings = GlobalFunction.CalculateCRCC(this.GetReaderSettingDataCRC());
            this.readerHeaderArea.CRCHeaderArea = GlobalFunction.CalculateCRCC(this.GetReaderSettingHeaderCRC());
        }

        /// <summary>
        /// Set communication setting data
        /// </summary>
        /// <param name="readerSettings">Reader settings</param>
        /// <param name="readerSettingDC">Relate required data</param>
        private void SetTransmissionData(ref RFIDReaderSetting readerSettings, ReaderSettingDC readerSettingDC)
        {
            // The transmission fields are filled only when entry 0 or entry 2 uses UDP or TCP
            // event transmission; otherwise they keep the constructor values and the model's
            // TransmissionSetting is not read.
            if (readerSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.UDPEventTransmission ||
                readerSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.TCPEventTransmission ||
                readerSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.TCPEventTransmission ||
                readerSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.UDPEventTransmission)
            {
                var communicationIP = GlobalFunction.IP2Bytes(readerSettingDC.TransmissionSetting.IpAddress);
                if (communicationIP != null)
                {
                    readerSettings.TransIpAddress = communicationIP;
                }
                // The port is cast to ushort, and TopSize, EndSize and the two code arrays are
                // assigned as the settings hold them.
                readerSettings.TransPortNumber = (ushort)readerSettingDC.TransmissionSetting.PortNo;
                readerSettings.TopSize = readerSettingDC.TransmissionSetting.TopSize;
                readerSettings.EndSize = readerSettingDC.TransmissionSetting.EndSize;
                readerSettings.TopCode = readerSettingDC.TransmissionSetting.TopByte;
                readerSettings.EndCode = readerSettingDC.TransmissionSetting.EndByte;

                // Working copies let each mode override some flags below without changing the
                // model's TransmissionSetting.
                var chkPingSend = readerSettingDC.TransmissionSetting.ChkPingSend;
                var chkResponsedData = readerSettingDC.TransmissionSetting.ChkResponsedData;
                var chkMaintainConnection = readerSettingDC.TransmissionSetting.ChkMaintainConnection;
                var secondPeriod = readerSettingDC.TransmissionSetting.SecondPeriod;
                var cutOffMoreOneMin = readerSettingDC.TransmissionSetting.CutOffMoreOneMin;

                // The branches are checked in this order, so entry 0 takes precedence over entry 2
                // when both use event transmission. For UDP on entry 0 without ping, the period
                // becomes 5, connection keeping is off and cut-off is on; for example ChkPingSend
                // false with SecondPeriod 30 stores a period of 5.
                if (readerSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.UDPEventTransmission)
                {
                    secondPeriod = chkPingSend ? secondPeriod : (byte)5;
                    chkMaintainConnection = false;
                    cutOffMoreOneMin = true;
                }
                else if (readerSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.TCPEventTransmission)
                {
                    secondPeriod = chkPingSend ? secondPeriod : (byte)5;
                }
                else if (readerSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.TCPEventTransmission)
                {
                    // When only entry 2 uses event transmission, ping and response checking are
                    // forced off and the period is fixed at 5; the UDP case below also forces
                    // connection keeping off and cut-off on.
                    chkPingSend = false;
                    secondPeriod = 5;
                    chkResponsedData = false;
                }
                else if (readerSettingDC.ConnectionSettingDCList[2].CommunicationMode == CommunicationType.UDPEventTransmission)
                {
                    chkPingSend = false;
                    secondPeriod = 5;
                    chkResponsedData = false;
                    chkMaintainConnection = false;
                    cutOffMoreOneMin = true;
                }

                // TransOption bits: 0 ping, a period field written with the arguments 1 and 5 and
                // read back in GetReaderSettingData with the same arguments, 6 response check, 7
                // keep connection, and 8 set when cut-off after more than a minute is off.
                GlobalFunction.SetBitAtPosition(ref readerSettings.TransOption, 0, chkPingSend);
                GlobalFunction.SetBitAtSomePosition(ref readerSettings.TransOption, 1, 5, secondPeriod);
                GlobalFunction.SetBitAtPosition(ref readerSettings.TransOption, 6, chkResponsedData);
                GlobalFunction.SetBitAtPosition(ref readerSettings.TransOption, 7, chkMaintainConnection);
                GlobalFunction.SetBitAtPosition(ref readerSettings.TransOption, 8, !cutOffMoreOneMin);
            }
        }

        /// <summary>
        /// Set lock mode
        /// </summary>
        /// <param name="lockMode">Lock mode setting</param>
        /// <returns>Lock mode value</returns>
        private byte SetLockMode(LockModeType lockMode)
        {
            // Starting from 0 means Time, or any LockModeType not listed, returns 0.
            byte lockModeValue = 0;
            switch (lockMode)
            {
                // Disabled sets bit 0, Holding sets bit 1, and Time leaves 0. GetLockMode checks bit
                // 1 first, so a byte with both bits reads as Holding.
                case LockModeType.Disabled:
                    GlobalFunction.SetBitAtPosition(ref lockModeValue, 0, true);
                    break;
                case LockModeType.Holding:
                    GlobalFunction.SetBitAtPosition(ref lockModeValue, 1, true);
                    break;
                case LockModeType.Time:
                    break;
            }

            return lockModeValue;
        }

        /// <summary>
        /// Get reader settings byte data for compute CRC
        /// </summary>
        /// <returns></returns>
        private byte[] GetReaderSettingDataCRC()
        {
            // Covers only the settings struct, not its header, copying fields in the order
            // WriteReaderSetting writes them; the buffer is sized by Marshal.SizeOf of the whole
            // struct, so any bytes past the last copied field stay zero in the CRC input.
            var workData = new byte[(Marshal.SizeOf(this.readerSetting))];
            int exPointer = 0;
            Array.Copy(this.readerSetting.Name, workData, this.readerSetting.Name.Length);
            exPointer += this.readerSetting.Name.Length;
            Array.Copy(this.readerSetting.IPAddress, 0, workData, exPointer, this.readerSetting.IPAddress.Length);
            exPointer += this.readerSetting.IPAddress.Length;
            Array.Copy(this.readerSetting.SubnetMask, 0, workData, exPointer, this.readerSetting.SubnetMask.Length);
            exPointer += this.readerSetting.SubnetMask.Length;
            Array.Copy(this.readerSetting.DefaultGateway, 0, workData, exPointer, this.readerSetting.DefaultGateway.Length);
            exPointer += this.readerSetting.DefaultGateway.Length;
            workData[exPointer] = this.readerSetting.Protocol502;
            exPointer += Marshal.SizeOf(this.readerSetting.Protocol502);
            workData[exPointer] = this.readerSetting.Dummy502;
            exPointer += Marshal.SizeOf(this.readerSetting.Dummy502);
            // Each 16-bit option is copied as two bytes from BitConverter in host byte order.
            Array.Copy(BitConverter.GetBytes(this.readerSetting.Option502), 0, workData, exPointer, Marshal.SizeOf(this.readerSetting.Option502));
            exPointer += Marshal.SizeOf(this.readerSetting.Option502);
            Array.Copy(this.readerSetting.IPAddressFilter502, 0, workData, exPointer, this.readerSetting.IPAddressFilter502.Length);
            exPointer += this.readerSetting.IPAddressFilter502.Length;
            workData[exPointer] = this.readerSetting.Protocol503;
            exPointer += Marshal.SizeOf(this.readerSetting.Protocol503);
            workData[exPointer] = this.readerSetting.Dummy503;
            exPointer += Marshal.SizeOf(this.readerSetting.Dummy503);
            Array.Copy(BitConverter.GetBytes(this.readerSetting.Option503), 0, workData, exPointer, Marshal.SizeOf(this.readerSetting.Option503));
            exPointer += Marshal.SizeOf(this.readerSetting.Option503);
            Array.Copy(this.readerSetting.IPAddressFilter503, 0, workData, exPointer, this.readerSetting.IPAddressFilter503.Length);
            exPointer += this.readerSetting.IPAddressFilter503.Length;
            workData[exPointer] = this.readerSetting.Protocol504;
            exPointer += Marshal.SizeOf(this.readerSetting.Protocol504);
            workData[exPointer] = this.readerSetting.Dummy504;
            exPointer += Marshal.SizeOf(this.readerSetting.Dummy504);
            Array.Copy(BitConverter.GetBytes(this.readerSetting.Option504), 0, workData, exPointer, Marshal.SizeOf(this.readerSetting.Option504));
            exPointer += Marshal.SizeOf(this.readerSetting.Option504);
            Array.Copy(this.readerSetting.IPAddressFilter504, 0, workData, exPointer, this.readerSetting.IPAddressFilter504.Length);
            exPointer += this.readerSetting.IPAddressFilter504.Length;
            workData[exPointer] = this.readerSetting.Protocol2101;
            exPointer += Marshal.SizeOf(this.readerSetting.Protocol2101);
            workData[exPointer] = this.readerSetting.Dummy2101;
            exPointer += Marshal.SizeOf(this.readerSetting.Dummy2101);
            Array.Copy(BitConverter.GetBytes(this.readerSetting.Option2101), 0, workData, exPointer, Marshal.SizeOf(this.readerSetting.Option2101));
            exPointer += Marshal.SizeOf(this.readerSetting.Option2101);
            Array.Copy(this.readerSetting.IPAddressFilter2101, 0, workData, exPointer, this.readerSetting.IPAddressFilter2101.Length);
            exPointer += this.readerSetting.IPAddressFilter2101.Length;
            workData[exPointer] = this.readerSetting.Protocol2102;
            exPointer += Marshal.SizeOf(this.readerSetting.Protocol2102);
            workData[exPointer] = this.readerSetting.Dummy2102;
            exPointer += Marshal.SizeOf(this.readerSetting.Dummy2102);
            Array.Copy(BitConverter.GetBytes(this.readerSetting.Option2102), 0, workData, exPointer, Marshal.SizeOf(this.readerSetting.Option2102));
            exPointer += Marshal.SizeOf(this.readerSetting.Option2102);
            Array.Copy(this.readerSetting.IPAddressFilter2102, 0, workData, exPointer, this.readerSetting.IPAddressFilter2102.Length);
            exPointer += this.readerSetting.IPAddressFilter2102.Length;
            Array.Copy(this.readerSetting.Dummy, 0, workData, exPointer, this.readerSetting.Dummy.Length);
            exPointer += this.readerSetting.Dummy.Length;
            workData[exPointer] = this.readerSetting.DownloadProtectMode;
            exPointer += Marshal.SizeOf(this.readerSetting.DownloadProtectMode);
            Array.Copy(this.readerSetting.DownloadPassword, 0, workData, exPointer, this.readerSetting.DownloadPassword.Length);
            exPointer += this.readerSetting.DownloadPassword.Length;
            workData[exPointer] = this.readerSetting.UploadProtectMode;
            exPointer += Marshal.SizeOf(this.readerSetting.UploadProtectMode);
            Array.Copy(this.readerSetting.UploadPassword, 0, workData, exPointer, this.readerSetting.UploadPassword.Length);
            exPointer += this.readerSetting.UploadPassword.Length;
            workData[exPointer] = this.readerSetting.Ictype;
            exPointer += Marshal.SizeOf(this.readerSetting.Ictype);
            workData[exPointer] = this.readerSetting.UseBuzzer;
            exPointer += Marshal.SizeOf(this.readerSetting.UseBuzzer);
            workData[exPointer] = this.readerSetting.LEDSettings;
            exPointer += Marshal.SizeOf(this.readerSetting.LEDSettings);
            workData[exPointer] = this.readerSetting.LockMode;
            exPointer += Marshal.SizeOf(this.readerSetting.LockMode);
            Array.Copy(BitConverter.GetBytes(this.readerSetting.ReadingLockTime), 0, workData, exPointer, Marshal.SizeOf(this.readerSetting.ReadingLockTime));
            exPointer += Marshal.SizeOf(this.readerSetting.ReadingLockTime);
            workData[exPointer] = this.readerSetting.ReadingDistance;
            exPointer += Marshal.SizeOf(this.readerSetting.ReadingDistance);
            workData[exPointer] = this.readerSetting.ReadTime;
            exPointer += Marshal.SizeOf(this.readerSetting.ReadTime);
            workData[exPointer] = this.readerSetting.ApplicationSettings;
            exPointer += Marshal.SizeOf(this.readerSetting.ApplicationSettings);
            Array.Copy(this.readerSetting.ApplicationDummy, 0, workData, exPointer, this.readerSetting.ApplicationDummy.Length);
            exPointer += this.readerSetting.ApplicationDummy.Length;
            Array.Copy(this.readerSetting.TransIpAddress, 0, workData, exPointer, this.readerSetting.TransIpAddress.Length);
            exPointer += this.readerSetting.TransIpAddress.Length;
            Array.Copy(BitConverter.GetBytes(this.readerSetting.TransPortNumber), 0, workData, exPointer, Marshal.SizeOf(this.readerSetting.TransPortNumber));
            exPointer += Marshal.SizeOf(this.readerSetting.TransPortNumber);
            Array.Copy(this.readerSetting.TransDummy1, 0, workData, exPointer, this.readerSetting.TransDummy1.Length);
            exPointer += this.readerSetting.TransDummy1.Length;
            workData[exPointer] = this.readerSetting.TopSize;
            exPointer += Marshal.SizeOf(this.readerSetting.TopSize);
            Array.Copy(this.readerSetting.TopDummy, 0, workData, exPointer, this.readerSetting.TopDummy.Length);
            exPointer += this.readerSetting.TopDummy.Length;
            Array.Copy(this.readerSetting.TopCode, 0, workData, exPointer, this.readerSetting.TopCode.Length);
            exPointer += this.readerSetting.TopCode.Length;
            workData[exPointer] = this.readerSetting.EndSize;
            exPointer += Marshal.SizeOf(this.readerSetting.EndSize);
            Array.Copy(this.readerSetting.EndDummy, 0, workData, exPointer, this.readerSetting.EndDummy.Length);
            exPointer += this.readerSetting.EndDummy.Length;
            Array.Copy(this.readerSetting.EndCode, 0, workData, exPointer, this.readerSetting.EndCode.Length);
            exPointer += this.readerSetting.EndCode.Length;
            Array.Copy(BitConverter.GetBytes(this.readerSetting.TransOption), 0, workData, exPointer, Marshal.SizeOf(this.readerSetting.TransOption));
            exPointer += Marshal.SizeOf(this.readerSetting.TransOption);
            Array.Copy(this.readerSetting.TransDummy2, 0, workData, exPointer, this.readerSetting.TransDummy2.Length);
            exPointer += this.readerSetting.TransDummy2.Length;
            workData[exPointer] = this.readerSetting.FeliCaName1;
            exPointer += Marshal.SizeOf(this.readerSetting.FeliCaName1);
            workData[exPointer] = this.readerSetting.FeliCaName2;
            exPointer += Marshal.SizeOf(this.readerSetting.FeliCaName2);
            Array.Copy(this.readerSetting.LastDummy, 0, workData, exPointer, this.readerSetting.LastDummy.Length);

            return workData;
        }

        /// <summary>
        /// Get reader settings header byte data for compute CRC
        /// </summary>
        /// <returns></returns>
        private byte[] GetReaderSettingHeaderCRC()
        {
            // As with the tag header, the result field CRCHeaderArea is left out, and
            // CRCRFIDReaderSettings must already hold its final value.
            var workData = new byte[Marshal.SizeOf(this.readerHeaderArea) - Marshal.SizeOf(this.readerHeaderArea.CRCHeaderArea)];
            int exPointer = 0;
            workData[exPointer] = this.readerHeaderArea.TypeCode;
            exPointer += Marshal.SizeOf(this.readerHeaderArea.TypeCode);
            workData[exPointer] = this.readerHeaderArea.RequiredSoftwareVersion;
            exPointer += Marshal.SizeOf(this.readerHeaderArea.RequiredSoftwareVersion);
            Array.Copy(this.readerHeaderArea.Dummy, 0, workData, exPointer, this.readerHeaderArea.Dummy.Length);
            exPointer += this.readerHeaderArea.Dummy.Length;
            Array.Copy(BitConverter.GetBytes(this.readerHeaderArea.CRCRFIDReaderSettings), 0, workData, exPointer, Marshal.SizeOf(this.readerHeaderArea.CRCRFIDReaderSettings));
            exPointer += Marshal.SizeOf(this.readerHeaderArea.CRCRFIDReaderSettings);
            Array.Copy(this.readerHeaderArea.Dummy2, 0, workData, exPointer, this.readerHeaderArea.Dummy2.Length);

            return workData;
        }

        /// <summary>
        /// Get data from serialize object's variable
        /// </summary>
        /// <param name="dc">Project DC</param>
        internal override void GetData(BaseDC dc)
        {
            // Requires a ProjectDC; reader fields on the model are overwritten, and stored tags
            // are added to whatever list the model already holds.
            var projectDC = (ProjectDC)dc;
            this.GetReaderSettingData(projectDC);
            // The character code is copied into the model before GetTagListData because that
            // method decodes the tag names with the encoding derived from projectDC.CharacterCode.
            projectDC.CharacterCode = (CharCode)Convert.ToInt32(this.tagListHeaderArea.CharacterCode);
            this.GetTagListData(projectDC);
            this.GetKWRCData(projectDC);
        }

        /// <summary>
        /// Get data from KWRC serialize object's variable
        /// </summary>
        /// <param name="projectDC">Project DC</param>
        private void GetKWRCData(ProjectDC projectDC)
        {
            // The stored password bytes go into PasswordHash, not Password; SetKWRCData reuses
            // them when Password is empty, so a load and save keeps the same bytes without the
            // plain text.
            projectDC.IsPasswordChecked = this.kw2dProject.UseOpenPassword == 1;
            if (projectDC.IsPasswordChecked)
            {
                projectDC.PasswordHash = this.kw2dProject.OpenPassword;
            }
        }

        /// <summary>
        /// Get data from tag serialize object's variable
        /// </summary>
        /// <param name="projectDC">Project DC</param>
        private void GetTagListData(ProjectDC projectDC)
        {
            // Entries are appended to the model's list, which is not cleared here, so each call
            // adds one entry per stored tag.
            var tagInfoDCList = projectDC.TagInfoDCList;
            var tagInfoDC = new TagInfoDC();
            foreach (var tagInfoStruct in this.tagInfoStructList)
            {
                tagInfoDC = new TagInfoDC();
                // Reads the same Setting bit positions that SetTagListData writes, with bit 5
                // inverted back into IsProtected.
                tagInfoDC.IsEnabled = GlobalFunction.GetBitAtPosition(tagInfoStruct.Setting, 0);
                tagInfoDC.CanReset = GlobalFunction.GetBitAtPosition(tagInfoStruct.Setting, 1);
                tagInfoDC.IsProtected = !GlobalFunction.GetBitAtPosition(tagInfoStruct.Setting, 5);
                tagInfoDC.MasterTag = this.GetMasterTagFromSo(tagInfoStruct.Setting);
                // The UID bytes become hex text again, two digits per byte, limited to
                // UidSizeInByte bytes; UID bytes 0x1F 0x3C with size 2 give "1f3c".
                tagInfoDC.UID = Encoding.ASCII.GetString(this.ConvertUidBinary2Ascii(tagInfoStruct.UID, tagInfoStruct.UidSizeInByte));
                // The byte is widened to uint through its decimal string, so 200 stays 200.
                tagInfoDC.Authority = uint.Parse(tagInfoStruct.Authority.ToString());
                tagInfoDC.Name1 = GlobalFunction.Bytes2String(tagInfoStruct.Field1, GlobalFunction.GetEncoding(projectDC.CharacterCode));
                tagInfoDC.Name2 = GlobalFunction.Bytes2String(tagInfoStruct.Field2, GlobalFunction.GetEncoding(projectDC.CharacterCode));
                tagInfoDCList.Add(tagInfoDC);
            }
        }

        /// <summary>
        /// Set masert tag setting value from serialize tag data
        /// </summary>
        /// <param name="value">Master tag</param>
        /// <returns>Master tag data</returns>
        private MasterTagItem GetMasterTagFromSo(byte value)
        {
            // Any combination other than the three patterns below, such as bits 2 and 3 both set,
            // falls back to None.
            var masterTagValue = MasterTagItem.None;

            var bit2 = GlobalFunction.GetBitAtPosition(value, 2);
            var bit3 = GlobalFunction.GetBitAtPosition(value, 3);
            var bit4 = GlobalFunction.GetBitAtPosition(value, 4);
            // Bit 4 takes part in every check: a Setting with bits 2 and 4 set is not Register but
            // None.
            if (bit2 && !bit3 && !bit4)
            {
                masterTagValue = MasterTagItem.Register;
            }
            else if (bit3 && !bit2 && !bit4)
            {
                masterTagValue = MasterTagItem.Delete;
            }
            else if (!bit2 && !bit3 && !bit4)
            {
                masterTagValue = MasterTagItem.None;
            }

            return masterTagValue;
        }

        /// <summary>
        /// Get data from RFR serialize object variable
        /// </summary>
        /// <param name="projectDC">Project DC</param>
        private void GetReaderSettingData(ProjectDC projectDC)
        {
            // Values are written onto the model's existing ReaderSettingDC and its connection
            // list, which must already hold at least five entries.
            var readerSettingDC = projectDC.ReaderSettingDC;
            readerSettingDC.Name = GlobalFunction.Bytes2String(this.readerSetting.Name, Encoding.ASCII);
            readerSettingDC.IpAddress = GlobalFunction.Bytes2IP(this.readerSetting.IPAddress);
            readerSettingDC.SubnetMask = GlobalFunction.Bytes2IP(this.readerSetting.SubnetMask);
            readerSettingDC.DefaultGateway = GlobalFunction.Bytes2IP(this.readerSetting.DefaultGateway);
            // A 502 protocol byte of 15 maps straight to NotUseForDemo; any other value goes
            // through GetProtocol with the maintenance and validity flags off.
            if (this.readerSetting.Protocol502 == 15)
            {
                readerSettingDC.ConnectionSettingDCList[0].CommunicationMode = CommunicationType.NotUseForDemo;
            }
            else
            {
                readerSettingDC.ConnectionSettingDCList[0].CommunicationMode = this.GetProtocol(this.readerSetting.Protocol502, isMaintenance: false, isValid: false);
            }

            if (readerSettingDC.ConnectionSettingDCList[0].CommunicationMode == CommunicationType.CCLinkSlave)
            {
                byte highByte = 0;
                byte lowByte = 0;
                // GetBytesFromShort splits the option value: lowByte holds the flag bits and highByte
                // holds the send wait time, matching what SetReaderSettingData writes.
                GlobalFunction.GetBytesFromShort(this.readerSetting.Option502, out highByte, out lowByte);
                readerSettingDC.ConnectionSettingDCList[0].AccessControl = GlobalFunction.GetBitAtPosition(lowByte, 0);
                readerSettingDC.ConnectionSettingDCList[0].SetRYRWwValue = GlobalFunction.GetBitAtPosition(lowByte, 7) ? RYRWwValueType.Reset : RYRWwValueType.Keep;
                readerSettingDC.ConnectionSettingDCList[0].SendWaitTime = Convert.ToInt32(highByte);
            }
            else
            {
                readerSettingDC.ConnectionSettingDCList[0].AccessControl = GlobalFunction.GetBitAtPosition(this.readerSetting.Option502, 0);
            }
            // Filter addresses are copied into the model only when the access bit is set, so with
            // access control off the model keeps its previous AccessIPAddress; the same holds for
            // every entry below.
            if (readerSettingDC.ConnectionSettingDCList[0].AccessControl)
            {
                readerSettingDC.ConnectionSettingDCList[0].AccessIPAddress = GlobalFunction.Bytes2IP(this.readerSetting.IPAddressFilter502);
            }
            // Each entry passes its own maintenance and validity flags to GetProtocol; entry 1
            // leaves the validity argument at its default.
            readerSettingDC.ConnectionSettingDCList[1].CommunicationMode = this.GetProtocol(this.readerSetting.Protocol503, isMaintenance: true);
            readerSettingDC.ConnectionSettingDCList[1].AccessControl = GlobalFunction.GetBitAtPosition(this.readerSetting.Option503, 0);
            if (readerSettingDC.ConnectionSettingDCList[1].AccessControl)
            {
                readerSettingDC.ConnectionSettingDCList[1].AccessIPAddress = GlobalFunction.Bytes2IP(this.readerSetting.IPAddressFilter503);
            }
            readerSettingDC.ConnectionSettingDCList[2].CommunicationMode = this.GetProtocol(this.readerSetting.Protocol504, isMaintenance: true, isValid: false);
            readerSettingDC.ConnectionSettingDCList[2].AccessControl = GlobalFunction.GetBitAtPosition(this.readerSetting.Option504, 0);
            if (readerSettingDC.ConnectionSettingDCList[2].AccessControl)
            {
                readerSettingDC.ConnectionSettingDCList[2].AccessIPAddress = GlobalFunction.Bytes2IP(this.readerSetting.IPAddressFilter504);
            }
            // Entry 3 has only its access bit and filter restored; its communication mode in the
            // model is not touched.
            readerSettingDC.ConnectionSettingDCList[3].AccessControl = GlobalFunction.GetBitAtPosition(this.readerSetting.Option2101, 0);
            if (readerSettingDC.ConnectionSettingDCList[3].AccessControl)
            {
                readerSettingDC.ConnectionSettingDCList[3].AccessIPAddress = GlobalFunction.Bytes2IP(this.readerSetting.IPAddressFilter2101);
            }
            readerSettingDC.ConnectionSettingDCList[4].CommunicationMode = this.GetProtocol(this.readerSetting.Protocol2102, isMaintenance: false, isValid: false);
            readerSettingDC.ConnectionSettingDCList[4].AccessControl = GlobalFunction.GetBitAtPosition(this.readerSetting.Option2102, 0);
            if (readerSettingDC.ConnectionSettingDCList[4].AccessControl)
            {
                readerSettingDC.ConnectionSettingDCList[4].AccessIPAddress = GlobalFunction.Bytes2IP(this.readerSetting.IPAddressFilter2102);
            }
            // Protection counts as on only when the mode byte is exactly 1; any other value reads
            // as off and leaves the model's password unchanged.
            readerSettingDC.UseDownloadPassword = this.readerSetting.DownloadProtectMode == 1;
            if (readerSettingDC.UseDownloadPassword)
            {
                readerSettingDC.DownloadPassword = GlobalFunction.Bytes2String(this.readerSetting.DownloadPassword, Encoding.ASCII);
            }
            readerSettingDC.UseUploadPassword = this.readerSetting.UploadProtectMode == 1;
            if (readerSettingDC.UseUploadPassword)
            {
                readerSettingDC.UploadPassword = GlobalFunction.Bytes2String(this.readerSetting.UploadPassword, Encoding.ASCII);
            }
            readerSettingDC.UseICTypeA = GlobalFunction.GetBitAtPosition(this.readerSetting.Ictype, 0);
            readerSettingDC.UseICTypeV = GlobalFunction.GetBitAtPosition(this.readerSetting.Ictype, 2);
            readerSettingDC.UseICTypeF = GlobalFunction.GetBitAtPosition(this.readerSetting.Ictype, 3);
            readerSettingDC.UseStoreFeliCaBlockData = GlobalFunction.GetBitAtPosition(this.readerSetting.Ictype, 4);
            readerSettingDC.UseTriggerBuzzer = GlobalFunction.GetBitAtPosition(this.readerSetting.UseBuzzer, 0);
            readerSettingDC.UseLED = GlobalFunction.GetBitAtPosition(this.readerSetting.LEDSettings, 0);
            readerSettingDC.TurnOffRunning = GlobalFunction.GetBitAtPosition(this.readerSetting.LEDSettings, 1);
            readerSettingDC.LockModeSetting = this.GetLockMode(this.readerSetting.LockMode);
            readerSettingDC.LockingSecond = Convert.ToInt32(this.readerSetting.ReadingLockTime);
            readerSettingDC.ReadingDistance = Convert.ToInt32(this.readerSetting.ReadingDistance);
            // The stored 1-based index goes through GlobalFunction.GetReadTime to recover the
            // model value.
            readerSettingDC.ReadTime = Convert.ToInt32(GlobalFunction.GetReadTime(Convert.ToInt32(this.readerSetting.ReadTime)));
            readerSettingDC.IsSubnetChecked = GlobalFunction.GetBitAtPosition(this.readerSetting.ApplicationSettings, 0);
            readerSettingDC.IsDefaultGatewayChecked = GlobalFunction.GetBitAtPosition(this.readerSetting.ApplicationSettings, 1);
            readerSettingDC.TransmissionSetting.IpAddress = GlobalFunction.Bytes2IP(this.readerSetting.TransIpAddress);
            readerSettingDC.TransmissionSetting.PortNo = Convert.ToInt32(this.readerSetting.TransPortNumber);
            readerSettingDC.TransmissionSetting.TopSize = this.readerSetting.TopSize;
            readerSettingDC.TransmissionSetting.TopByte = this.readerSetting.TopCode;
            readerSettingDC.TransmissionSetting.EndSize = this.readerSetting.EndSize;
            readerSettingDC.TransmissionSetting.EndByte = this.readerSetting.EndCode;
            readerSettingDC.TransmissionSetting.ChkPingSend = GlobalFunction.GetBitAtPosition(this.readerSetting.TransOption, 0);
            readerSettingDC.TransmissionSetting.ChkResponsedData = GlobalFunction.GetBitAtPosition(this.readerSetting.TransOption, 6);
            readerSettingDC.TransmissionSetting.ChkMaintainConnection = GlobalFunction.GetBitAtPosition(this.readerSetting.TransOption, 7);
            // Bit 8 is inverted back, matching the write side where a set bit means cut-off is
            // off.
            readerSettingDC.TransmissionSetting.CutOffMoreOneMin = !GlobalFunction.GetBitAtPosition(this.readerSetting.TransOption, 8);
            readerSettingDC.TransmissionSetting.SecondPeriod = GlobalFunction.GetByteValueAtSomePostion(this.readerSetting.TransOption, 1, 5, 1);
            readerSettingDC.FeliCaName1 = (FeliCaName)Convert.ToInt32(this.readerSetting.FeliCaName1);
            readerSettingDC.FeliCaName2 = (FeliCaName)Convert.ToInt32(this.readerSetting.FeliCaName2);
        }

        /// <summary>
        /// Get lock mode from lock mode value
        /// </summary>
        /// <param name="lockModeValue">Lock mode value</param>
        /// <returns>Lock mode setting</returns>
        private LockModeType GetLockMode(byte lockModeValue)
        {
            // A byte with neither bit 0 nor bit 1 set, such as 0 or 4, reads as Time.
            var lockMode = LockModeType.Time;
            if (GlobalFunction.GetBitAtPosition(lockModeValue, 1))
            {
                lockMode = LockModeType.Holding;
            }
            else if (GlobalFunction.GetBitAtPosition(lockModeValue, 0))
            {
                lockMode = LockModeType.Disabled;
            }
            else
            {
                lockMode = LockModeType.Time;
            }

            return lockMode;
        }

        /// <summary>
        /// Get password 
        /// </summary>
        /// <returns>Password data</returns>
        internal override byte[] GetPassword()
        {
            // Returns null unless the open-password flag is exactly 1, otherwise the stored
            // password bytes.
            byte[] password = null;
            if (this.kw2dProject.UseOpenPassword == 1)
            {
                password = this.kw2dProject.OpenPassword;
            }

            return password;
        }

        /// <summary>
        /// Get data version from RFR file
        /// </summary>
        /// <returns>File version</returns>
        internal override byte GetFileVersionNo()
        {
            // Holds whichever version SetKWRCData, SetKWRCDataOnly or ReadKWRCProject set last.
            return this.kw2dProject.FileVersion;
        }
        
        /// <summary>
        /// Returns the keyword bytes as read from the container or as the constructor set them;
        /// WriteKWRCProject writes the same array at the start of the file.
        /// </summary>
        internal override byte[] GetKeyWord()
        {
            return this.kw2dProject.ProjectKeyWord;
        }

        /// <summary>
        /// Get compiled hash code via program
        /// </summary>
        /// <returns></returns>
        internal override byte[] CompileStream()
        {
            // compiledHashCode is computed by this class from the container bytes during the last
            // read or write and is null before either; GetHashData returns the hash stored in the
            // file, so the two can be compared.
            return this.compiledHashCode;
        }

        /// <summary>
        /// Get source hash code for checking
        /// </summary>
        /// <returns>Source hash code</returns>
        internal override byte[] GetHashData()
        {
            // Holds the hash read from the end of the container, as opposed to CompileStream,
            // which returns the one computed from the bytes.
            return this.kw2dProject.HashCode;
        }

        /// <summary>
        /// Set default KWRC project data
        /// </summary>
        internal override void SetDefaultProjectStruct()
        {
            // Replaces the container struct, discarding any keyword, version, password, section
            // sizes and hash read earlier.
            this.kw2dProject = new KW2DProject(true);
        }
        #endregion Internal function

        #region private function

        /// <summary>
        /// Get KWRC's bytes data size
        /// </summary>
        /// <returns></returns>
        private int GetSize()
        {
            // Counts the container header plus the two compressed sections but not the trailing
            // hash, so it is the number of bytes hashed. It depends on SizeReaderSetting and
            // SizeTagList, which must hold the final section sizes before it is called; with
            // sections of 300 and 500 bytes the result is the fixed header size plus 800.
            return Marshal.SizeOf(this.kw2dProject.ProjectKeyWord[0]) * this.kw2dProject.ProjectKeyWord.Length +
                   Marshal.SizeOf(this.kw2dProject.FileVersion) +
                   Marshal.SizeOf(this.kw2dProject.UseOpenPassword) +
                   Marshal.SizeOf(this.kw2dProject.OpenPassword[0]) * this.kw2dProject.OpenPassword.Length +
                   Marshal.SizeOf(this.kw2dProject.PointerReaderSetting) +
                   Marshal.SizeOf(this.kw2dProject.SizeReaderSetting) +
                   Marshal.SizeOf(this.kw2dProject.SizeTagList) +
                   Marshal.SizeOf(this.kw2dProject.Dummy[0]) * this.kw2dProject.Dummy.Length +
                   this.kw2dProject.SizeReaderSetting +
                   this.kw2dProject.SizeTagList;
        }

        /// <summary>
        /// Write KWRC binary data to KWRC file
        /// </summary>
        /// <param name="fileName">File name</param>
        private void WriteKWRCProject(string fileName)
        {
            // A FileStream opened with only FileMode.Create allows reading as well as writing,
            // which MakeHashCodeWithBytes needs to read the header and sections back from the same
            // stream.
            using (var innerFileStream = new FileStream(fileName, FileMode.Create))
            {
                using (var wBinaryWriter = new BinaryWriter(innerFileStream))
                {
                    wBinaryWriter.Flush();

                    //Write header
                    wBinaryWriter.Write(this.kw2dProject.ProjectKeyWord);
                    wBinaryWriter.Write(this.kw2dProject.FileVersion);
                    wBinaryWriter.Write(this.kw2dProject.UseOpenPassword);
                    wBinaryWriter.Write(this.kw2dProject.OpenPassword);
                    wBinaryWriter.Write(this.kw2dProject.PointerReaderSetting);
                    // Records where the two size fields go; they are skipped now with a Seek of
                    // two int sizes, 8 bytes, and filled in once the sections are written.
                    var position = wBinaryWriter.BaseStream.Position;
                    wBinaryWriter.Seek(Marshal.SizeOf(this.kw2dProject.SizeReaderSetting) + Marshal.SizeOf(this.kw2dProject.SizeTagList), SeekOrigin.Current);
                    wBinaryWriter.Write(this.kw2dProject.Dummy);
                    var endPosition = wBinaryWriter.BaseStream.Position;
                    // The compressed RFR and TAG files are appended after the header, and each
                    // size is derived from stream positions: the RFR size is measured from
                    // endPosition and the TAG size is what follows it.
                    this.WriteSpecifiedStream(wBinaryWriter, GlobalVariable.CompressedRfrFile);
                    this.kw2dProject.SizeReaderSetting = (int)(wBinaryWriter.BaseStream.Position - endPosition);
                    this.WriteSpecifiedStream(wBinaryWriter, GlobalVariable.CompressedTagFile);
                    // Example: with the header ending at 100, a position of 400 after RFR and 900
                    // after TAG, SizeReaderSetting is 300 and SizeTagList is 900 - 100 - 300 =
                    // 500.
                    this.kw2dProject.SizeTagList = (int)(wBinaryWriter.BaseStream.Position - endPosition - this.kw2dProject.SizeReaderSetting);

                    //Write hash 
                    endPosition = wBinaryWriter.BaseStream.Position;
                    // The sizes go back into their reserved slots before hashing, so the hashed
                    // header carries the real section sizes.
                    wBinaryWriter.BaseStream.Position = position;
                    wBinaryWriter.Write(this.kw2dProject.SizeReaderSetting);
                    wBinaryWriter.Write(this.kw2dProject.SizeTagList);
                    // The hash is computed over the first GetSize bytes, from the start of the
                    // file to the end of the tag section, and kept in compiledHashCode.
                    this.compiledHashCode = this.MakeHashCodeWithBytes(innerFileStream);

                    //Write data to binary file
                    wBinaryWriter.BaseStream.Position = endPosition;
                    // The hash goes right after the tag section, where ReadKWRCProject expects it
                    // after consuming both sections.
                    wBinaryWriter.Write(this.compiledHashCode);
                }
            }
        }

        /// <summary>
        /// Convert file stream into hash code
        /// </summary>
        /// <param name="fs">File stream</param>
        /// <returns>Hash code</returns>
        private byte[] MakeHashCodeWithBytes(FileStream fs)
        {
            byte[] hashCode = null;
            // Rewinding is required because both callers leave the position past the header.
            fs.Position = 0;
            var tmpByteArray = new byte[this.GetSize()];
            // The hash is taken over the whole buffer whenever Read returns a count above 0; a
            // return of 0 leaves the result null.
            if (fs.Read(tmpByteArray, 0, tmpByteArray.Length) > 0)
            {
                hashCode = GlobalFunction.GetHashCode(tmpByteArray);
            }

            return hashCode;
        }

        /// <summary>
        /// Write reader setting binary data into RFR file
        /// </summary>
        /// <param name="fileName">File name</param>
        private void WriteReaderSetting(string fileName)
        {
            // The image is overwritten each time; BinaryWriter writes each byte array raw without
            // a length prefix and each multi-byte number in little-endian order.
            using (var innerFileStream = File.Open(fileName, FileMode.Create, FileAccess.Write))
            {
                using (var wBinaryWriter = new BinaryWriter(innerFileStream))
                {
                    wBinaryWriter.Flush();
                    // CRCHeaderArea comes first in the file although it is the value computed
                    // last, and the CRC helpers mirror this order starting from the field after
                    // it.
                    wBinaryWriter.Write(this.readerHeaderArea.CRCHeaderArea);
                    wBinaryWriter.Write(this.readerHeaderArea.TypeCode);
                    wBinaryWriter.Write(this.readerHeaderArea.RequiredSoftwareVersion);
                    wBinaryWriter.Write(this.readerHeaderArea.Dummy);
                    wBinaryWriter.Write(this.readerHeaderArea.CRCRFIDReaderSettings);
                    wBinaryWriter.Write(this.readerHeaderArea.Dummy2);

                    // The settings follow the header directly in the same order as
                    // GetReaderSettingDataCRC and ReadReaderSetting; a change to one of these
                    // three sequences has to be made in all of them for the CRC and the parsing to
                    // agree.
                    wBinaryWriter.Write(this.readerSetting.Name);
                    wBinaryWriter.Write(this.readerSetting.IPAddress);
                    wBinaryWriter.Write(this.readerSetting.SubnetMask);
                    wBinaryWriter.Write(this.readerSetting.DefaultGateway);
                    wBinaryWriter.Write(this.readerSetting.Protocol502);
                    wBinaryWriter.Write(this.readerSetting.Dummy502);
                    wBinaryWriter.Write(this.readerSetting.Option502);
                    wBinaryWriter.Write(this.readerSetting.IPAddressFilter502);
                    wBinaryWriter.Write(this.readerSetting.Protocol503);
                    wBinaryWriter.Write(this.readerSetting.Dummy503);
                    wBinaryWriter.Write(this.readerSetting.Option503);
                    wBinaryWriter.Write(this.readerSetting.IPAddressFilter503);
                    wBinaryWriter.Write(this.readerSetting.Protocol504);
                    wBinaryWriter.Write(this.readerSetting.Dummy504);
                    wBinaryWriter.Write(this.readerSetting.Option504);
                    wBinaryWriter.Write(this.readerSetting.IPAddressFilter504);
                    wBinaryWriter.Write(this.readerSetting.Protocol2101);
                    wBinaryWriter.Write(this.readerSetting.Dummy2101);
                    wBinaryWriter.Write(this.readerSetting.Option2101);
                    wBinaryWriter.Write(this.readerSetting.IPAddressFilter2101);
                    wBinaryWriter.Write(this.readerSetting.Protocol2102);
                    wBinaryWriter.Write(this.readerSetting.Dummy2102);
                    wBinaryWriter.Write(this.readerSetting.Option2102);
                    wBinaryWriter.Write(this.readerSetting.IPAddressFilter2102);
                    wBinaryWriter.Write(this.readerSetting.Dummy);
                    wBinaryWriter.Write(this.readerSetting.DownloadProtectMode);
                    wBinaryWriter.Write(this.readerSetting.DownloadPassword);
                    wBinaryWriter.Write(this.readerSetting.UploadProtectMode);
                    wBinaryWriter.Write(this.readerSetting.UploadPassword);
                    wBinaryWriter.Write(this.readerSetting.Ictype);
                    wBinaryWriter.Write(this.readerSetting.UseBuzzer);
                    wBinaryWriter.Write(this.readerSetting.LEDSettings);
                    wBinaryWriter.Write(this.readerSetting.LockMode);
                    wBinaryWriter.Write(this.readerSetting.ReadingLockTime);
                    wBinaryWriter.Write(this.readerSetting.ReadingDistance);
                    wBinaryWriter.Write(this.readerSetting.ReadTime);
                    wBinaryWriter.Write(this.readerSetting.ApplicationSettings);
                    wBinaryWriter.Write(this.readerSetting.ApplicationDummy);
                    wBinaryWriter.Write(this.readerSetting.TransIpAddress);
                    wBinaryWriter.Write(this.readerSetting.TransPortNumber);
                    wBinaryWriter.Write(this.readerSetting.TransDummy1);
                    wBinaryWriter.Write(this.readerSetting.TopSize);
                    wBinaryWriter.Write(this.readerSetting.TopDummy);
                    wBinaryWriter.Write(this.readerSetting.TopCode);
                    wBinaryWriter.Write(this.readerSetting.EndSize);
                    wBinaryWriter.Write(this.readerSetting.EndDummy);
                    wBinaryWriter.Write(this.readerSetting.EndCode);
                    wBinaryWriter.Write(this.readerSetting.TransOption);
                    wBinaryWriter.Write(this.readerSetting.TransDummy2);
                    wBinaryWriter.Write(this.readerSetting.FeliCaName1);
                    wBinaryWriter.Write(this.readerSetting.FeliCaName2);
                    wBinaryWriter.Write(this.readerSetting.LastDummy);
                }
            }
        }

        /// <summary>
        /// Write tag list binary data into tag file
        /// </summary>
        /// <param name="fileName">File name</param>
        private void WriteTagList(string fileName)
        {
            // Same layout pattern as the reader image: header with its CRC first, then the count
            // and padding, then each entry.
            using (var innerFileStream = File.Open(fileName, FileMode.Create, FileAccess.Write))
            {
                using (var wBinaryWriter = new BinaryWriter(innerFileStream))
                {
                    wBinaryWriter.Flush();
                    wBinaryWriter.Write(this.tagListHeaderArea.CRCHeaderArea);
                    wBinaryWriter.Write(this.tagListHeaderArea.TypeCode);
                    wBinaryWriter.Write(this.tagListHeaderArea.RequiredSoftwareVersion);
                    wBinaryWriter.Write(this.tagListHeaderArea.Dummy);
                    wBinaryWriter.Write(this.tagListHeaderArea.CRCTagList);
                    wBinaryWriter.Write(this.tagListHeaderArea.Field1Size);
                    wBinaryWriter.Write(this.tagListHeaderArea.Field2Size);
                    wBinaryWriter.Write(this.tagListHeaderArea.CharacterCode);
                    wBinaryWriter.Write(this.tagListHeaderArea.Dummy2);
                    // The count is written as a 2-byte short, which ReadTagList reads back with
                    // ReadInt16.
                    wBinaryWriter.Write(this.tagListMainData.TagCount);
                    wBinaryWriter.Write(this.tagListMainData.Dummy);

                    // Entries are written in list order, and their number matches TagCount because
                    // SetTagListData takes the count from this same list.
                    foreach (var tagInfoStruct in this.tagInfoStructList)
                    {
                        wBinaryWriter.Write(tagInfoStruct.Setting);
                        wBinaryWriter.Write(tagInfoStruct.UidSizeInByte);
                        wBinaryWriter.Write(tagInfoStruct.UID);
                        wBinaryWriter.Write(tagInfoStruct.Dummy);
                        wBinaryWriter.Write(tagInfoStruct.Authority);
                        wBinaryWriter.Write(tagInfoStruct.Field1);
                        wBinaryWriter.Write(tagInfoStruct.Field2);
                    }
                }
            }
        }

        /// <summary>
        /// Read KWRC data from KWRC file
        /// </summary>
        /// <param name="fileName">File name</param>
        private void ReadKWRCProject(string fileName)
        {
            // Every fixed-size read takes its length from the arrays currently in kw2dProject, so
            // the lengths are those of the struct in place when reading starts.
            using (var fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read))
            {
                using (var rBinaryReader = new BinaryReader(fileStream))
                {
                    // The keyword, version, password flag and password come first, then three
                    // ints: the reader pointer and the two section sizes.
                    this.kw2dProject.ProjectKeyWord = rBinaryReader.ReadBytes(this.kw2dProject.ProjectKeyWord.Length);
                    this.kw2dProject.FileVersion = rBinaryReader.ReadByte();
                    this.kw2dProject.UseOpenPassword = rBinaryReader.ReadByte();
                    this.kw2dProject.OpenPassword = rBinaryReader.ReadBytes(this.kw2dProject.OpenPassword.Length);
                    this.kw2dProject.PointerReaderSetting = rBinaryReader.ReadInt32();
                    this.kw2dProject.SizeReaderSetting = rBinaryReader.ReadInt32();
                    this.kw2dProject.SizeTagList = rBinaryReader.ReadInt32();
                    this.kw2dProject.Dummy = rBinaryReader.ReadBytes(this.kw2dProject.Dummy.Length);
                    // Both section sizes come from the file, so a negative size or a sum larger
                    // than the remaining bytes throws EndOfStreamException before anything is
                    // copied; the sum is done in long so two large ints cannot overflow.
                    long remainingLength = fileStream.Length - fileStream.Position;
                    if (this.kw2dProject.SizeReaderSetting < 0 ||
                        this.kw2dProject.SizeTagList < 0 ||
                        (long)this.kw2dProject.SizeReaderSetting + this.kw2dProject.SizeTagList > remainingLength)
                    {
                        throw new EndOfStreamException();
                    }
                    // The two sections are passed in order to WriteSpecifiedData with the
                    // compressed RFR and TAG paths and their sizes; these are the paths ReadData
                    // later unzips for the RFR and TAG types.
                    this.WriteSpecifiedData(rBinaryReader, GlobalVariable.CompressedRfrFile, this.kw2dProject.SizeReaderSetting);
                    this.WriteSpecifiedData(rBinaryReader, GlobalVariable.CompressedTagFile, this.kw2dProject.SizeTagList);
                    // The trailing hash follows both sections; the hash is then recomputed from
                    // the start of the stream over GetSize bytes, which uses the sizes just read.
                    this.kw2dProject.HashCode = rBinaryReader.ReadBytes(this.kw2dProject.HashCode.Length);
                    this.compiledHashCode = this.MakeHashCodeWithBytes(fileStream);
                }
            }
        }

        /// <summary>
        /// Read reader setting binary data from RFR file
        /// </summary>
        /// <param name="fileName">File name</param>
        private void ReadReaderSetting(string fileName)
        {
            // Reads the layout WriteReaderSetting writes, header first; the stored CRCs are loaded
            // but not checked here.
            using (var fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read))
            {
                using (var rBinaryReader = new BinaryReader(fileStream))
                {
                    this.readerHeaderArea.CRCHeaderArea = rBinaryReader.ReadUInt32();
                    this.readerHeaderArea.TypeCode = rBinaryReader.ReadByte();
                    this.readerHeaderArea.RequiredSoftwareVersion = rBinaryReader.ReadByte();
                    this.readerHeaderArea.Dummy = rBinaryReader.ReadBytes(this.readerHeaderArea.Dummy.Length);
                    this.readerHeaderArea.CRCRFIDReaderSettings = rBinaryReader.ReadUInt32();
                    this.readerHeaderArea.Dummy2 = rBinaryReader.ReadBytes(this.readerHeaderArea.Dummy2.Length);
                    this.readerSetting.Name = rBinaryReader.ReadBytes(this.readerSetting.Name.Length);
                    this.readerSetting.IPAddress = rBinaryReader.ReadBytes(this.readerSetting.IPAddress.Length);
                    this.readerSetting.SubnetMask = rBinaryReader.ReadBytes(this.readerSetting.SubnetMask.Length);
                    this.readerSetting.DefaultGateway = rBinaryReader.ReadBytes(this.readerSetting.DefaultGateway.Length);
                    this.readerSetting.Protocol502 = rBinaryReader.ReadByte();
                    this.readerSetting.Dummy502 = rBinaryReader.ReadByte();
                    // Option fields are 16-bit and read little-endian, matching the writer.
                    this.readerSetting.Option502 = rBinaryReader.ReadInt16();
                    this.readerSetting.IPAddressFilter502 = rBinaryReader.ReadBytes(this.readerSetting.IPAddressFilter502.Length);
                    this.readerSetting.Protocol503 = rBinaryReader.ReadByte();
                    this.readerSetting.Dummy503 = rBinaryReader.ReadByte();
                    this.readerSetting.Option503 = rBinaryReader.ReadInt16();
                    this.readerSetting.IPAddressFilter503 = rBinaryReader.ReadBytes(this.readerSetting.IPAddressFilter503.Length);
                    this.readerSetting.Protocol504 = rBinaryReader.ReadByte();
                    this.readerSetting.Dummy504 = rBinaryReader.ReadByte();
                    this.readerSetting.Option504 = rBinaryReader.ReadInt16();
                    this.readerSetting.IPAddressFilter504 = rBinaryReader.ReadBytes(this.readerSetting.IPAddressFilter504.Length);
                    this.readerSetting.Protocol2101 = rBinaryReader.ReadByte();
                    this.readerSetting.Dummy2101 = rBinaryReader.ReadByte();
                    this.readerSetting.Option2101 = rBinaryReader.ReadInt16();
                    this.readerSetting.IPAddressFilter2101 = rBinaryReader.ReadBytes(this.readerSetting.IPAddressFilter2101.Length);
                    this.readerSetting.Protocol2102 = rBinaryReader.ReadByte();
                    this.readerSetting.Dummy2102 = rBinaryReader.ReadByte();
                    this.readerSetting.Option2102 = rBinaryReader.ReadInt16();
                    this.readerSetting.IPAddressFilter2102 = rBinaryReader.ReadBytes(this.readerSetting.IPAddressFilter2102.Length);
                    this.readerSetting.Dummy = rBinaryReader.ReadBytes(this.readerSetting.Dummy.Length);
                    this.readerSetting.DownloadProtectMode = rBinaryReader.ReadByte();
                    this.readerSetting.DownloadPassword = rBinaryReader.ReadBytes(this.readerSetting.DownloadPassword.Length);
                    this.readerSetting.UploadProtectMode = rBinaryReader.ReadByte();
                    this.readerSetting.UploadPassword = rBinaryReader.ReadBytes(this.readerSetting.UploadPassword.Length);
                    this.readerSetting.Ictype = rBinaryReader.ReadByte();
                    this.readerSetting.UseBuzzer = rBinaryReader.ReadByte();
                    this.readerSetting.LEDSettings = rBinaryReader.ReadByte();
                    this.readerSetting.LockMode = rBinaryReader.ReadByte();
                    this.readerSetting.ReadingLockTime = rBinaryReader.ReadInt16();
                    this.readerSetting.ReadingDistance = rBinaryReader.ReadByte();
                    this.readerSetting.ReadTime = rBinaryReader.ReadByte();
                    this.readerSetting.ApplicationSettings = rBinaryReader.ReadByte();
                    this.readerSetting.ApplicationDummy = rBinaryReader.ReadBytes(this.readerSetting.ApplicationDummy.Length);
                    this.readerSetting.TransIpAddress = rBinaryReader.ReadBytes(this.readerSetting.TransIpAddress.Length);
                    this.readerSetting.TransPortNumber = rBinaryReader.ReadUInt16();
                    this.readerSetting.TransDummy1 = rBinaryReader.ReadBytes(this.readerSetting.TransDummy1.Length);
                    this.readerSetting.TopSize = rBinaryReader.ReadByte();
                    this.readerSetting.TopDummy = rBinaryReader.ReadBytes(this.readerSetting.TopDummy.Length);
                    this.readerSetting.TopCode = rBinaryReader.ReadBytes(this.readerSetting.TopCode.Length);
                    this.readerSetting.EndSize = rBinaryReader.ReadByte();
                    this.readerSetting.EndDummy = rBinaryReader.ReadBytes(this.readerSetting.EndDummy.Length);
                    this.readerSetting.EndCode = rBinaryReader.ReadBytes(this.readerSetting.EndCode.Length);
                    this.readerSetting.TransOption = rBinaryReader.ReadInt16();
                    this.readerSetting.TransDummy2 = rBinaryReader.ReadBytes(this.readerSetting.TransDummy2.Length);
                    this.readerSetting.FeliCaName1 = rBinaryReader.ReadByte();
                    this.readerSetting.FeliCaName2 = rBinaryReader.ReadByte();
                    this.readerSetting.LastDummy = rBinaryReader.ReadBytes(this.readerSetting.LastDummy.Length);
                }
            }
        }

        /// <summary>
        /// Read tag list binary data from tag file
        /// </summary>
        /// <param name="fileName">File name</param>
        private void ReadTagList(string fileName)
        {
            // Reads the layout WriteTagList writes; the CRCs are only loaded, and CompareTagList
            // checks them against values the caller supplies.
            using (var fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read))
            {
                using (var rBinaryReader = new BinaryReader(fileStream))
                {
                    this.tagListHeaderArea.CRCHeaderArea = rBinaryReader.ReadUInt32();
                    this.tagListHeaderArea.TypeCode = rBinaryReader.ReadByte();
                    this.tagListHeaderArea.RequiredSoftwareVersion = rBinaryReader.ReadByte();
                    this.tagListHeaderArea.Dummy = rBinaryReader.ReadBytes(this.tagListHeaderArea.Dummy.Length);
                    this.tagListHeaderArea.CRCTagList = rBinaryReader.ReadUInt32();
                    this.tagListHeaderArea.Field1Size = rBinaryReader.ReadByte();
                    this.tagListHeaderArea.Field2Size = rBinaryReader.ReadByte();
                    this.tagListHeaderArea.CharacterCode = rBinaryReader.ReadByte();
                    this.tagListHeaderArea.Dummy2 = rBinaryReader.ReadBytes(this.tagListHeaderArea.Dummy2.Length);

                    this.tagListMainData.TagCount = rBinaryReader.ReadInt16();
                    this.tagListMainData.Dummy = rBinaryReader.ReadBytes(this.tagListMainData.Dummy.Length);
                    // TagCount is a short from the file, so a negative count reads no entries;
                    // each entry read is appended to the existing list.
                    for (int i = 0; i < this.tagListMainData.TagCount; i++)
                    {
                        var tagInfoStruct = new TagInfoStruct(true);
                        tagInfoStruct.Setting = rBinaryReader.ReadByte();
                        tagInfoStruct.UidSizeInByte = rBinaryReader.ReadByte();
                        tagInfoStruct.UID = rBinaryReader.ReadBytes(tagInfoStruct.UID.Length);
                        tagInfoStruct.Dummy = rBinaryReader.ReadBytes(tagInfoStruct.Dummy.Length);
                        tagInfoStruct.Authority = rBinaryReader.ReadByte();
                        tagInfoStruct.Field1 = rBinaryReader.ReadBytes(tagInfoStruct.Field1.Length);
                        tagInfoStruct.Field2 = rBinaryReader.ReadBytes(tagInfoStruct.Field2.Length);
                        this.tagInfoStructList.Add(tagInfoStruct);
                    }
                }
            }
        }

        /// <summary>
        /// Convert uid list binary to ascii
        /// </summary>
        /// <param name="binary">Uid list that save binary</param>
        /// <param name="uidSizeInByte">Uid size</param>
        /// <returns>Uid list that code via ascii</returns>
        private byte[] ConvertUidBinary2Ascii(byte[] binary, uint uidSizeInByte)
        {
            var tmpByteList = new List<byte>();
            // Stops at the smaller of the stored size and the array length, so a size byte larger
            // than the UID array cannot read past it.
            for (int i = 0; i < uidSizeInByte && i < binary.Length; i++)
            {
                // Convert.ToString with base 16 gives lowercase digits, so the UID text comes back
                // in lowercase even when it was entered in uppercase.
                var highDigit = Convert.ToString((binary[i] & 0xF0) >> 4, 16);
                var lowDigit = Convert.ToString((binary[i] & 0x0F), 16);
                tmpByteList.Add(Encoding.ASCII.GetBytes(highDigit)[0]);
                tmpByteList.Add(Encoding.ASCII.GetBytes(lowDigit)[0]);
            }

            return tmpByteList.ToArray();
        }

        /// <summary>
        /// Compare hashcode
        /// </summary>
        /// <param name="headerCRC">Header hashcode</param>
        /// <param name="detailCRC">Detail hashcode</param>
        /// <returns>Same is true, Else is false</returns>
        internal override bool CompareTagList(uint headerCRC, uint detailCRC)
        {
            // Both stored CRCs must match; the values compared are those read from the file or set
            // by SetTagListData, with nothing recomputed here.
            return this.tagListHeaderArea.CRCHeaderArea == headerCRC &&
                   this.tagListHeaderArea.CRCTagList == detailCRC;
        }
        #endregion private function
    }
}
