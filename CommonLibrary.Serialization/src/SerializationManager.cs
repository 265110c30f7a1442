using System;
using System.Linq;
using CommonLibrary.Common;
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.Serialization.SerializationObject;
using System.IO;

namespace CommonLibrary.Serialization
{
    /// <summary>
    /// SerializationManager
    /// </summary>
    public class SerializationManager
    {
        #region Variables

        /// <summary>
        /// SO
        /// </summary>
        private BaseSO so;

        /// <summary>
        /// The inner default
        /// </summary>
        private static SerializationManager innerDefault = new SerializationManager();

        /// <summary>
        /// Gets or sets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static SerializationManager Instance
        {
            // Process-wide shared instance; replacing it redirects every caller that goes through
            // Instance, including SaveProject's own cleanup call.
            get { return SerializationManager.innerDefault; }
            set { SerializationManager.innerDefault = value; }
        }

        #endregion

        #region CTORs

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializationManager"/> class.
        /// </summary>
        public SerializationManager()
        {           
            // Every manager is bound to one serialization object for its lifetime; all reads and
            // writes below go through it.
            this.SetSingleSO();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the single SSO.
        /// </summary>
        private void SetSingleSO()
        {            
            // Only the KW2D format is handled, so the base-class virtuals are reached only through
            // this override.
            this.so = new KW2DSO();
        }

        /// <summary>
        /// Saves the project.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="projectDC">The project data container.</param>
        /// <param name="isDownload">if set to <c>true</c> [is download].</param>
        public void SaveProject(string fileName, ProjectDC projectDC, bool isDownload = false)
        {
            // Any failure here is logged and thrown on, so callers do not take a partly written
            // set of files for a save.
            try
            {
                // Outside compile mode, leftovers from an earlier save or open are removed before
                // a new working folder is made.
                if (!GlobalVariable.CompileMode)
                {
                    // This goes through the shared Instance, not this object, so a replaced
                    // Instance cleans up its own paths instead.
                    SerializationManager.Instance.DeleteProjectFile();
                }

                // Reuses the existing working folder when one is set; a new one is made only when
                // the path is empty.
                this.CreateWorkingDirectory();              

                // Set before the writes so the serialization object can see the download case, and
                // reset afterwards so later writes see false.
                this.so.IsDownloading = isDownload;
                // Paths must be rebuilt before writing because the working folder may have just
                // changed.
                this.InitializeGlobalVariable();
               
                this.so.SetData(projectDC);
                // The reader and tag files go to fixed paths in the working folder, so no file
                // name is passed; the package written last is the only one that uses fileName.
                this.so.WriteData(string.Empty, FileType.RFR);
                this.so.WriteData(string.Empty, FileType.TAG);              
                // Written last because the package is built from the reader and tag files produced
                // just above.
                this.so.WriteData(fileName, FileType.KWRC);

                // Not reached when a write throws, so IsDownloading can stay true after a failed
                // save.
                this.so.IsDownloading = false;
            }
#pragma warning disable 168
            catch (Exception ex)
#pragma warning restore 168
            {
                //============ Error logging ============
                CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog log = new CommonLibrary.GlobalHelper.ExceptionManager.ErrorLog(ex.Message, ex.StackTrace);
                CommonLibrary.GlobalHelper.ExceptionManager.ExceptionManager.Instance.AddErrorLog(log);
                throw;
            }
        }

        /// <summary>
        /// Deletes the project file.
        /// </summary>
        /// <param name="judgeCompileMode">if set to <c>true</c> [judge compile mode].</param>
        /// <param name="uploadPath">The upload path.</param>
        public void DeleteProjectFile(bool judgeCompileMode = false, string uploadPath = "")
        {
            // With judgeCompileMode false the folder is always removed; with true it is removed
            // only in compile mode.
            if ((!judgeCompileMode || GlobalVariable.CompileMode) && !string.IsNullOrEmpty(GlobalVariable.TemporaryWorkingFolder))
            {
                //// Delete working folder
                DirectoryInfo dir = new DirectoryInfo(GlobalVariable.TemporaryWorkingFolder);
                if (Directory.Exists(dir.FullName))
                {
                    // Recursive delete; the path is cleared only after a successful delete, so
                    // CreateWorkingDirectory will make a fresh folder next time.
                    Directory.Delete(dir.FullName, true);
                    // An empty path is the signal to CreateWorkingDirectory that a new folder is
                    // needed.
                    GlobalVariable.TemporaryWorkingFolder = string.Empty;
                }
            }

            // The compressed paths are not cleared, so later calls may try to delete the same
            // names again; File.Exists makes that harmless.
            if (!string.IsNullOrEmpty(GlobalVariable.CompressedRfrFile))
            {
                if (File.Exists(GlobalVariable.CompressedRfrFile))
                {
                    File.Delete(GlobalVariable.CompressedRfrFile);
                }
            }

            if (!string.IsNullOrEmpty(GlobalVariable.CompressedTagFile))
            {
                if (File.Exists(GlobalVariable.CompressedTagFile))
                {
                    File.Delete(GlobalVariable.CompressedTagFile);
                }
            }

            // An empty uploadPath means no project file is deleted.
            if (!string.IsNullOrEmpty(uploadPath))
            {
                //// Delete compressed project file. 
                if (File.Exists(uploadPath))
                {
                    File.Delete(uploadPath);
                }
            }           
        }

        /// <summary>
        /// Gets the reader setting required software version.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>Return value.</returns>
        public byte GetReaderSettingRequiredSoftwareVersion(string fileName)
        {
            // Reads the header layout shared by RFIDReaderHeaderArea and TagListHeaderArea: 4-byte
            // CRC, 1-byte TypeCode, then the version byte at offset 5.
            byte bResult;

            using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader br = new BinaryReader(fs))
                {
                    // Skips the CRC field.
                    br.ReadUInt32();
                    // Skips TypeCode.
                    br.ReadByte();
                    // Throws EndOfStreamException if the file is shorter than 6 bytes.
                    bResult = br.ReadByte();
                }
            }

