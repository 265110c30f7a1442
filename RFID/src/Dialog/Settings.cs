/*
 * Lets the user set the response timeout in whole seconds and pick a network adapter, and writes
 * both to GlobalVariable only when CommunicationManager reports the chosen adapter alive. On Load
 * the form converts the stored millisecond timeout to seconds, lists adapter names from
 * DialogHelper, preselects the stored adapter or the first one, and restores its saved size and
 * position. When the form closes it saves its size and position under the same "Settings" key that
 * Load reads. Each handler catches exceptions and sends them to ExceptionManager, so a failure is
 * logged and the dialog stays usable.
 */
using CommonLibrary.Common;
using CommonLibrary.Communication;
using CommonLibrary.GlobalHelper.ExceptionManager;
using CommonLibrary.GlobalHelper.Global;
using CommonLibrary.MultiLanguage;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RFID.Dialog
{
    /// <summary>
    /// Dialog for the response timeout and network adapter; it remembers its own size and position
    /// between openings.
    /// </summary>
    public class Settings : Form
    {
        #region [Variables]

        /// <summary>
        /// Set from the constructor argument and read only in Settings_Load, where it moves focus
        /// to the adapter list.
        /// </summary>
        private bool isCheckAdapter;

        private IContainer components;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        private LabelX lblTimeout;
        private IntegerInput iniTimeout;
        private ComboBoxEx cmbAdapter;
        private LabelX lblAdapter;

        #endregion

        #region [Constructor]
        
        /// <summary>
        /// Localization must follow InitializeComponent, since the controls it updates are created
        /// there.
        /// </summary>
        public Settings(bool isCheckingAdapter = false)
        {
            // Initialize the component.
            this.InitializeComponent();

            // Localize the string in the window.
            MultiLanguage.Instance.UpdateStrings(this);

            // Setting this after the controls exist is enough, because Settings_Load reads it only
            // when the form is first shown.
            this.isCheckAdapter = isCheckingAdapter;
        }
        #endregion

        #region [Event Handler]

        /// <summary>
        /// Esc also runs this handler, since InitializeComponent makes btnCancel the form's
        /// CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel and close the window.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Enter also runs this handler, since btnOK is the form's AcceptButton.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The timeout and adapter are stored only when the chosen adapter is alive;
                // otherwise a message is shown and the dialog stays open with nothing changed.
                if (CommunicationManager.Instance.IsSelectedAdapterAlive(cmbAdapter.Text))
                {
                    // The spinner holds whole seconds from 3 to 10, while the global timeout is
                    // kept in milliseconds, so 5 becomes 5000.
                    GlobalVariable.TimeOut = (uint)(this.iniTimeout.Value * 1000);
                    // The list is DropDownList style, so Text is one of the listed adapter names,
                    // or empty when nothing is selected.
                    GlobalVariable.SelectedAdapter = this.cmbAdapter.Text;
                    this.DialogResult = DialogResult.OK;

                    this.Close();
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Instance.GetText("MESSAGE_61"),
                        MultiLanguage.Instance.GetText("MAIN_FORM"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            try
            {
                // Milliseconds back to seconds by integer division, so a stored 4500 shows as 4.
                this.iniTimeout.Value = (int)(GlobalVariable.TimeOut / 1000);

                List<string> lstAdapters = DialogHelper.Instance.GetAdapterName();

                // AddRange appends to the list, and Load runs once per form instance, so the names
                // are not duplicated.
                this.cmbAdapter.Items.AddRange(lstAdapters.ToArray());

                if (string.IsNullOrEmpty(GlobalVariable.SelectedAdapter))
                {
                    // With no adapters listed nothing is selected.
                    this.cmbAdapter.SelectedIndex = lstAdapters.Count > 0 ? 0 : -1;
                }
                else
                {
                    // The stored name is matched by equality against the names just added.
                    this.cmbAdapter.SelectedItem = GlobalVariable.SelectedAdapter;
                }

                // When opened for an adapter check, focus goes straight to the adapter list.
                if (isCheckAdapter)
                {
                    // Select only moves keyboard focus here and does not change the chosen item.
                    cmbAdapter.Select();
                }

                // Get size and location of window.
                GlobalFunction.SetSizePosition(this, DialogHelper.Instance.MainSettingDC.DialogInfoList.ContainsKey("Settings") ? DialogHelper.Instance.MainSettingDC.DialogInfoList["Settings"] : string.Empty);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        private void cmbAdapter_DropDown(object sender, EventArgs e)
        {
            try
            {
                // The cast holds because InitializeComponent attaches this handler only to
                // cmbAdapter.
                DialogHelper.Instance.SetDropDownWidth((ComboBox)sender);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Saved under the same "Settings" key that the Load handler reads back.
        /// </summary>
        private void Settings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed runs whether the dialog ends through OK, Cancel or the title-bar close,
            // so the size and position are saved in every case.
            try
            {
                // Hold position, size of current window.
                DialogHelper.Instance.MainSettingDC.DialogInfoList["Settings"] = GlobalFunction.HoldPositionSize(this);
            }
            catch (Exception ex)
            {
                ExceptionManager.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
            }
        }


        #endregion

        #region [Windows Form Designer generated code]

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and attaches the Click, DropDown, Load and FormClosed handlers
        /// above. It also bounds the spinner to 3 through 10 seconds, the range that btnOK_Click
        /// multiplies by 1000.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Settings));
            this.btnOK = new ButtonX();
            this.btnCancel = new ButtonX();
            this.lblTimeout = new LabelX();
            this.iniTimeout = new IntegerInput();
            this.cmbAdapter = new ComboBoxEx();
            this.lblAdapter = new LabelX();
            ((ISupportInitialize)(this.iniTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new Point(96, 119);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 23);
            this.btnOK.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.TextColor = Color.Black;
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(187, 119);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 23);
            this.btnCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "COMMON_CANCEL";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.TextColor = Color.Black;
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblTimeout
            // 
            this.lblTimeout.BackColor = Color.Transparent;
            this.lblTimeout.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblTimeout.ForeColor = Color.Black;
            this.lblTimeout.Location = new Point(12, 36);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new Size(111, 23);
            this.lblTimeout.TabIndex = 0;
            this.lblTimeout.Tag = "SETTING_TIMEOUT";
            this.lblTimeout.Text = "タイムアウト [秒]:";
            // 
            // iniTimeout
            // 
            this.iniTimeout.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iniTimeout.BackgroundStyle.CornerType = eCornerType.Square;
            this.iniTimeout.ButtonFreeText.Shortcut = eShortcut.F2;
            this.iniTimeout.Location = new Point(192, 36);
            this.iniTimeout.MaxValue = 10;
            this.iniTimeout.MinValue = 3;
            this.iniTimeout.Name = "iniTimeout";
            this.iniTimeout.ShowUpDown = true;
            this.iniTimeout.Size = new Size(80, 19);
            this.iniTimeout.TabIndex = 1;
            this.iniTimeout.Value = 3;
            // 
            // cmbAdapter
            // 
            this.cmbAdapter.DisplayMember = "Text";
            this.cmbAdapter.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbAdapter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAdapter.FormattingEnabled = true;
            this.cmbAdapter.ItemHeight = 14;
            this.cmbAdapter.Location = new Point(151, 61);
            this.cmbAdapter.Name = "cmbAdapter";
            this.cmbAdapter.Size = new Size(121, 20);
            this.cmbAdapter.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbAdapter.TabIndex = 3;
            this.cmbAdapter.DropDown += new EventHandler(this.cmbAdapter_DropDown);
            // 
            // lblAdapter
            // 
            this.lblAdapter.BackColor = Color.Transparent;
            this.lblAdapter.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblAdapter.ForeColor = Color.Black;
            this.lblAdapter.Location = new Point(12, 61);
            this.lblAdapter.Name = "lblAdapter";
            this.lblAdapter.Size = new Size(133, 23);
            this.lblAdapter.TabIndex = 2;
            this.lblAdapter.Tag = "SETTING_ADAPTER";
            this.lblAdapter.Text = "ネットワークアダプター:";
            // 
            // Settings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 154);
            this.Controls.Add(this.cmbAdapter);
            this.Controls.Add(this.iniTimeout);
            this.Controls.Add(this.lblAdapter);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "SETTING_TITLE";
            this.Text = "通信設定";
            this.FormClosed += new FormClosedEventHandler(this.Settings_FormClosed);
            this.Load += new EventHandler(this.Settings_Load);
            ((ISupportInitialize)(this.iniTimeout)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
