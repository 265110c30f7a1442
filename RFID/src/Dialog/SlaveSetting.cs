/*
 * Edits the first connection setting of the shared ReaderSettingDC. It covers the send wait time,
 * an integer input limited to 0–255, and whether RY/RWw values are kept or reset when cyclic
 * transmission stops. Load localizes the form and copies the stored values into the controls, and
 * rdb_CheckedChanged keeps the two radio-styled check boxes opposite. OK writes both values back
 * in place and returns DialogResult.OK; Cancel returns DialogResult.Cancel and writes nothing.
 * Exceptions are logged, not rethrown.
 */
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.MultiLanguage;
using System;
using System.Windows.Forms;

namespace RFID.Dialog
{
    /// <summary>
    /// CC-Link IE Field Basicスレーブ設定
    /// </summary>
    public partial class SlaveSetting : Form
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SlaveSetting()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// OKボタン押下イベント
        /// </summary>
        /// <param name="sender">イベントsender</param>
        /// <param name="e">空データ</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Every read and write uses index 0; if the list is empty the indexer throws, the
            // error is logged, and the form stays open with no DialogResult set.
            try
            {
                // 送信待ち時間
                DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].SendWaitTime = itiSendWaitTime.Value;

                // サイクリック伝送停止時
                if (rdbKeep.Checked)
                {
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].SetRYRWwValue = RYRWwValueType.Keep;
                }
                else if (rdbReset.Checked)
                {
                    // The else-if leaves the stored value unchanged if neither box is checked, a
                    // state rdb_CheckedChanged normally prevents.
                    DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].SetRYRWwValue = RYRWwValueType.Reset;
                }

                //OKを返す
                DialogResult = DialogResult.OK;
                // btnOK has no DialogResult in the designer, so this assignment is the only way a
                // ShowDialog caller receives OK.
                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Cancelボタン押下イベント
        /// </summary>
        /// <param name="sender">イベントsender</param>
        /// <param name="e">空データ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also reached by the Escape key, since this button is the form's CancelButton.
            try
            {
                //Cancelを返す
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// SlaveSetting_Load Event
        /// </summary>
        /// <param name="sender">SlaveSetting_Load のイベント ソース</param>
        /// <param name="e">SlaveSetting_Load のイベント データ</param>
        private void SlaveSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // フォームの言語を変更する
                MultiLanguage.Instance.UpdateStrings(this);

                // 初期化
                InitSettings();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }

        }

        /// <summary>
        /// rdb_CheckedChanged Event
        /// </summary>
        /// <param name="sender">rdb_CheckedChanged のイベント ソース</param>
        /// <param name="e">rdb_CheckedChanged のイベント データ</param>
        private void rdb_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Each handler sets the other box to the opposite state, and the bounce stops
                // after one step: checking rdbKeep sets rdbReset to false, whose event sets
                // rdbKeep to !false = true, which it already is, so no further event fires.
                if (sender == rdbKeep)
                {
                    rdbReset.Checked = !rdbKeep.Checked;
                }
                else
                {
                    rdbKeep.Checked = !rdbReset.Checked;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        #endregion

        #region Helper Method

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitSettings()
        {
            //パラメータ読み込み
            itiSendWaitTime.Value = DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].SendWaitTime;

            //サイクリック伝送停止時の設定
            if (DialogHelper.Instance.ProjectDC.ReaderSettingDC.ConnectionSettingDCList[0].SetRYRWwValue == RYRWwValueType.Keep)
            {
                // Setting rdbKeep already raises rdb_CheckedChanged, which unchecks rdbReset, so
                // the next line only confirms that state; any stored value other than Keep selects
                // Reset.
                rdbKeep.Checked = true;
                rdbReset.Checked = false;
            }
            else
            {
                rdbKeep.Checked = false;
                rdbReset.Checked = true;
            }
        }
        #endregion
    }
}