            return bResult;
        }

        /// <summary>
        /// Gets the tag list required software version.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>Return value.</returns>
        public byte GetTagListRequiredSoftwareVersion(string fileName)
        {
            // Same layout and offset as the reader-setting header, because both header structs
            // begin with the same fields.
            byte bResult;

            using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader br = new BinaryReader(fs))
                {
                    br.ReadUInt32();
                    br.ReadByte();
                    bResult = br.ReadByte();
                }
            }

            return bResult;
        }

        /// <summary>
        /// Creates the upload project.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="rfrVersion">The RFR version.</param>
        /// <param name="tagVersion">The tag version.</param>
        public void CreateUploadProject(string fileName, byte rfrVersion, byte tagVersion)           
        {
            // Builds a package from files already present in the working folder, so
            // PrepareDataUpload must have run first to set the paths.
            this.so.SetDefaultProjectStruct();                      
            // Compression must finish before the package write that follows, because that write
            // reads the compressed files.
            this.so.ZipFile(GlobalVariable.OrginRfrFile, GlobalVariable.CompressedRfrFile);            
            this.so.ZipFile(GlobalVariable.OrginTagFile, GlobalVariable.CompressedTagFile);                                    
            this.so.IsDownloading = false;
            // The caller supplies the version bytes here instead of having them read from project
            // data.
            this.so.SetKWRCDataOnly(rfrVersion, tagVersion);
            // Uses KWRC package writing, like the last step of SaveProject.
            this.so.WriteData(fileName, FileType.KWRC);            
            // With default arguments the working folder and both compressed files are always
            // removed once the package is written.
            this.DeleteProjectFile();
        }

        /// <summary>
        /// Initializes the global variable.
        /// </summary>
        private void InitializeGlobalVariable()
        {           
            // Example: a folder of C:\w\KWRC~2024 gives C:\w\KWRC~2024\KWRC.rfr.
            GlobalVariable.OrginRfrFile = GlobalVariable.TemporaryWorkingFolder + Path.DirectorySeparatorChar + "KWRC.rfr";
            GlobalVariable.OrginTagFile = GlobalVariable.TemporaryWorkingFolder + Path.DirectorySeparatorChar + "KWRC.tag";            
            // The compressed copies live outside the working folder, under names from
            // GetTemporaryFileName.
            GlobalVariable.CompressedRfrFile = GlobalFunction.GetTemporaryFileName("KWRC.rfr");
            GlobalVariable.CompressedTagFile = GlobalFunction.GetTemporaryFileName("KWRC.tag");
            // Runs after the paths are set, so the serialization object can use them.
            this.so.InitializeVariables();
        }

        /// <summary>
        /// Creates the working directory.
        /// </summary>
        private void CreateWorkingDirectory()
        {
            // An existing folder is kept, which lets open, save and upload share one working
            // folder until it is deleted.
            if (string.IsNullOrEmpty(GlobalVariable.TemporaryWorkingFolder))
            {
                //// Create working folder if it does not exist.
                GlobalVariable.TemporaryWorkingFolder = GlobalFunction.GetWorkingFolder() + "KWRC~" + DateTime.Now.ToString(CommonConstants.SamplingDateTime);
                // Hidden so the temporary folder does not show in normal directory listings.
                Directory.CreateDirectory(GlobalVariable.TemporaryWorkingFolder).Attributes = FileAttributes.Hidden;
            }
        }

        /// <summary>
        /// Prepares the data open.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void PrepareDataOpen(string fileName)
        {
            this.CreateWorkingDirectory();
            this.InitializeGlobalVariable();
            // Only the package is read here; the reader and tag parts are read later in
            // OpenProject.
            this.so.ReadData(fileName, FileType.KWRC);
        }

        /// <summary>
        /// Prepares the data upload.
        /// </summary>
        public void PrepareDataUpload()
        {
            this.CreateWorkingDirectory();
            this.InitializeGlobalVariable();          
        }
      
        /// <summary>
        /// Opens the project.
        /// </summary>
        /// <param name="projectDC">The project data container.</param>
        public void OpenProject(ProjectDC projectDC)
        {
            // Needs PrepareDataOpen to have run first, so that the package has been split into the
            // working-folder files.
            this.so.ReadData(string.Empty, FileType.RFR);
            this.so.ReadData(string.Empty, FileType.TAG);
            // Fills projectDC only after both parts have been read.
            this.so.GetData(projectDC);
        }

        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <returns>Return value.</returns>
        public byte[] GetPassword()
        {
            return this.so.GetPassword();
        }

        /// <summary>
        /// Gets the file version no.
        /// </summary>
        /// <returns>Returned byte value.</returns>
        public byte GetFileVersionNo()
        {
            return this.so.GetFileVersionNo();
        }

        /// <summary>
        /// Gets the key word.
        /// </summary>
        /// <returns>Return value.</returns>
        public byte[] GetKeyWord()
        {
            return this.so.GetKeyWord();
        }

        /// <summary>
        /// Determines whether [is same hash code].
        /// </summary>
        /// <returns><c>true</c> if [is same hash code], <c>false</c> otherwise.</returns>
        public bool IsSameHashCode()
        {
            // The stream built now from the loaded data is compared with the hash stored in the
            // file.
            byte[] bWork = this.so.CompileStream();
            byte[] bInner = this.so.GetHashData();

            // SequenceEqual throws ArgumentNullException if either side is null, which is what the
            // base-class virtuals return.
            return bWork.SequenceEqual(bInner);
        }

        /// <summary>
        /// Prepares the monitor.
        /// </summary>
        /// <param name="projectDC">The project data container.</param>
        /// <param name="headerCRC">The header CRC.</param>
        /// <param name="detailCRC">The detail CRC.</param>
        /// <returns>
        /// Return value.
        /// </returns>
        public bool PrepareMonitor(ProjectDC projectDC, uint headerCRC, uint detailCRC)
        {
            // SetData may need the paths; note that the working folder is not created here.
            this.InitializeGlobalVariable();
            this.so.SetData(projectDC);
            // Returns true when the given CRCs match the tag list built from projectDC.
            return this.so.CompareTagList(headerCRC, detailCRC);
        }

        #endregion
    }
}
