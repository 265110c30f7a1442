/*
 * Lets the user choose whether FeliCa Lite-S block data goes into shared-memory names 1 and 2, and
 * which FeliCaName value fills each. On Load it localizes the form and reads the shared
 * ReaderSettingDC from DialogHelper.Instance.ProjectDC. It then sets the checkbox and fills both
 * combos with every FeliCaName value paired with its description. The checkbox enables or disables
 * both combos. OK writes everything back into that same object in place and closes, while Cancel
 * writes nothing; exceptions are logged through ExceptionManager rather than rethrown.
 */
using CommonLibrary.Common.DataSettings;
using CommonLibrary.Common.Enums;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.MultiLanguage;
using System;
using System.Linq;
using System.Windows.Forms;

namespace RFID.Dialog
{
    /// <summary>
    /// フェリカライト用設定画面
    /// </summary>
    public partial class FelicaLiteSettings : Form
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FelicaLiteSettings()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Method

        #region Load Event
        /// <summary>
        /// FelicaLiteSettings_Load Event
        /// </summary>
        /// <param name="sender">FelicaLiteSettings_Load のイベント ソース</param>
        /// <param name="e">FelicaLiteSettings_Load のイベント データ</param>
        private void FelicaLiteSettings_Load(object sender, EventArgs e)
        {
            // If any step throws, the error is logged and the dialog still opens, keeping whatever
            // controls were filled before the failure.
            try
            {
                // フォームの言語を変更
                MultiLanguage.Instance.UpdateStrings(this);

                // タグリストよりフェリカライト用設定画面で使用する設定情報を取得する
                ReaderSettingDC readerSettings = DialogHelper.Instance.ProjectDC.ReaderSettingDC;

                // フェリカライト用設定情報の設定
                chkStoreFeliCaData.Checked = readerSettings.UseStoreFeliCaBlockData;

                // 共有メモリの名称設定用コンボボックスを初期化する
                InitNameCombo();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion

        #region CheckedChangedEvent

        /// <summary>
        /// ChkStoreFeliCaData_CheckedChanged
        /// </summary>
        /// <param name="sender">ChkStoreFeliCaData_CheckedChanged のイベントソース</param>
        /// <param name="e">ChkStoreFeliCaData_CheckedChanged のイベントデータ</param>
        private void ChkStoreFeliCaData_CheckedChanged(object sender, EventArgs e)
        {
            //
            // チェック状態の値を反映
            //
            cmbName1.Enabled = chkStoreFeliCaData.Checked;
            cmbName2.Enabled = chkStoreFeliCaData.Checked;
        }

        #endregion

        #region ClickEvent
        /// <summary>
        /// BtnOK_Click
        /// </summary>
        /// <param name="sender">BtnOK_Click のイベント ソース</param>
        /// <param name="e">BtnOK_Click のイベント データ</param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The settings object is changed in place, so each assignment takes effect at once; if
            // a later line throws, the earlier ones stay applied and only the log records the
            // error.
            try
            {
                // タグリストよりフェリカライト用設定画面で使用する設定情報を取得する
                ReaderSettingDC readerSettings = DialogHelper.Instance.ProjectDC.ReaderSettingDC;

                // フェリカライト用設定情報の保存
                readerSettings.UseStoreFeliCaBlockData = chkStoreFeliCaData.Checked;
                // SelectedValue holds the boxed FeliCaName from the bound item's Value property;
                // the cast unboxes it and throws if nothing is selected.
                readerSettings.FeliCaName1 = (FeliCaName)cmbName1.SelectedValue;
                readerSettings.FeliCaName2 = (FeliCaName)cmbName2.SelectedValue;

                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }
        #endregion
        #endregion

        #region Helper Method

        /// <summary>
        /// 共有メモリの名称設定用コンボボックスを初期化する
        /// </summary>
        private void InitNameCombo()
        {
            // 全選択肢の作成
            var NameList = typeof(FeliCaName).GetEnumValues().Cast<FeliCaName>().Select(value => new { Value = value, Text = GlobalFunction.GetDescription(value) }).ToArray();

            // 名称1の初期化
            cmbName1.DisplayMember = "Text";
            // These names must match the properties of the anonymous type built above, or display
            // text and SelectedValue stop working.
            cmbName1.ValueMember = "Value";
            cmbName1.DataSource = NameList;
            // Set explicitly because Load's Checked assignment raises CheckedChanged only when the
            // value changes; with a stored false the combos would otherwise stay enabled.
            cmbName1.Enabled = chkStoreFeliCaData.Checked;
            cmbName1.SelectedValue = DialogHelper.Instance.ProjectDC.ReaderSettingDC.FeliCaName1;

            // 名称2の初期化
            cmbName2.DisplayMember = "Text";  // 表示用プロパティ名 
            cmbName2.ValueMember = "Value";   // 値用プロパティ名
            // A separate array gives this combo its own binding manager in the form's
            // BindingContext; with the same array both combos would share one current position, so
            // picking in one would move the other.
            cmbName2.DataSource = NameList.Clone();   // Clone()をしなければ、両方選べなくなるため
            cmbName2.Enabled = chkStoreFeliCaData.Checked;
            cmbName2.SelectedValue = DialogHelper.Instance.ProjectDC.ReaderSettingDC.FeliCaName2;
        }
        #endregion
    }
}
