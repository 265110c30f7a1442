using System.Collections.Generic;

namespace CommonLibrary.Common.DataSettings
{
    /// <summary>
    /// Main data class
    /// </summary>
    public class MainSettingDC
        : BaseDC
    {
        /// <summary>
        /// List of checked KWRC file path.
        /// </summary>
        public Dictionary<string, string> OpenProjectList
        {
            get
            {
                return openProjectList;
            }
            // Assigning through this or any other setter in this class leaves IsModified
            // untouched, because none of them calls the base change helpers.
            set
            {
                openProjectList = value;
            }
        }

        /// <summary>
        /// List of Dialog open info.
        /// </summary>
        public Dictionary<string, string> DialogInfoList
        {
            get
            {
                return dialogInfoList;
            }
            set
            {
                this.dialogInfoList = value;
            }
        }

        /// <summary>
        /// Download reader ip address
        /// </summary>
        public ReaderInfoDC DownloadReaderInfo
        {
            get
            {
                return this.downloadReaderInfo;
            }
            set
            {
                this.downloadReaderInfo = value;
            }
        }

        /// <summary>
        /// Upload reader ip address
        /// </summary>
        public ReaderInfoDC UploadReaderInfo
        {
            get
            {
                return this.uploadReaderInfo;
            }
            set
            {
                this.uploadReaderInfo = value;
            }
        }

        /// <summary>
        /// Reset reader ip address
        /// </summary>
        public ReaderInfoDC ResetReaderInfo
        {
            get
            {
                return this.resetReaderInfo;
            }
            set
            {
                this.resetReaderInfo = value;
            }
        }

        /// <summary>
        /// Monitor reader ip address
        /// </summary>
        public ReaderInfoDC MonitorReaderInfo
        {
            get
            {
                return this.monitorReaderInfo;
            }
            set
            {
                this.monitorReaderInfo = value;
            }
        }

        /// <summary>
        /// 登録中リーダリスト
        /// </summary>
        public List<ReaderInfoDC> RFIDReaderList
        {
            get
            {
                return this.rfidReaderList;
            }
            // The setter stores the caller's list itself, so later edits the caller makes to that
            // list show up here.
            set
            {
                this.rfidReaderList = value;
            }
        }

        /// <summary>
        /// タグリストダウンロードリーダ情報リスト
        /// </summary>
        public List<TagDownloadReaderInfoDC> TagDownloadList
        {
            get
            {
                return this.tagDownloadList;
            }
            set
            {
                this.tagDownloadList = value;
            }
        }

        #region Variable

        /// <summary>
        /// List of checked KWRC file path.
        /// </summary>
        private Dictionary<string, string> openProjectList = new Dictionary<string, string>();

        /// <summary>
        /// List of Dialog open info.
        /// </summary>
        private Dictionary<string, string> dialogInfoList = new Dictionary<string, string>();

        /// <summary>
        /// Download IP Address
        /// </summary>
        private ReaderInfoDC downloadReaderInfo;

        /// <summary>
        /// Upload IP Address
        /// </summary>
        private ReaderInfoDC uploadReaderInfo;

        /// <summary>
        /// Reset IP Address
        /// </summary>
        private ReaderInfoDC resetReaderInfo;

        /// <summary>
        /// Monitor IP Address
        /// </summary>
        private ReaderInfoDC monitorReaderInfo;

        /// <summary>
        /// 登録中リーダリスト
        /// </summary>
        private List<ReaderInfoDC> rfidReaderList = new List<ReaderInfoDC>();

        /// <summary>
        /// タグリストダウンロードリーダ情報リスト
        /// </summary>
        private List<TagDownloadReaderInfoDC> tagDownloadList = new List<TagDownloadReaderInfoDC>();

        #endregion

        #region Constructor

        /// <summary>
        /// Init Main Dialog
        /// </summary>
        public MainSettingDC() : base()
        {
            // Each operation gets its own ReaderInfoDC instance, so editing the download target
            // never changes upload, reset or monitor. All four start with CommunicationConstants.Port2101
            // and empty strings for the other arguments.
            this.DownloadReaderInfo = new ReaderInfoDC("", "", CommunicationConstants.Port2101, "");
            this.UploadReaderInfo = new ReaderInfoDC("", "", CommunicationConstants.Port2101, "");
            this.ResetReaderInfo = new ReaderInfoDC("", "", CommunicationConstants.Port2101, "");
            this.MonitorReaderInfo = new ReaderInfoDC("", "", CommunicationConstants.Port2101, "");
            // Replaces the lists from the field initialisers with new empty ones. After
            // construction both lists are non-null until a setter assigns null.
            this.RFIDReaderList = new List<ReaderInfoDC>();
            this.TagDownloadList = new List<TagDownloadReaderInfoDC>();
        }

        #endregion
    }
}
