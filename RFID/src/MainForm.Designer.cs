using System.Drawing;
using System.Windows.Forms;

namespace RFID
{
  public partial class MainForm : Form
  {
    #region Init Component

    /// <summary>
    /// Builds and wires every control; SelectedIndex is set before SelectedIndexChanged is
    /// attached, so that handler does not run during startup.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevComponents.DotNetBar.Rendering.SuperTabColorTable superTabColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable superTabPanelColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      DevComponents.DotNetBar.Rendering.SuperTabItemColorTable superTabItemColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates1 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
      DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable4 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable5 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable superTabPanelColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable6 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
      DevComponents.DotNetBar.Rendering.SuperTabItemColorTable superTabItemColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates2 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
      DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable7 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable4 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable8 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      DevComponents.DotNetBar.Rendering.SuperTabItemColorTable superTabItemColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabItemColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabColorStates superTabColorStates3 = new DevComponents.DotNetBar.Rendering.SuperTabColorStates();
      DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable5 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable9 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable superTabItemStateColorTable6 = new DevComponents.DotNetBar.Rendering.SuperTabItemStateColorTable();
      DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable10 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
      this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
      this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
      this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
      this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
      this.dockSite4 = new DevComponents.DotNetBar.DockSite();
      this.dockSite1 = new DevComponents.DotNetBar.DockSite();
      this.dockSite2 = new DevComponents.DotNetBar.DockSite();
      this.dockSite3 = new DevComponents.DotNetBar.DockSite();
      this.mainmenu = new DevComponents.DotNetBar.Bar();
      this.cmbLanguage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.itemFile = new DevComponents.DotNetBar.ButtonItem();
      this.mNew = new DevComponents.DotNetBar.ButtonItem();
      this.mOpen = new DevComponents.DotNetBar.ButtonItem();
      this.mSave = new DevComponents.DotNetBar.ButtonItem();
      this.mSaveAs = new DevComponents.DotNetBar.ButtonItem();
      this.mProperty = new DevComponents.DotNetBar.ButtonItem();
      this.itemOnline = new DevComponents.DotNetBar.ButtonItem();
      this.mDownload = new DevComponents.DotNetBar.ButtonItem();
      this.mDownloadAll = new DevComponents.DotNetBar.ButtonItem();
      this.mDownloadTag = new DevComponents.DotNetBar.ButtonItem();
      this.mUpload = new DevComponents.DotNetBar.ButtonItem();
      this.mMonitor = new DevComponents.DotNetBar.ButtonItem();
      this.mCommunicationSetting = new DevComponents.DotNetBar.ButtonItem();
      this.mRFIDReset = new DevComponents.DotNetBar.ButtonItem();
      this.itemHelp = new DevComponents.DotNetBar.ButtonItem();
      this.mManual = new DevComponents.DotNetBar.ButtonItem();
      this.mAbout = new DevComponents.DotNetBar.ButtonItem();
      this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
      this.mdiClient1 = new System.Windows.Forms.MdiClient();
      this.barQuickAccess = new DevComponents.DotNetBar.Bar();
      this.btnItmNew = new DevComponents.DotNetBar.ButtonItem();
      this.btnItmOpen = new DevComponents.DotNetBar.ButtonItem();
      this.btnItmSave = new DevComponents.DotNetBar.ButtonItem();
      this.superTabControl = new DevComponents.DotNetBar.SuperTabControl();
      this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.gbxBuzzer = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.gbxConnectSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.dgvConnectSettings = new DevComponents.DotNetBar.Controls.DataGridViewX();
      this.colNumber = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.colCommunicationMode = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
      this.colParameter = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
      this.colPortNo = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
      this.colAccessControl = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
      this.colAccessIPAddress = new DevComponents.DotNetBar.Controls.DataGridViewIpAddressInputColumn();
      this.chkLED = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.chkBuzzer = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.gbxTagReadSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.sldReadTime = new DevComponents.DotNetBar.Controls.Slider();
      this.sldRange = new DevComponents.DotNetBar.Controls.Slider();
      this.lblReadTimeSecond = new DevComponents.DotNetBar.LabelX();
      this.itiReadTimeLock = new DevComponents.Editors.IntegerInput();
      this.cmbLockMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.txtReadTime = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.lblQuick = new DevComponents.DotNetBar.LabelX();
      this.txtRSSI = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.lblNear = new DevComponents.DotNetBar.LabelX();
      this.lblRecommendRSSI = new DevComponents.DotNetBar.LabelX();
      this.lblLockMode = new DevComponents.DotNetBar.LabelX();
      this.lblTagType = new DevComponents.DotNetBar.LabelX();
      this.cbxICTagTypeF = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.cbxICTagTypeV = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.cbxICTagTypeA = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.lblSlow = new DevComponents.DotNetBar.LabelX();
      this.lblFar = new DevComponents.DotNetBar.LabelX();
      this.gbxPasswordSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.txtUploadPasswordConfirm = new CommonLibrary.Common.UserControls.WaterMarkText();
      this.txtDownloadPasswordConfirm = new CommonLibrary.Common.UserControls.WaterMarkText();
      this.cbxDownloadPassword = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.txtDownloadPassword = new CommonLibrary.Common.UserControls.WaterMarkText();
      this.cbxUploadPassword = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.txtUploadPassword = new CommonLibrary.Common.UserControls.WaterMarkText();
      this.gbxNetworkSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.lblIPAddress = new DevComponents.DotNetBar.LabelX();
      this.chkDefaultGateway = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.chkSubNetMask = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.ipAddressInput = new DevComponents.Editors.IpAddressInput();
      this.ipSubNetMask = new DevComponents.Editors.IpAddressInput();
      this.ipDefaultGateway = new DevComponents.Editors.IpAddressInput();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.lblRFIDName = new DevComponents.DotNetBar.LabelX();
      this.txtRFIDName = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.rfidReaderTab = new DevComponents.DotNetBar.SuperTabItem();
      this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.dgvTagList = new DevComponents.DotNetBar.Controls.DataGridViewX();
      this.colEnableDisable = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
      this.colUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colField1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colField2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colAuthority = new DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn();
      this.colButton = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
      this.colRFIDResetConfirm = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
      this.colMasterTag = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
      this.dt = new System.Data.DataTable();
      this.colProtect = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
      this.lblTotal = new DevComponents.DotNetBar.LabelX();
      this.btnAdd = new DevComponents.DotNetBar.ButtonX();
      this.btnRemove = new DevComponents.DotNetBar.ButtonX();
      this.btnUp = new DevComponents.DotNetBar.ButtonX();
      this.btnDown = new DevComponents.DotNetBar.ButtonX();
      this.csvPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.btnImport = new DevComponents.DotNetBar.ButtonX();
      this.btnExport = new DevComponents.DotNetBar.ButtonX();
      this.tagListTab = new DevComponents.DotNetBar.SuperTabItem();
      this.serviceController1 = new System.ServiceProcess.ServiceController();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnMonitor = new DevComponents.DotNetBar.ButtonX();
      this.btnDownload = new DevComponents.DotNetBar.ButtonX();
      this.splbtnDownloadAll = new DevComponents.DotNetBar.ButtonItem();
      this.splbtnDownloadTag = new DevComponents.DotNetBar.ButtonItem();
      this.btnFelicaLiteSettings = new DevComponents.DotNetBar.ButtonX();
      this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
      this.ttpMainForm = new System.Windows.Forms.ToolTip(this.components);
      this.gbxLED = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.chkTurnOffRunning = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.dockSite3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mainmenu)).BeginInit();
      this.mainmenu.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.barQuickAccess)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).BeginInit();
      this.superTabControl.SuspendLayout();
      this.superTabControlPanel1.SuspendLayout();
      this.gbxBuzzer.SuspendLayout();
      this.gbxConnectSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvConnectSettings)).BeginInit();
      this.gbxTagReadSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.itiReadTimeLock)).BeginInit();
      this.gbxPasswordSettings.SuspendLayout();
      this.gbxNetworkSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ipAddressInput)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ipSubNetMask)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ipDefaultGateway)).BeginInit();
      this.superTabControlPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvTagList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dt)).BeginInit();
      this.csvPanel.SuspendLayout();
      this.panel1.SuspendLayout();
      this.gbxLED.SuspendLayout();
      this.SuspendLayout();
      // dotNetBarManager1
      this.dotNetBarManager1.BottomDockSite = this.barBottomDockSite;
      this.dotNetBarManager1.LeftDockSite = this.barLeftDockSite;
      this.dotNetBarManager1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.dotNetBarManager1.ParentForm = this;
      this.dotNetBarManager1.RightDockSite = this.barRightDockSite;
      this.dotNetBarManager1.ShowCustomizeContextMenu = false;
      this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite4;
      this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite1;
      this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite2;
      this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite3;
      this.dotNetBarManager1.TopDockSite = this.barTopDockSite;
      // barBottomDockSite
      this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();            
      this.barBottomDockSite.Location = new System.Drawing.Point(0, 720);
      this.barBottomDockSite.Name = "barBottomDockSite";
      this.barBottomDockSite.Size = new System.Drawing.Size(844, 0);
      this.barBottomDockSite.TabIndex = 10;
      this.barBottomDockSite.TabStop = false;
      // barLeftDockSite
      this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
      this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();            
      this.barLeftDockSite.Location = new System.Drawing.Point(0, 25);
      this.barLeftDockSite.Name = "barLeftDockSite";
      this.barLeftDockSite.Size = new System.Drawing.Size(0, 695);
      this.barLeftDockSite.TabIndex = 3;
      this.barLeftDockSite.TabStop = false;
      // barRightDockSite
      this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
      this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();            
      this.barRightDockSite.Location = new System.Drawing.Point(844, 25);
      this.barRightDockSite.Name = "barRightDockSite";
      this.barRightDockSite.Size = new System.Drawing.Size(0, 695);
      this.barRightDockSite.TabIndex = 7;
      this.barRightDockSite.TabStop = false;
      // dockSite4
      this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.dockSite4.Location = new System.Drawing.Point(0, 720);
      this.dockSite4.Name = "dockSite4";
      this.dockSite4.Size = new System.Drawing.Size(844, 0);
      this.dockSite4.TabIndex = 8;
      this.dockSite4.TabStop = false;
      // dockSite1
      this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
      this.dockSite1.Location = new System.Drawing.Point(0, 25);
      this.dockSite1.Name = "dockSite1";
      this.dockSite1.Size = new System.Drawing.Size(0, 695);
      this.dockSite1.TabIndex = 4;
      this.dockSite1.TabStop = false;
      // dockSite2
      this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
      this.dockSite2.Location = new System.Drawing.Point(844, 25);
      this.dockSite2.Name = "dockSite2";
      this.dockSite2.Size = new System.Drawing.Size(0, 695);
      this.dockSite2.TabIndex = 6;
      this.dockSite2.TabStop = false;
      // dockSite3
      this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.dockSite3.Controls.Add(this.mainmenu);
      this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
      this.dockSite3.Location = new System.Drawing.Point(0, 0);
      this.dockSite3.Name = "dockSite3";
      this.dockSite3.Size = new System.Drawing.Size(844, 25);
      this.dockSite3.TabIndex = 1;
      this.dockSite3.TabStop = false;
      // mainmenu
      this.mainmenu.AccessibleDescription = "DotNetBar Bar (mainmenu)";
      this.mainmenu.AccessibleName = "DotNetBar Bar";
      this.mainmenu.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
      this.mainmenu.AutoHide = true;
      this.mainmenu.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.mainmenu.Controls.Add(this.cmbLanguage);
      this.mainmenu.DockSide = DevComponents.DotNetBar.eDockSide.Top;
      this.mainmenu.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.mainmenu.IsMaximized = false;
      this.mainmenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemFile,
            this.itemOnline,
            this.itemHelp});
      this.mainmenu.Location = new System.Drawing.Point(0, 0);
      this.mainmenu.MenuBar = true;
      this.mainmenu.Name = "mainmenu";
      this.mainmenu.Size = new System.Drawing.Size(844, 24);
      this.mainmenu.Stretch = true;
      this.mainmenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.mainmenu.TabIndex = 0;
      this.mainmenu.TabStop = false;
      this.mainmenu.Text = "Main Menu";
      // cmbLanguage
      this.cmbLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbLanguage.DisplayMember = "Text";
      this.cmbLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbLanguage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.cmbLanguage.FormattingEnabled = true;
      this.cmbLanguage.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.cmbLanguage.ItemHeight = 14;
      this.cmbLanguage.Items.AddRange(new object[] {
            "日本語",
            "英語",
            "中国語"});
      this.cmbLanguage.Location = new System.Drawing.Point(746, 2);
      this.cmbLanguage.Name = "cmbLanguage";
      this.cmbLanguage.Size = new System.Drawing.Size(85, 20);
      this.cmbLanguage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cmbLanguage.TabIndex = 1;
      this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
      // itemFile
      this.itemFile.ForeColor = System.Drawing.Color.Black;
      this.itemFile.GlobalName = "item_50";
      this.itemFile.Name = "itemFile";
      this.itemFile.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.itemFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mNew,
            this.mOpen,
            this.mSave,
            this.mSaveAs,
            this.mProperty});
      this.itemFile.SymbolColor = System.Drawing.Color.Black;
      this.itemFile.Tag = "MENU_FILE";
      this.itemFile.Text = "ファイル (&F)";
      // mNew
      this.mNew.GlobalName = "mNew";
      this.mNew.Icon = ((System.Drawing.Icon)(resources.GetObject("mNew.Icon")));
      this.mNew.Name = "mNew";
      this.mNew.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.mNew.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
      this.mNew.Tag = "MENU_NEW";
      this.mNew.Text = "プロジェクトの新規作成";
      this.mNew.Click += new System.EventHandler(this.mNew_Click);
      // mOpen
      this.mOpen.GlobalName = "mOpen";
      this.mOpen.Icon = ((System.Drawing.Icon)(resources.GetObject("mOpen.Icon")));
      this.mOpen.Name = "mOpen";
      this.mOpen.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.mOpen.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
      this.mOpen.Tag = "MENU_OPEN";
      this.mOpen.Text = "プロジェクトを開く";
      this.mOpen.Click += new System.EventHandler(this.mOpen_Click);
      // mSave
      this.mSave.BeginGroup = true;
      this.mSave.GlobalName = "mSave";
      this.mSave.Icon = ((System.Drawing.Icon)(resources.GetObject("mSave.Icon")));
      this.mSave.Name = "mSave";
      this.mSave.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.mSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
      this.mSave.Tag = "MENU_SAVE";
      this.mSave.Text = "上書き保存";
      this.mSave.Click += new System.EventHandler(this.mSave_Click);
      // mSaveAs
      this.mSaveAs.Icon = ((System.Drawing.Icon)(resources.GetObject("mSaveAs.Icon")));
      this.mSaveAs.Name = "mSaveAs";
      this.mSaveAs.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftS);
      this.mSaveAs.Tag = "MENU_SAVEAS";
      this.mSaveAs.Text = "名前を付けて保存";
      this.mSaveAs.Click += new System.EventHandler(this.mSaveAs_Click);
      // mProperty
      this.mProperty.Icon = ((System.Drawing.Icon)(resources.GetObject("mProperty.Icon")));
      this.mProperty.Name = "mProperty";
      this.mProperty.Tag = "MENU_PROPERTY";
      this.mProperty.Text = "プロジェクトのプロパティ(&R)";
      this.mProperty.Click += new System.EventHandler(this.mProperty_Click);
      // itemOnline
      this.itemOnline.ForeColor = System.Drawing.Color.Black;
      this.itemOnline.Name = "itemOnline";
      this.itemOnline.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mDownload,
            this.mUpload,
            this.mMonitor,
            this.mCommunicationSetting,
            this.mRFIDReset});
      this.itemOnline.SymbolColor = System.Drawing.Color.Black;
      this.itemOnline.Tag = "MENU_ONLINE";
      this.itemOnline.Text = "オンライン (&O)";
      // mDownload
      this.mDownload.GlobalName = "mDownload";
      this.mDownload.Icon = ((System.Drawing.Icon)(resources.GetObject("mDownload.Icon")));
      this.mDownload.Name = "mDownload";
      this.mDownload.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.mDownload.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mDownloadAll,
            this.mDownloadTag});
      this.mDownload.Tag = "MENU_DOWNLOAD";
      this.mDownload.Text = "ダウンロード (PC -> RFID)";
      // mDownloadAll
      this.mDownloadAll.Icon = ((System.Drawing.Icon)(resources.GetObject("mDownloadAll.Icon")));
      this.mDownloadAll.Name = "mDownloadAll";
      this.mDownloadAll.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F9);
      this.mDownloadAll.Tag = "MENU_DOWNLOAD_ALL";
      this.mDownloadAll.Text = "全ての設定";
      this.mDownloadAll.Click += new System.EventHandler(this.mDownload_Click);
      // mDownloadTag
      this.mDownloadTag.Icon = ((System.Drawing.Icon)(resources.GetObject("mDownloadTag.Icon")));
      this.mDownloadTag.Name = "mDownloadTag";
      this.mDownloadTag.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF9);
      this.mDownloadTag.Tag = "MENU_DOWNLOAD_TAG";
      this.mDownloadTag.Text = "タグリストのみ";
      this.mDownloadTag.Click += new System.EventHandler(this.mDownloadTag_Click);
      // mUpload
      this.mUpload.GlobalName = "mUpload";
      this.mUpload.Icon = ((System.Drawing.Icon)(resources.GetObject("mUpload.Icon")));
      this.mUpload.Name = "mUpload";
      this.mUpload.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.mUpload.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F10);
      this.mUpload.Tag = "MENU_UPLOAD";
      this.mUpload.Text = "アップロード (PC <- RFID)";
      this.mUpload.Click += new System.EventHandler(this.mUpload_Click);
      // mMonitor
      this.mMonitor.GlobalName = "mMonitor";
      this.mMonitor.Icon = ((System.Drawing.Icon)(resources.GetObject("mMonitor.Icon")));
      this.mMonitor.Name = "mMonitor";
      this.mMonitor.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.mMonitor.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F8);
      this.mMonitor.Tag = "MENU_MONITOR";
      this.mMonitor.Text = "モニタ";
      this.mMonitor.Click += new System.EventHandler(this.mMonitor_Click);
      // mCommunicationSetting
      this.mCommunicationSetting.Icon = ((System.Drawing.Icon)(resources.GetObject("mCommunicationSetting.Icon")));
      this.mCommunicationSetting.Name = "mCommunicationSetting";
      this.mCommunicationSetting.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
      this.mCommunicationSetting.Tag = "MENU_NETWORK";
      this.mCommunicationSetting.Text = "通信設定";
      this.mCommunicationSetting.Click += new System.EventHandler(this.mCommunicationSetting_Click);
      // mRFIDReset
      this.mRFIDReset.Icon = ((System.Drawing.Icon)(resources.GetObject("mRFIDReset.Icon")));
      this.mRFIDReset.Name = "mRFIDReset";
      this.mRFIDReset.Tag = "MENU_RESET";
      this.mRFIDReset.Text = "RFIDリーダを工場出荷設定に初期化";
      this.mRFIDReset.Click += new System.EventHandler(this.mRFIDReset_Click);
      // itemHelp
      this.itemHelp.ForeColor = System.Drawing.Color.Black;
      this.itemHelp.GlobalName = "item_55";
      this.itemHelp.Name = "itemHelp";
      this.itemHelp.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.itemHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mManual,
            this.mAbout});
      this.itemHelp.SymbolColor = System.Drawing.Color.Black;
      this.itemHelp.Tag = "MENU_HELP";
      this.itemHelp.Text = "ヘルプ (&H)";
      // mManual
      this.mManual.GlobalName = "mManual";
      this.mManual.Icon = ((System.Drawing.Icon)(resources.GetObject("mManual.Icon")));
      this.mManual.Name = "mManual";
      this.mManual.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.mManual.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
      this.mManual.Tag = "MENU_MANUAL";
      this.mManual.Text = "マニュアル";
      this.mManual.Click += new System.EventHandler(this.mManual_Click);
      // mAbout
      this.mAbout.GlobalName = "mAbout";
      this.mAbout.Icon = ((System.Drawing.Icon)(resources.GetObject("mAbout.Icon")));
      this.mAbout.Name = "mAbout";
      this.mAbout.PopupAnimation = DevComponents.DotNetBar.ePopupAnimation.SystemDefault;
      this.mAbout.Tag = "MENU_VERSION";
      this.mAbout.Text = "バージョン(&V)";
      this.mAbout.Click += new System.EventHandler(this.mAbout_Click);
      // barTopDockSite
      this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
      this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
      this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();            
      this.barTopDockSite.Location = new System.Drawing.Point(0, 25);
      this.barTopDockSite.Name = "barTopDockSite";
      this.barTopDockSite.Size = new System.Drawing.Size(844, 0);
      this.barTopDockSite.TabIndex = 0;
      this.barTopDockSite.TabStop = false;
      // mdiClient1
      this.mdiClient1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mdiClient1.Location = new System.Drawing.Point(0, 49);
      this.mdiClient1.Name = "mdiClient1";
      this.mdiClient1.Size = new System.Drawing.Size(844, 671);
      this.mdiClient1.TabIndex = 10;
      // barQuickAccess
      this.barQuickAccess.AntiAlias = true;
      this.barQuickAccess.BackColor = System.Drawing.SystemColors.Control;
      this.barQuickAccess.Dock = System.Windows.Forms.DockStyle.Top;
      this.barQuickAccess.Font = new System.Drawing.Font("Meiryo", 9F);
      this.barQuickAccess.IsMaximized = false;
      this.barQuickAccess.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnItmNew,
            this.btnItmOpen,
            this.btnItmSave});
      this.barQuickAccess.Location = new System.Drawing.Point(0, 25);
      this.barQuickAccess.Name = "barQuickAccess";
      this.barQuickAccess.Size = new System.Drawing.Size(844, 24);
      this.barQuickAccess.Stretch = true;
      this.barQuickAccess.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.barQuickAccess.TabIndex = 2;
      this.barQuickAccess.TabStop = false;
      this.barQuickAccess.Text = "bar1";
      this.barQuickAccess.ThemeAware = true;
      // btnItmNew
      this.btnItmNew.Icon = ((System.Drawing.Icon)(resources.GetObject("btnItmNew.Icon")));
      this.btnItmNew.Name = "btnItmNew";
      this.btnItmNew.Tag = "TTP=QUICK_BUTTON_NEW";
      this.btnItmNew.Text = "buttonItem3";
      this.btnItmNew.ThemeAware = true;
      this.btnItmNew.Click += new System.EventHandler(this.btnItmNew_Click);
      // btnItmOpen
      this.btnItmOpen.Icon = ((System.Drawing.Icon)(resources.GetObject("btnItmOpen.Icon")));
      this.btnItmOpen.Name = "btnItmOpen";
      this.btnItmOpen.Tag = "TTP=QUICK_BUTTON_OPEN";
      this.btnItmOpen.Text = "buttonItem3";
      this.btnItmOpen.ThemeAware = true;
      this.btnItmOpen.Click += new System.EventHandler(this.btnItmOpen_Click);
      // btnItmSave
      this.btnItmSave.Icon = ((System.Drawing.Icon)(resources.GetObject("btnItmSave.Icon")));
      this.btnItmSave.Name = "btnItmSave";
      this.btnItmSave.Tag = "TTP=QUICK_BUTTON_SAVE";
      this.btnItmSave.Text = "buttonItem1";
      this.btnItmSave.ThemeAware = true;
      this.btnItmSave.Click += new System.EventHandler(this.btnItmSave_Click);
      // superTabControl
      this.superTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.superTabControl.BackColor = System.Drawing.Color.DarkGray;
      this.superTabControl.ControlBox.CloseBox.Name = "";
      this.superTabControl.ControlBox.MenuBox.Name = "";
      this.superTabControl.ControlBox.Name = "";
      this.superTabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl.ControlBox.MenuBox,
            this.superTabControl.ControlBox.CloseBox});
      this.superTabControl.Controls.Add(this.superTabControlPanel1);
      this.superTabControl.Controls.Add(this.superTabControlPanel2);
      this.superTabControl.Location = new System.Drawing.Point(0, 52);
      this.superTabControl.Name = "superTabControl";
      this.superTabControl.ReorderTabsEnabled = true;
      this.superTabControl.SelectedTabFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold);
      this.superTabControl.SelectedTabIndex = 0;
      this.superTabControl.Size = new System.Drawing.Size(841, 642);
      this.superTabControl.TabFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.superTabControl.TabIndex = 5;
      this.superTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rfidReaderTab,
            this.tagListTab});
      superTabLinearGradientColorTable1.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.DimGray};
      superTabColorTable1.Background = superTabLinearGradientColorTable1;
      this.superTabControl.TabStripColor = superTabColorTable1;
      this.superTabControl.Text = "superTabControl1";
      this.superTabControl.SelectedTabChanging += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangingEventArgs>(this.superTabControl_SelectedTabChanging);
      // superTabControlPanel1
      this.superTabControlPanel1.AutoScroll = true;
      this.superTabControlPanel1.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Tile;
      this.superTabControlPanel1.CanvasColor = System.Drawing.Color.DarkGray;
      this.superTabControlPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
      this.superTabControlPanel1.Controls.Add(this.gbxLED);
      this.superTabControlPanel1.Controls.Add(this.gbxBuzzer);
      this.superTabControlPanel1.Controls.Add(this.gbxConnectSettings);
      this.superTabControlPanel1.Controls.Add(this.gbxTagReadSettings);
      this.superTabControlPanel1.Controls.Add(this.gbxPasswordSettings);
      this.superTabControlPanel1.Controls.Add(this.gbxNetworkSettings);
      this.superTabControlPanel1.Controls.Add(this.splitter1);
      this.superTabControlPanel1.Controls.Add(this.lblRFIDName);
      this.superTabControlPanel1.Controls.Add(this.txtRFIDName);
      this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.superTabControlPanel1.Location = new System.Drawing.Point(0, 26);
      this.superTabControlPanel1.Name = "superTabControlPanel1";
      superTabLinearGradientColorTable2.AdaptiveGradient = true;
      superTabPanelItemColorTable1.Background = superTabLinearGradientColorTable2;
      superTabPanelColorTable1.Bottom = superTabPanelItemColorTable1;
      superTabLinearGradientColorTable3.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.White};
      superTabPanelItemColorTable2.Background = superTabLinearGradientColorTable3;
      superTabPanelColorTable1.Default = superTabPanelItemColorTable2;
      this.superTabControlPanel1.PanelColor = superTabPanelColorTable1;
      this.superTabControlPanel1.Size = new System.Drawing.Size(841, 616);
      this.superTabControlPanel1.TabIndex = 1;
      this.superTabControlPanel1.TabItem = this.rfidReaderTab;
      // gbxBuzzer
      this.gbxBuzzer.BackColor = System.Drawing.Color.Transparent;
      this.gbxBuzzer.Controls.Add(this.chkBuzzer);
      this.gbxBuzzer.DisabledBackColor = System.Drawing.Color.Empty;
      this.gbxBuzzer.DrawTitleBox = false;
      this.gbxBuzzer.Location = new System.Drawing.Point(12, 537);
      this.gbxBuzzer.Name = "gbxBuzzer";
      this.gbxBuzzer.Size = new System.Drawing.Size(204, 70);
      this.gbxBuzzer.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxBuzzer.Style.BorderBottomColor = System.Drawing.SystemColors.ControlDark;
      this.gbxBuzzer.Style.BorderBottomWidth = 1;
      this.gbxBuzzer.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.gbxBuzzer.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxBuzzer.Style.BorderLeftColor = System.Drawing.SystemColors.ControlDark;
      this.gbxBuzzer.Style.BorderLeftWidth = 1;
      this.gbxBuzzer.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxBuzzer.Style.BorderRightColor = System.Drawing.SystemColors.ControlDark;
      this.gbxBuzzer.Style.BorderRightWidth = 1;
      this.gbxBuzzer.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxBuzzer.Style.BorderTopColor = System.Drawing.SystemColors.ControlDark;
      this.gbxBuzzer.Style.BorderTopWidth = 1;
      this.gbxBuzzer.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxBuzzer.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxBuzzer.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxBuzzer.TabIndex = 6;
      this.gbxBuzzer.Tag = "RFID_BUZZER_GROUP";
      this.gbxBuzzer.Text = "ブザー";
      // gbxLED
      this.gbxLED.BackColor = System.Drawing.Color.Transparent;
      this.gbxLED.Controls.Add(this.chkTurnOffRunning);
      this.gbxLED.Controls.Add(this.chkLED);
      this.gbxLED.DisabledBackColor = System.Drawing.Color.Empty;
      this.gbxLED.DrawTitleBox = false;
      this.gbxLED.Location = new System.Drawing.Point(233, 537);
      this.gbxLED.Name = "gbxLED";
      this.gbxLED.Size = new System.Drawing.Size(272, 70);
      this.gbxLED.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxLED.Style.BorderBottomColor = System.Drawing.SystemColors.ControlDark;
      this.gbxLED.Style.BorderBottomWidth = 1;
      this.gbxLED.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.gbxLED.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxLED.Style.BorderLeftColor = System.Drawing.SystemColors.ControlDark;
      this.gbxLED.Style.BorderLeftWidth = 1;
      this.gbxLED.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxLED.Style.BorderRightColor = System.Drawing.SystemColors.ControlDark;
      this.gbxLED.Style.BorderRightWidth = 1;
      this.gbxLED.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxLED.Style.BorderTopColor = System.Drawing.SystemColors.ControlDark;
      this.gbxLED.Style.BorderTopWidth = 1;
      this.gbxLED.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxLED.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxLED.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxLED.TabIndex = 7;
      this.gbxLED.Tag = "RFID_LED_GROUP";
      this.gbxLED.Text = "LED";
      // chkTurnOffRunning
      this.chkTurnOffRunning.BackColor = System.Drawing.Color.Transparent;
      this.chkTurnOffRunning.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.chkTurnOffRunning.Location = new System.Drawing.Point(31, 26);
      this.chkTurnOffRunning.Name = "chkTurnOffRunning";
      this.chkTurnOffRunning.Size = new System.Drawing.Size(178, 23);
      this.chkTurnOffRunning.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.chkTurnOffRunning.TabIndex = 2;
      this.chkTurnOffRunning.Tag = "RFID_TURN_OFF_WORKING";
      this.chkTurnOffRunning.Text = "運転中は消灯する";
      this.chkTurnOffRunning.TextColor = System.Drawing.Color.Black;
      // gbxConnectSettings
      this.gbxConnectSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbxConnectSettings.BackColor = System.Drawing.Color.Transparent;
      this.gbxConnectSettings.Controls.Add(this.dgvConnectSettings);
      this.gbxConnectSettings.DisabledBackColor = System.Drawing.Color.Empty;
      this.gbxConnectSettings.DrawTitleBox = false;
      this.gbxConnectSettings.Location = new System.Drawing.Point(12, 130);
      this.gbxConnectSettings.Name = "gbxConnectSettings";
      this.gbxConnectSettings.Size = new System.Drawing.Size(817, 150);
      this.gbxConnectSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxConnectSettings.Style.BorderBottomColor = System.Drawing.SystemColors.ControlDark;
      this.gbxConnectSettings.Style.BorderBottomWidth = 1;
      this.gbxConnectSettings.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.gbxConnectSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxConnectSettings.Style.BorderLeftColor = System.Drawing.SystemColors.ControlDark;
      this.gbxConnectSettings.Style.BorderLeftWidth = 1;
      this.gbxConnectSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxConnectSettings.Style.BorderRightColor = System.Drawing.SystemColors.ControlDark;
      this.gbxConnectSettings.Style.BorderRightWidth = 1;
      this.gbxConnectSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxConnectSettings.Style.BorderTopColor = System.Drawing.SystemColors.ControlDark;
      this.gbxConnectSettings.Style.BorderTopWidth = 1;
      this.gbxConnectSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxConnectSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxConnectSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxConnectSettings.TabIndex = 3;
      this.gbxConnectSettings.Tag = "RFID_CONNECTION_SETTING";
      this.gbxConnectSettings.Text = "コネクション設定";
      // dgvConnectSettings
      this.dgvConnectSettings.AllowUserToAddRows = false;
      this.dgvConnectSettings.AllowUserToResizeRows = false;
      this.dgvConnectSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvConnectSettings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvConnectSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvConnectSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber,
            this.colCommunicationMode,
            this.colParameter,
            this.colPortNo,
            this.colAccessControl,
            this.colAccessIPAddress});
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvConnectSettings.DefaultCellStyle = dataGridViewCellStyle2;
      this.dgvConnectSettings.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
      this.dgvConnectSettings.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.dgvConnectSettings.Location = new System.Drawing.Point(13, 2);
      this.dgvConnectSettings.MultiSelect = false;
      this.dgvConnectSettings.Name = "dgvConnectSettings";
      this.dgvConnectSettings.RowHeadersVisible = false;
      this.dgvConnectSettings.RowTemplate.Height = 21;
      this.dgvConnectSettings.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
      this.dgvConnectSettings.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.dgvConnectSettings.Size = new System.Drawing.Size(795, 127);
      this.dgvConnectSettings.TabIndex = 0;
      this.dgvConnectSettings.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConnectSettings_CellEndEdit);
      this.dgvConnectSettings.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvConnectSettings_CellPainting);
      this.dgvConnectSettings.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvConnectSettings_EditingControlShowing);
      // colPortNo
      this.colPortNo.DataPropertyName = "PortNo";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.colPortNo.DefaultCellStyle = dataGridViewCellStyle3;
      this.colPortNo.HeaderText = "ポート番号";
      this.colPortNo.Name = "colPortNo";
      this.colPortNo.ReadOnly = true;
      this.colPortNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.colPortNo.Width = 85;
      // colNumber
      this.colNumber.DataPropertyName = "Number";
      this.colNumber.DefaultCellStyle = dataGridViewCellStyle3;
      this.colNumber.HeaderText = "番号";
      this.colNumber.Name = "colNumber";
      this.colNumber.ReadOnly = true;
      this.colNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.colNumber.Width = 50;
      // colCommunicationMode
      this.colCommunicationMode.DataPropertyName = "CommunicationMode";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.colCommunicationMode.DefaultCellStyle = dataGridViewCellStyle4;
      this.colCommunicationMode.DropDownHeight = 106;
      this.colCommunicationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.colCommunicationMode.DropDownWidth = 121;
      this.colCommunicationMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.colCommunicationMode.HeaderText = "通信モード";
      this.colCommunicationMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.colCommunicationMode.IntegralHeight = false;
      this.colCommunicationMode.ItemHeight = 14;
      this.colCommunicationMode.MinimumWidth = 174;
      this.colCommunicationMode.Name = "colCommunicationMode";
      this.colCommunicationMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.colCommunicationMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.colCommunicationMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.colCommunicationMode.Width = 303;
      // colParameter
      this.colParameter.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
      this.colParameter.DefaultCellStyle = dataGridViewCellStyle5;
      this.colParameter.HeaderText = "パラメータ";
      this.colParameter.Name = "colParameter";
      this.colParameter.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.colParameter.Text = null;
      this.colParameter.Width = 74;
      // colAccessControl
      this.colAccessControl.Checked = true;
      this.colAccessControl.CheckState = System.Windows.Forms.CheckState.Indeterminate;
      this.colAccessControl.CheckValue = "N";
      this.colAccessControl.DataPropertyName = "AccessControl";
      this.colAccessControl.HeaderText = "アクセス制限";
      this.colAccessControl.Name = "colAccessControl";
      this.colAccessControl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.colAccessControl.Text = "制限する";
      this.colAccessControl.TextColor = System.Drawing.Color.Black;
      // colAccessIPAddress
      this.colAccessIPAddress.AutoOverwrite = true;
      this.colAccessIPAddress.BackColor = System.Drawing.SystemColors.Control;
      this.colAccessIPAddress.BackgroundStyle.Class = "DataGridViewIpAddressBorder";
      this.colAccessIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.colAccessIPAddress.DataPropertyName = "AccessIPAddress";
      this.colAccessIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
      this.colAccessIPAddress.HeaderText = "アクセス許可IPアドレス";
      this.colAccessIPAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.colAccessIPAddress.Name = "colAccessIPAddress";
      this.colAccessIPAddress.ReadOnly = true;
      this.colAccessIPAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.colAccessIPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.colAccessIPAddress.Text = "";
      this.colAccessIPAddress.Width = 160;
      // chkLED
      this.chkLED.BackColor = System.Drawing.Color.Transparent;
      this.chkLED.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.chkLED.Location = new System.Drawing.Point(12, 2);
      this.chkLED.Name = "chkLED";
      this.chkLED.Size = new System.Drawing.Size(178, 23);
      this.chkLED.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.chkLED.TabIndex = 1;
      this.chkLED.Tag = "RFID_USE_LED";
      this.chkLED.Text = "LEDを使用する";
      this.chkLED.TextColor = System.Drawing.Color.Black;
      this.chkLED.CheckedChanged += new System.EventHandler(chkLED_CheckedChanged);
      // chkBuzzer
      this.chkBuzzer.BackColor = System.Drawing.Color.Transparent;
      this.chkBuzzer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.chkBuzzer.Location = new System.Drawing.Point(12, 2);
      this.chkBuzzer.Name = "chkBuzzer";
      this.chkBuzzer.Size = new System.Drawing.Size(168, 23);
      this.chkBuzzer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.chkBuzzer.TabIndex = 1;
      this.chkBuzzer.Tag = "RFID_TRIGGER_BUZZER";
      this.chkBuzzer.Text = "ブザーを使用する";
      this.chkBuzzer.TextColor = System.Drawing.Color.Black;
      // gbxTagReadSettings
      this.gbxTagReadSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbxTagReadSettings.BackColor = System.Drawing.Color.Transparent;
      this.gbxTagReadSettings.Controls.Add(this.sldReadTime);
      this.gbxTagReadSettings.Controls.Add(this.sldRange);
      this.gbxTagReadSettings.Controls.Add(this.lblReadTimeSecond);
      this.gbxTagReadSettings.Controls.Add(this.itiReadTimeLock);
      this.gbxTagReadSettings.Controls.Add(this.cmbLockMode);
      this.gbxTagReadSettings.Controls.Add(this.txtReadTime);
      this.gbxTagReadSettings.Controls.Add(this.lblQuick);
      this.gbxTagReadSettings.Controls.Add(this.txtRSSI);
      this.gbxTagReadSettings.Controls.Add(this.lblNear);
      this.gbxTagReadSettings.Controls.Add(this.lblRecommendRSSI);
      this.gbxTagReadSettings.Controls.Add(this.lblLockMode);
      this.gbxTagReadSettings.Controls.Add(this.lblTagType);
      this.gbxTagReadSettings.Controls.Add(this.btnFelicaLiteSettings);
      this.gbxTagReadSettings.Controls.Add(this.cbxICTagTypeF);
      this.gbxTagReadSettings.Controls.Add(this.cbxICTagTypeV);
      this.gbxTagReadSettings.Controls.Add(this.cbxICTagTypeA);
      this.gbxTagReadSettings.Controls.Add(this.lblSlow);
      this.gbxTagReadSettings.Controls.Add(this.lblFar);
      this.gbxTagReadSettings.DisabledBackColor = System.Drawing.Color.Empty;
      this.gbxTagReadSettings.DrawTitleBox = false;
      this.gbxTagReadSettings.Location = new System.Drawing.Point(12, 366);
      this.gbxTagReadSettings.Name = "gbxTagReadSettings";
      this.gbxTagReadSettings.Size = new System.Drawing.Size(817, 165);
      this.gbxTagReadSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxTagReadSettings.Style.BorderBottomColor = System.Drawing.SystemColors.ControlDark;
      this.gbxTagReadSettings.Style.BorderBottomWidth = 1;
      this.gbxTagReadSettings.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.gbxTagReadSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxTagReadSettings.Style.BorderLeftColor = System.Drawing.SystemColors.ControlDark;
      this.gbxTagReadSettings.Style.BorderLeftWidth = 1;
      this.gbxTagReadSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxTagReadSettings.Style.BorderRightColor = System.Drawing.SystemColors.ControlDark;
      this.gbxTagReadSettings.Style.BorderRightWidth = 1;
      this.gbxTagReadSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxTagReadSettings.Style.BorderTopColor = System.Drawing.SystemColors.ControlDark;
      this.gbxTagReadSettings.Style.BorderTopWidth = 1;
      this.gbxTagReadSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxTagReadSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxTagReadSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxTagReadSettings.TabIndex = 5;
      this.gbxTagReadSettings.Tag = "RFID_TAG_READ_SETTING";
      this.gbxTagReadSettings.Text = "タグ読み取り設定";
      // txtRSSI
      this.txtRSSI.Border.Class = "TextBoxBorder";
      this.txtRSSI.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtRSSI.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtRSSI.Location = new System.Drawing.Point(263, 63);
      this.txtRSSI.Name = "txtRSSI";
      this.txtRSSI.PreventEnterBeep = true;
      this.txtRSSI.ReadOnly = true;
      this.txtRSSI.Size = new System.Drawing.Size(64, 19);
      this.txtRSSI.TabIndex = 9;
      this.txtRSSI.TabStop = false;
      this.txtRSSI.Tag = "";
      // txtReadTime
      this.txtReadTime.Border.Class = "TextBoxBorder";
      this.txtReadTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtReadTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtReadTime.Location = new System.Drawing.Point(263, 105);
      this.txtReadTime.Name = "txtReadTime";
      this.txtReadTime.PreventEnterBeep = true;
      this.txtReadTime.ReadOnly = true;
      this.txtReadTime.Size = new System.Drawing.Size(64, 19);
      this.txtReadTime.TabIndex = 11;
      this.txtReadTime.TabStop = false;
      this.txtReadTime.Tag = "";
      // cmbLockMode
      this.cmbLockMode.DisplayMember = "cmbLockMode";
      this.cmbLockMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbLockMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbLockMode.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.cmbLockMode.FormattingEnabled = true;
      this.cmbLockMode.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.cmbLockMode.ItemHeight = 14;
      this.cmbLockMode.Items.AddRange(new object[] {
            "有効(保持中)",
            "有効(時間)",
            "無効"});
      this.cmbLockMode.Location = new System.Drawing.Point(108, 33);
      this.cmbLockMode.Name = "cmbLockMode";
      this.cmbLockMode.Size = new System.Drawing.Size(128, 20);
      this.cmbLockMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cmbLockMode.TabIndex = 5;
      this.cmbLockMode.SelectedIndex = 0;
      this.cmbLockMode.SelectedIndexChanged += new System.EventHandler(this.cmbLockMode_SelectedIndexChanged);
      // itiReadTimeLock
      this.itiReadTimeLock.BackgroundStyle.Class = "DateTimeInputBackground";
      this.itiReadTimeLock.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itiReadTimeLock.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.itiReadTimeLock.Enabled = false;
      this.itiReadTimeLock.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.itiReadTimeLock.Location = new System.Drawing.Point(248, 34);
      this.itiReadTimeLock.MaxValue = 28800;
      this.itiReadTimeLock.MinValue = 1;
      this.itiReadTimeLock.Name = "itiReadTimeLock";
      this.itiReadTimeLock.ShowUpDown = true;
      this.itiReadTimeLock.Size = new System.Drawing.Size(80, 19);
      this.itiReadTimeLock.TabIndex = 6;
      this.itiReadTimeLock.Value = 180;
      // lblReadTimeSecond
      this.lblReadTimeSecond.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblReadTimeSecond.Location = new System.Drawing.Point(331, 31);
      this.lblReadTimeSecond.Name = "lblReadTimeSecond";
      this.lblReadTimeSecond.Size = new System.Drawing.Size(75, 23);
      this.lblReadTimeSecond.TabIndex = 7;
      this.lblReadTimeSecond.Tag = "RFID_SECOND";
      this.lblReadTimeSecond.Text = "[秒]";
      // sldReadTime
      this.sldReadTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.sldReadTime.LabelWidth = 105;
      this.sldReadTime.Location = new System.Drawing.Point(11, 101);
      this.sldReadTime.Maximum = 10;
      this.sldReadTime.Minimum = 1;
      this.sldReadTime.Name = "sldReadTime";
      this.sldReadTime.Size = new System.Drawing.Size(246, 23);
      this.sldReadTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.sldReadTime.TabIndex = 10;
      this.sldReadTime.Tag = "RFID_READ_TIME";
      this.sldReadTime.Text = "読み取り反応時間:";
      this.sldReadTime.TextColor = System.Drawing.Color.Black;
      this.sldReadTime.Value = 1;
      this.sldReadTime.ValueChanged += new System.EventHandler(this.sldReadTime_ValueChanged);
      // sldRange
      this.sldRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.sldRange.LabelWidth = 105;
      this.sldRange.Location = new System.Drawing.Point(11, 59);
      this.sldRange.Maximum = 7;
      this.sldRange.Name = "sldRange";
      this.sldRange.Size = new System.Drawing.Size(246, 23);
      this.sldRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.sldRange.TabIndex = 8;
      this.sldRange.Tag = "RFID_READING_DISTANCE";
      this.sldRange.Text = "読み取り距離:";
      this.sldRange.TextColor = System.Drawing.Color.Black;
      this.sldRange.Value = 7;
      this.sldRange.ValueChanged += new System.EventHandler(this.sldRange_ValueChanged);
      // lblQuick
      this.lblQuick.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblQuick.Location = new System.Drawing.Point(97, 120);
      this.lblQuick.Name = "lblQuick";
      this.lblQuick.Size = new System.Drawing.Size(54, 25);
      this.lblQuick.TabIndex = 23;
      this.lblQuick.Tag = "RFID_READ_TIME_QUICK";
      this.lblQuick.Text = "早い";
      this.lblQuick.TextAlignment = System.Drawing.StringAlignment.Center;
      // lblNear
      this.lblNear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblNear.Location = new System.Drawing.Point(97, 78);
      this.lblNear.Name = "lblNear";
      this.lblNear.Size = new System.Drawing.Size(54, 25);
      this.lblNear.TabIndex = 23;
      this.lblNear.Tag = "RFID_READING_RANGE_NEAR";
      this.lblNear.Text = "近い";
      this.lblNear.TextAlignment = System.Drawing.StringAlignment.Center;
      // lblRecommendRSSI
      this.lblRecommendRSSI.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblRecommendRSSI.Location = new System.Drawing.Point(345, 59);
      this.lblRecommendRSSI.Name = "lblRecommendRSSI";
      this.lblRecommendRSSI.Size = new System.Drawing.Size(336, 25);
      this.lblRecommendRSSI.TabIndex = 4;
      this.lblRecommendRSSI.Tag = "RFID_RECOMMEND_RSSI";
      this.lblRecommendRSSI.Text = "[推奨RSSI値] KEYFOB: 6, カード: 0";
      // lblLockMode
      this.lblLockMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblLockMode.Location = new System.Drawing.Point(12, 31);
      this.lblLockMode.Name = "lblLockMode";
      this.lblLockMode.Size = new System.Drawing.Size(90, 25);
      this.lblLockMode.TabIndex = 4;
      this.lblLockMode.Tag = "RFID_LOCK_MODE";
      this.lblLockMode.Text = "ロックモード:";
      // lblTagType
      this.lblTagType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblTagType.Location = new System.Drawing.Point(12, 4);
      this.lblTagType.Name = "lblTagType";
      this.lblTagType.Size = new System.Drawing.Size(92, 23);
      this.lblTagType.TabIndex = 0;
      this.lblTagType.Tag = "RFID_ICTAG_STANDARD";
      this.lblTagType.Text = "ICタグ規格:";
      // cbxICTagTypeF
      this.cbxICTagTypeF.BackColor = System.Drawing.Color.Transparent;
      this.cbxICTagTypeF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.cbxICTagTypeF.Location = new System.Drawing.Point(330, 4);
      this.cbxICTagTypeF.Name = "cbxICTagTypeF";
      this.cbxICTagTypeF.Size = new System.Drawing.Size(205, 23);
      this.cbxICTagTypeF.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cbxICTagTypeF.TabIndex = 2;
      this.cbxICTagTypeF.Tag = "RFID_ICTAG_F";
      this.cbxICTagTypeF.Text = "ISO/IEC18092 Type F (FeliCa等)";
      this.cbxICTagTypeF.TextColor = System.Drawing.Color.Black;
      this.cbxICTagTypeF.CheckedChanged += new System.EventHandler(this.CbxICTagTypeF_CheckedChanged);
      // cbxICTagTypeV
      this.cbxICTagTypeV.BackColor = System.Drawing.Color.Transparent;
      this.cbxICTagTypeV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.cbxICTagTypeV.Location = new System.Drawing.Point(567, 4);
      this.cbxICTagTypeV.Name = "cbxICTagTypeV";
      this.cbxICTagTypeV.Size = new System.Drawing.Size(140, 23);
      this.cbxICTagTypeV.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cbxICTagTypeV.TabIndex = 3;
      this.cbxICTagTypeV.Tag = "RFID_ICTAG_V";
      this.cbxICTagTypeV.Text = "ISO/IEC15693 Type V";
      this.cbxICTagTypeV.TextColor = System.Drawing.Color.Black;
      // cbxICTagTypeA
      this.cbxICTagTypeA.BackColor = System.Drawing.Color.Transparent;
      this.cbxICTagTypeA.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.cbxICTagTypeA.Location = new System.Drawing.Point(108, 4);
      this.cbxICTagTypeA.Name = "cbxICTagTypeA";
      this.cbxICTagTypeA.Size = new System.Drawing.Size(219, 23);
      this.cbxICTagTypeA.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cbxICTagTypeA.TabIndex = 1;
      this.cbxICTagTypeA.Tag = "RFID_ICTAG_A";
      this.cbxICTagTypeA.Text = "ISO/IEC14443 Type A (MIFARE等)";
      this.cbxICTagTypeA.TextColor = System.Drawing.Color.Black;
      // lblSlow
      this.lblSlow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblSlow.Location = new System.Drawing.Point(220, 120);
      this.lblSlow.Name = "lblSlow";
      this.lblSlow.Size = new System.Drawing.Size(54, 25);
      this.lblSlow.TabIndex = 23;
      this.lblSlow.Tag = "RFID_READ_TIME_SLOW";
      this.lblSlow.Text = "遅い";
      this.lblSlow.TextAlignment = System.Drawing.StringAlignment.Center;
      // lblFar
      this.lblFar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblFar.Location = new System.Drawing.Point(220, 78);
      this.lblFar.Name = "lblFar";
      this.lblFar.Size = new System.Drawing.Size(54, 25);
      this.lblFar.TabIndex = 23;
      this.lblFar.Tag = "RFID_READING_RANGE_FAR";
      this.lblFar.Text = "遠い";
      this.lblFar.TextAlignment = System.Drawing.StringAlignment.Center;
      // gbxPasswordSettings
      this.gbxPasswordSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbxPasswordSettings.BackColor = System.Drawing.Color.Transparent;
      this.gbxPasswordSettings.Controls.Add(this.txtUploadPasswordConfirm);
      this.gbxPasswordSettings.Controls.Add(this.txtDownloadPasswordConfirm);
      this.gbxPasswordSettings.Controls.Add(this.cbxDownloadPassword);
      this.gbxPasswordSettings.Controls.Add(this.txtDownloadPassword);
      this.gbxPasswordSettings.Controls.Add(this.cbxUploadPassword);
      this.gbxPasswordSettings.Controls.Add(this.txtUploadPassword);
      this.gbxPasswordSettings.DisabledBackColor = System.Drawing.Color.Empty;
      this.gbxPasswordSettings.DrawTitleBox = false;
      this.gbxPasswordSettings.Location = new System.Drawing.Point(12, 286);
      this.gbxPasswordSettings.Name = "gbxPasswordSettings";
      this.gbxPasswordSettings.Size = new System.Drawing.Size(817, 74);
      this.gbxPasswordSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxPasswordSettings.Style.BorderBottomColor = System.Drawing.SystemColors.ControlDark;
      this.gbxPasswordSettings.Style.BorderBottomWidth = 1;
      this.gbxPasswordSettings.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.gbxPasswordSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxPasswordSettings.Style.BorderLeftColor = System.Drawing.SystemColors.ControlDark;
      this.gbxPasswordSettings.Style.BorderLeftWidth = 1;
      this.gbxPasswordSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxPasswordSettings.Style.BorderRightColor = System.Drawing.SystemColors.ControlDark;
      this.gbxPasswordSettings.Style.BorderRightWidth = 1;
      this.gbxPasswordSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxPasswordSettings.Style.BorderTopColor = System.Drawing.SystemColors.ControlDark;
      this.gbxPasswordSettings.Style.BorderTopWidth = 1;
      this.gbxPasswordSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxPasswordSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxPasswordSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxPasswordSettings.TabIndex = 4;
      this.gbxPasswordSettings.Tag = "RFID_PASSWORD_SETTING";
      this.gbxPasswordSettings.Text = "パスワード設定";
      // txtUploadPasswordConfirm
      this.txtUploadPasswordConfirm.Border.Class = "TextBoxBorder";
      this.txtUploadPasswordConfirm.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtUploadPasswordConfirm.Location = new System.Drawing.Point(417, 31);
      this.txtUploadPasswordConfirm.MaxLength = 16;
      this.txtUploadPasswordConfirm.Name = "txtUploadPasswordConfirm";
      this.txtUploadPasswordConfirm.PasswordChar = '*';
      this.txtUploadPasswordConfirm.PreventEnterBeep = true;
      this.txtUploadPasswordConfirm.ReadOnly = true;
      this.txtUploadPasswordConfirm.Size = new System.Drawing.Size(240, 19);
      this.txtUploadPasswordConfirm.TabIndex = 5;
      this.txtUploadPasswordConfirm.TabStop = false;
      this.txtUploadPasswordConfirm.Tag = "RFID_UPLOAD_PASSWORD_CONFIRM";
      this.txtUploadPasswordConfirm.WaterMarkTextCustomize = "アップロード パスワード（確認用）";
      this.txtUploadPasswordConfirm.TextChanged += new System.EventHandler(this.txtUploadPasswordConfirm_TextChanged);
      // txtDownloadPasswordConfirm
      this.txtDownloadPasswordConfirm.Border.Class = "TextBoxBorder";
      this.txtDownloadPasswordConfirm.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtDownloadPasswordConfirm.Location = new System.Drawing.Point(417, 6);
      this.txtDownloadPasswordConfirm.MaxLength = 16;
      this.txtDownloadPasswordConfirm.Name = "txtDownloadPasswordConfirm";
      this.txtDownloadPasswordConfirm.PasswordChar = '*';
      this.txtDownloadPasswordConfirm.PreventEnterBeep = true;
      this.txtDownloadPasswordConfirm.ReadOnly = true;
      this.txtDownloadPasswordConfirm.Size = new System.Drawing.Size(240, 19);
      this.txtDownloadPasswordConfirm.TabIndex = 2;
      this.txtDownloadPasswordConfirm.TabStop = false;
      this.txtDownloadPasswordConfirm.Tag = "RFID_DOWNLOAD_PASSWORD_CONFIRM";
      this.txtDownloadPasswordConfirm.WaterMarkTextCustomize = "ダウンロード パスワード（確認用）";
      this.txtDownloadPasswordConfirm.TextChanged += new System.EventHandler(this.txtDownloadPasswordConfirm_TextChanged);
      // cbxDownloadPassword
      this.cbxDownloadPassword.BackColor = System.Drawing.Color.Transparent;
      this.cbxDownloadPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.cbxDownloadPassword.Location = new System.Drawing.Point(12, 2);
      this.cbxDownloadPassword.Name = "cbxDownloadPassword";
      this.cbxDownloadPassword.Size = new System.Drawing.Size(141, 23);
      this.cbxDownloadPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cbxDownloadPassword.TabIndex = 0;
      this.cbxDownloadPassword.Tag = "RFID_DOWNLOAD_CHECK";
      this.cbxDownloadPassword.Text = "ダウンロード パスワード:";
      this.cbxDownloadPassword.TextColor = System.Drawing.Color.Black;
      this.cbxDownloadPassword.CheckedChanged += new System.EventHandler(this.cbxDownloadPassword_CheckedChanged);
      // txtDownloadPassword
      this.txtDownloadPassword.Border.Class = "TextBoxBorder";
      this.txtDownloadPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtDownloadPassword.Location = new System.Drawing.Point(165, 6);
      this.txtDownloadPassword.MaxLength = 16;
      this.txtDownloadPassword.Name = "txtDownloadPassword";
      this.txtDownloadPassword.PasswordChar = '*';
      this.txtDownloadPassword.PreventEnterBeep = true;
      this.txtDownloadPassword.ReadOnly = true;
      this.txtDownloadPassword.Size = new System.Drawing.Size(240, 19);
      this.txtDownloadPassword.TabIndex = 1;
      this.txtDownloadPassword.TabStop = false;
      this.txtDownloadPassword.Tag = "RFID_DOWNLOAD_PASSWORD";
      this.txtDownloadPassword.WaterMarkTextCustomize = "ダウンロード パスワード";
      this.txtDownloadPassword.TextChanged += new System.EventHandler(this.txtDownloadPassword_TextChanged);
      // cbxUploadPassword
      this.cbxUploadPassword.BackColor = System.Drawing.Color.Transparent;
      this.cbxUploadPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.cbxUploadPassword.Location = new System.Drawing.Point(12, 26);
      this.cbxUploadPassword.Name = "cbxUploadPassword";
      this.cbxUploadPassword.Size = new System.Drawing.Size(141, 23);
      this.cbxUploadPassword.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cbxUploadPassword.TabIndex = 3;
      this.cbxUploadPassword.Tag = "RFID_UPLOAD_CHECK";
      this.cbxUploadPassword.Text = "アップロード パスワード:";
      this.cbxUploadPassword.TextColor = System.Drawing.Color.Black;
      this.cbxUploadPassword.CheckedChanged += new System.EventHandler(this.cbxUploadPassword_CheckedChanged);
      // txtUploadPassword
      this.txtUploadPassword.Border.Class = "TextBoxBorder";
      this.txtUploadPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtUploadPassword.Location = new System.Drawing.Point(165, 31);
      this.txtUploadPassword.MaxLength = 16;
      this.txtUploadPassword.Name = "txtUploadPassword";
      this.txtUploadPassword.PasswordChar = '*';
      this.txtUploadPassword.PreventEnterBeep = true;
      this.txtUploadPassword.ReadOnly = true;
      this.txtUploadPassword.Size = new System.Drawing.Size(240, 19);
      this.txtUploadPassword.TabIndex = 4;
      this.txtUploadPassword.TabStop = false;
      this.txtUploadPassword.Tag = "RFID_UPLOAD_PASSWORD";
      this.txtUploadPassword.WaterMarkTextCustomize = "アップロード パスワード";
      this.txtUploadPassword.TextChanged += new System.EventHandler(this.txtUploadPassword_TextChanged);
      // gbxNetworkSettings
      this.gbxNetworkSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbxNetworkSettings.BackColor = System.Drawing.Color.Transparent;
      this.gbxNetworkSettings.Controls.Add(this.lblIPAddress);
      this.gbxNetworkSettings.Controls.Add(this.chkDefaultGateway);
      this.gbxNetworkSettings.Controls.Add(this.chkSubNetMask);
      this.gbxNetworkSettings.Controls.Add(this.ipAddressInput);
      this.gbxNetworkSettings.Controls.Add(this.ipSubNetMask);
      this.gbxNetworkSettings.Controls.Add(this.ipDefaultGateway);
      this.gbxNetworkSettings.DisabledBackColor = System.Drawing.Color.Empty;
      this.gbxNetworkSettings.DrawTitleBox = false;
      this.gbxNetworkSettings.Location = new System.Drawing.Point(12, 34);
      this.gbxNetworkSettings.Name = "gbxNetworkSettings";
      this.gbxNetworkSettings.Size = new System.Drawing.Size(817, 90);
      this.gbxNetworkSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxNetworkSettings.Style.BorderBottomColor = System.Drawing.SystemColors.ControlDark;
      this.gbxNetworkSettings.Style.BorderBottomWidth = 1;
      this.gbxNetworkSettings.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.gbxNetworkSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxNetworkSettings.Style.BorderLeftColor = System.Drawing.SystemColors.ControlDark;
      this.gbxNetworkSettings.Style.BorderLeftWidth = 1;
      this.gbxNetworkSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxNetworkSettings.Style.BorderRightColor = System.Drawing.SystemColors.ControlDark;
      this.gbxNetworkSettings.Style.BorderRightWidth = 1;
      this.gbxNetworkSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbxNetworkSettings.Style.BorderTopColor = System.Drawing.SystemColors.ControlDark;
      this.gbxNetworkSettings.Style.BorderTopWidth = 1;
      this.gbxNetworkSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxNetworkSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxNetworkSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbxNetworkSettings.TabIndex = 2;
      this.gbxNetworkSettings.Tag = "RFID_NETWORK_SETTING";
      this.gbxNetworkSettings.Text = "ネットワーク設定";
      // lblIPAddress
      this.lblIPAddress.BackColor = System.Drawing.Color.Transparent;
      this.lblIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblIPAddress.Location = new System.Drawing.Point(30, 2);
      this.lblIPAddress.Name = "lblIPAddress";
      this.lblIPAddress.Size = new System.Drawing.Size(122, 19);
      this.lblIPAddress.TabIndex = 0;
      this.lblIPAddress.Tag = "RFID_IPADDRESS";
      this.lblIPAddress.Text = "IPアドレス:";
      // chkDefaultGateway
      this.chkDefaultGateway.BackColor = System.Drawing.Color.Transparent;
      this.chkDefaultGateway.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.chkDefaultGateway.Location = new System.Drawing.Point(12, 48);
      this.chkDefaultGateway.Name = "chkDefaultGateway";
      this.chkDefaultGateway.Size = new System.Drawing.Size(141, 23);
      this.chkDefaultGateway.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.chkDefaultGateway.TabIndex = 4;
      this.chkDefaultGateway.Tag = "RFID_DEFAULT_GATEWAY";
      this.chkDefaultGateway.Text = "デフォルトゲートウェイ:";
      this.chkDefaultGateway.TextColor = System.Drawing.Color.Black;
      this.chkDefaultGateway.CheckedChanged += new System.EventHandler(this.chkDefaultGateway_CheckedChanged);
      // chkSubNetMask
      this.chkSubNetMask.BackColor = System.Drawing.Color.Transparent;
      this.chkSubNetMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.chkSubNetMask.Location = new System.Drawing.Point(12, 24);
      this.chkSubNetMask.Name = "chkSubNetMask";
      this.chkSubNetMask.Size = new System.Drawing.Size(141, 23);
      this.chkSubNetMask.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.chkSubNetMask.TabIndex = 2;
      this.chkSubNetMask.Tag = "RFID_SUBNET_MASK";
      this.chkSubNetMask.Text = "サブネットマスク:";
      this.chkSubNetMask.TextColor = System.Drawing.Color.Black;
      this.chkSubNetMask.CheckedChanged += new System.EventHandler(this.chkSubNetMask_CheckedChanged);
      // ipAddressInput
      this.ipAddressInput.AutoOverwrite = true;
      this.ipAddressInput.BackgroundStyle.Class = "DateTimeInputBackground";
      this.ipAddressInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ipAddressInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.ipAddressInput.ButtonFreeText.Visible = true;
      this.ipAddressInput.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.ipAddressInput.Location = new System.Drawing.Point(185, 2);
      this.ipAddressInput.Name = "ipAddressInput";
      this.ipAddressInput.Size = new System.Drawing.Size(142, 19);
      this.ipAddressInput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.ipAddressInput.TabIndex = 1;
      // ipSubNetMask
      this.ipSubNetMask.AutoOverwrite = true;
      this.ipSubNetMask.BackgroundStyle.Class = "DateTimeInputBackground";
      this.ipSubNetMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ipSubNetMask.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.ipSubNetMask.ButtonFreeText.Visible = true;
      this.ipSubNetMask.Enabled = false;
      this.ipSubNetMask.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.ipSubNetMask.Location = new System.Drawing.Point(185, 24);
      this.ipSubNetMask.Name = "ipSubNetMask";
      this.ipSubNetMask.Size = new System.Drawing.Size(142, 19);
      this.ipSubNetMask.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.ipSubNetMask.TabIndex = 3;
      // ipDefaultGateway
      this.ipDefaultGateway.AutoOverwrite = true;
      this.ipDefaultGateway.BackgroundStyle.Class = "DateTimeInputBackground";
      this.ipDefaultGateway.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ipDefaultGateway.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
      this.ipDefaultGateway.ButtonFreeText.Visible = true;
      this.ipDefaultGateway.Enabled = false;
      this.ipDefaultGateway.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.ipDefaultGateway.Location = new System.Drawing.Point(185, 48);
      this.ipDefaultGateway.Name = "ipDefaultGateway";
      this.ipDefaultGateway.Size = new System.Drawing.Size(142, 19);
      this.ipDefaultGateway.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.ipDefaultGateway.TabIndex = 5;
      // splitter1
      this.splitter1.Location = new System.Drawing.Point(0, 0);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(3, 616);
      this.splitter1.TabIndex = 13;
      this.splitter1.TabStop = false;
      // lblRFIDName
      this.lblRFIDName.BackColor = System.Drawing.Color.Transparent;
      this.lblRFIDName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblRFIDName.Location = new System.Drawing.Point(18, 8);
      this.lblRFIDName.Name = "lblRFIDName";
      this.lblRFIDName.Size = new System.Drawing.Size(51, 23);
      this.lblRFIDName.TabIndex = 0;
      this.lblRFIDName.Tag = "RFID_NAME";
      this.lblRFIDName.Text = "名称:";
      // txtRFIDName
      this.txtRFIDName.BackColor = System.Drawing.Color.White;
      this.txtRFIDName.Border.Class = "TextBoxBorder";
      this.txtRFIDName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.txtRFIDName.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtRFIDName.IsEnterInputKey = true;
      this.txtRFIDName.Location = new System.Drawing.Point(69, 9);
      this.txtRFIDName.MaxLength = 16;
      this.txtRFIDName.Name = "txtRFIDName";
      this.txtRFIDName.PreventEnterBeep = true;
      this.txtRFIDName.Size = new System.Drawing.Size(276, 19);
      this.txtRFIDName.TabIndex = 1;
      this.txtRFIDName.TextChanged += new System.EventHandler(this.txtRFIDName_TextChanged);
      // rfidReaderTab
      this.rfidReaderTab.AttachedControl = this.superTabControlPanel1;
      this.rfidReaderTab.GlobalItem = false;
      this.rfidReaderTab.Name = "rfidReaderTab";
      superTabLinearGradientColorTable4.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.White};
      superTabItemStateColorTable1.Background = superTabLinearGradientColorTable4;
      superTabItemStateColorTable1.Text = System.Drawing.Color.Black;
      superTabColorStates1.Normal = superTabItemStateColorTable1;
      superTabLinearGradientColorTable5.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.White};
      superTabItemStateColorTable2.Background = superTabLinearGradientColorTable5;
      superTabItemStateColorTable2.Text = System.Drawing.Color.Black;
      superTabColorStates1.Selected = superTabItemStateColorTable2;
      superTabItemColorTable1.Default = superTabColorStates1;
      this.rfidReaderTab.TabColor = superTabItemColorTable1;
      this.rfidReaderTab.Tag = "TAB_RFID_READER_SETTING";
      this.rfidReaderTab.Text = "RFIDリーダ設定";
      // superTabControlPanel2
      this.superTabControlPanel2.Controls.Add(this.dgvTagList);
      this.superTabControlPanel2.Controls.Add(this.lblTotal);
      this.superTabControlPanel2.Controls.Add(this.btnAdd);
      this.superTabControlPanel2.Controls.Add(this.btnRemove);
      this.superTabControlPanel2.Controls.Add(this.btnUp);
      this.superTabControlPanel2.Controls.Add(this.btnDown);
      this.superTabControlPanel2.Controls.Add(this.csvPanel);
      this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.superTabControlPanel2.Location = new System.Drawing.Point(0, 26);
      this.superTabControlPanel2.Name = "superTabControlPanel2";
      superTabLinearGradientColorTable6.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.White};
      superTabPanelItemColorTable3.Background = superTabLinearGradientColorTable6;
      superTabPanelColorTable2.Default = superTabPanelItemColorTable3;
      this.superTabControlPanel2.PanelColor = superTabPanelColorTable2;
      this.superTabControlPanel2.Size = new System.Drawing.Size(841, 587);
      this.superTabControlPanel2.TabIndex = 2;
      this.superTabControlPanel2.TabItem = this.tagListTab;
      // dgvTagList
      this.dgvTagList.AllowUserToAddRows = false;
      this.dgvTagList.AllowUserToDeleteRows = false;
      this.dgvTagList.AllowUserToResizeRows = false;
      this.dgvTagList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dgvTagList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvTagList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEnableDisable,
            this.colUID,
            this.colField1,
            this.colField2,
            this.colAuthority,
            this.colButton,
            this.colRFIDResetConfirm,
            this.colMasterTag,
            this.colProtect});
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvTagList.DefaultCellStyle = dataGridViewCellStyle6;
      this.dgvTagList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
      this.dgvTagList.Location = new System.Drawing.Point(4, 3);
      this.dgvTagList.MultiSelect = false;
      this.dgvTagList.Name = "dgvTagList";
      this.dgvTagList.RowHeadersVisible = false;
      this.dgvTagList.RowTemplate.Height = 21;
      this.dgvTagList.ScrollBarAppearance = DevComponents.DotNetBar.eScrollBarAppearance.Default;
      this.dgvTagList.Size = new System.Drawing.Size(833, 520);
      this.dgvTagList.TabIndex = 0;
      this.dgvTagList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTagList_CellEndEdit);
      this.dgvTagList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTagList_CellEnter);
      this.dgvTagList.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTagList_CellLeave);
      this.dgvTagList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvTagList_CellPainting);
      this.dgvTagList.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTagList_CellValidated);
      this.dgvTagList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvTagList_CellValidating);
      this.dgvTagList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTagList_CellValueChanged);
      this.dgvTagList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvTagList_EditingControlShowing);
      // colEnableDisable
      this.colEnableDisable.Checked = true;
      this.colEnableDisable.CheckState = System.Windows.Forms.CheckState.Indeterminate;
      this.colEnableDisable.CheckValue = null;
      this.colEnableDisable.DataPropertyName = "IsEnabled";
      this.colEnableDisable.EnableMarkup = false;
      this.colEnableDisable.HeaderText = "有効/無効";
      this.colEnableDisable.Name = "colEnableDisable";
      this.colEnableDisable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.colEnableDisable.Width = 60;
      // colUID
      this.colUID.DataPropertyName = "UID";
      dataGridViewCellStyle7.NullValue = "\"\"";
      this.colUID.DefaultCellStyle = dataGridViewCellStyle7;
      this.colUID.HeaderText = "UID";
      this.colUID.MaxInputLength = 20;
      this.colUID.Name = "colUID";
      this.colUID.ReadOnly = true;
      this.colUID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.colUID.Width = 150;
      // colField1
      this.colField1.DataPropertyName = "Name1";
      dataGridViewCellStyle8.NullValue = "\"\"";
      this.colField1.DefaultCellStyle = dataGridViewCellStyle8;
      this.colField1.HeaderText = "名称1";
      this.colField1.MaxInputLength = 18;
      this.colField1.Name = "colField1";
      this.colField1.ReadOnly = true;
      this.colField1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.colField1.Width = 155;
      // colField2
      this.colField2.DataPropertyName = "Name2";
      dataGridViewCellStyle9.NullValue = "\"\"";
      this.colField2.DefaultCellStyle = dataGridViewCellStyle9;
      this.colField2.HeaderText = "名称2";
      this.colField2.MaxInputLength = 18;
      this.colField2.Name = "colField2";
      this.colField2.ReadOnly = true;
      this.colField2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.colField2.Width = 155;
      // colAuthority
      this.colAuthority.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
      this.colAuthority.BackgroundStyle.Class = "DataGridViewNumericBorder";
      this.colAuthority.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.colAuthority.BackgroundStyle.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.colAuthority.DataPropertyName = "Authority";
      this.colAuthority.HeaderText = "権限(1～255)";
      this.colAuthority.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
      this.colAuthority.MaxInputLength = 3;
      this.colAuthority.MaxValue = 255;
      this.colAuthority.MinValue = 1;
      this.colAuthority.Name = "colAuthority";
      this.colAuthority.ReadOnly = true;
      this.colAuthority.ShowUpDown = true;
      this.colAuthority.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.colAuthority.Width = 80;
      // colButton
      dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle10.NullValue = "...";
      this.colButton.DefaultCellStyle = dataGridViewCellStyle10;
      this.colButton.HeaderText = "";
      this.colButton.Name = "colButton";
      this.colButton.ReadOnly = true;
      this.colButton.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.colButton.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.colButton.Text = "...";
      this.colButton.Width = 20;
      this.colButton.BeforeCellPaint += new System.EventHandler<DevComponents.DotNetBar.Controls.BeforeCellPaintEventArgs>(this.colButton_BeforeCellPaint);
      // colRFIDResetConfirm
      this.colRFIDResetConfirm.Checked = true;
      this.colRFIDResetConfirm.CheckState = System.Windows.Forms.CheckState.Indeterminate;
      this.colRFIDResetConfirm.CheckValue = "N";
      this.colRFIDResetConfirm.DataPropertyName = "CanReset";
      this.colRFIDResetConfirm.EnableMarkup = false;
      this.colRFIDResetConfirm.HeaderText = "RFIDリーダ初期化可否";
      this.colRFIDResetConfirm.Name = "colRFIDResetConfirm";
      this.colRFIDResetConfirm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.colRFIDResetConfirm.Width = 80;
      // colMasterTag
      this.colMasterTag.DataPropertyName = "MasterTag";
      this.colMasterTag.DataSource = this.dt;
      this.colMasterTag.DefaultCellStyle = dataGridViewCellStyle4;
      this.colMasterTag.DisplayMember = "MtDisplay";
      this.colMasterTag.DropDownHeight = 106;
      this.colMasterTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.colMasterTag.DropDownWidth = 80;
      this.colMasterTag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.colMasterTag.HeaderText = "マスタータグ";
      this.colMasterTag.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.colMasterTag.IntegralHeight = false;
      this.colMasterTag.ItemHeight = 14;
      this.colMasterTag.Name = "colMasterTag";
      this.colMasterTag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.colMasterTag.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.colMasterTag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.colMasterTag.ValueMember = "MtValue";
      this.colMasterTag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.colMasterTag.Width = 80;
      // colProtect
      this.colProtect.Checked = true;
      this.colProtect.CheckState = System.Windows.Forms.CheckState.Indeterminate;
      this.colProtect.CheckValue = null;
      this.colProtect.DataPropertyName = "IsProtected";
      this.colProtect.EnableMarkup = false;
      this.colProtect.HeaderText = "保護";
      this.colProtect.Name = "colProtect";
      this.colProtect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.colProtect.Width = 50;
      // lblTotal
      this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblTotal.BackColor = System.Drawing.Color.Transparent;
      this.lblTotal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblTotal.Location = new System.Drawing.Point(12, 529);
      this.lblTotal.Name = "lblTotal";
      this.lblTotal.Size = new System.Drawing.Size(143, 23);
      this.lblTotal.TabIndex = 1;
      this.lblTotal.Text = "登録件数（0/500件）";
      // btnAdd
      this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnAdd.Location = new System.Drawing.Point(4, 556);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(85, 23);
      this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnAdd.TabIndex = 2;
      this.btnAdd.Tag = "TAGLIST_ADD";
      this.btnAdd.Text = "追加 (&Ａ)";
      this.btnAdd.TextColor = System.Drawing.Color.Black;
      this.btnAdd.ThemeAware = true;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // btnRemove
      this.btnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnRemove.Location = new System.Drawing.Point(95, 556);
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.Size = new System.Drawing.Size(85, 23);
      this.btnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnRemove.TabIndex = 3;
      this.btnRemove.Tag = "TAGLIST_REMOVE";
      this.btnRemove.Text = "削除 (&R)";
      this.btnRemove.TextColor = System.Drawing.Color.Black;
      this.btnRemove.ThemeAware = true;
      this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
      // btnUp
      this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnUp.Location = new System.Drawing.Point(186, 556);
      this.btnUp.Name = "btnUp";
      this.btnUp.Size = new System.Drawing.Size(86, 23);
      this.btnUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnUp.TabIndex = 4;
      this.btnUp.Tag = "TAGLIST_UP";
      this.btnUp.Text = "上へ (&U)";
      this.btnUp.TextColor = System.Drawing.Color.Black;
      this.btnUp.ThemeAware = true;
      this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
      // btnDown
      this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnDown.Location = new System.Drawing.Point(278, 556);
      this.btnDown.Name = "btnDown";
      this.btnDown.Size = new System.Drawing.Size(85, 23);
      this.btnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnDown.TabIndex = 5;
      this.btnDown.Tag = "TAGLIST_DOWN";
      this.btnDown.Text = "下へ (&D)";
      this.btnDown.TextColor = System.Drawing.Color.Black;
      this.btnDown.ThemeAware = true;
      this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
      // csvPanel
      this.csvPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.csvPanel.BackColor = System.Drawing.Color.Transparent;
      this.csvPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.csvPanel.Controls.Add(this.btnImport);
      this.csvPanel.Controls.Add(this.btnExport);
      this.csvPanel.DisabledBackColor = System.Drawing.Color.Empty;
      this.csvPanel.DrawTitleBox = false;
      this.csvPanel.Location = new System.Drawing.Point(367, 529);
      this.csvPanel.Name = "csvPanel";
      this.csvPanel.Size = new System.Drawing.Size(183, 55);
      this.csvPanel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.csvPanel.Style.BorderBottomColor = System.Drawing.SystemColors.ControlDark;
      this.csvPanel.Style.BorderBottomWidth = 1;
      this.csvPanel.Style.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.csvPanel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.csvPanel.Style.BorderLeftColor = System.Drawing.SystemColors.ControlDark;
      this.csvPanel.Style.BorderLeftWidth = 1;
      this.csvPanel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.csvPanel.Style.BorderRightColor = System.Drawing.SystemColors.ControlDark;
      this.csvPanel.Style.BorderRightWidth = 1;
      this.csvPanel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.csvPanel.Style.BorderTopColor = System.Drawing.SystemColors.ControlDark;
      this.csvPanel.Style.BorderTopWidth = 1;
      this.csvPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.csvPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.csvPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.csvPanel.TabIndex = 8;
      this.csvPanel.Tag = "TAGLIST_CSV_PANEL";
      this.csvPanel.Text = "CSV/Textファイル";
      // btnImport
      this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnImport.BackColor = System.Drawing.SystemColors.Control;
      this.btnImport.Location = new System.Drawing.Point(2, 10);
      this.btnImport.Name = "btnImport";
      this.btnImport.Size = new System.Drawing.Size(85, 23);
      this.btnImport.TabIndex = 6;
      this.btnImport.Tag = "TAGLIST_IMPORT";
      this.btnImport.Text = "インポート (&I)";
      this.btnImport.TextColor = System.Drawing.Color.Black;
      this.btnImport.ThemeAware = true;
      this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
      // btnExport
      this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnExport.Location = new System.Drawing.Point(93, 10);
      this.btnExport.Name = "btnExport";
      this.btnExport.Size = new System.Drawing.Size(85, 23);
      this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnExport.TabIndex = 7;
      this.btnExport.Tag = "TAGLIST_EXPORT";
      this.btnExport.Text = "エクスポート (&E)";
      this.btnExport.TextColor = System.Drawing.Color.Black;
      this.btnExport.ThemeAware = true;
      this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
      // tagListTab
      this.tagListTab.AttachedControl = this.superTabControlPanel2;
      this.tagListTab.GlobalItem = false;
      this.tagListTab.Name = "tagListTab";
      superTabLinearGradientColorTable7.Colors = new System.Drawing.Color[] {
        System.Drawing.SystemColors.Control};
      superTabItemStateColorTable3.Background = superTabLinearGradientColorTable7;
      superTabItemStateColorTable3.Text = System.Drawing.Color.Black;
      superTabColorStates2.Normal = superTabItemStateColorTable3;
      superTabLinearGradientColorTable8.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.White};
      superTabItemStateColorTable4.Background = superTabLinearGradientColorTable8;
      superTabItemStateColorTable4.Text = System.Drawing.Color.Black;
      superTabColorStates2.Selected = superTabItemStateColorTable4;
      superTabItemColorTable2.Default = superTabColorStates2;
      this.tagListTab.TabColor = superTabItemColorTable2;
      this.tagListTab.Tag = "TAB_TAG_LIST";
      this.tagListTab.Text = "タグリスト";
      // panel1
      this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.btnMonitor);
      this.panel1.Controls.Add(this.btnDownload);
      this.panel1.Location = new System.Drawing.Point(0, 692);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(841, 28);
      this.panel1.TabIndex = 9;
      // btnMonitor
      this.btnMonitor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnMonitor.AutoExpandOnClick = true;
      this.btnMonitor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnMonitor.Location = new System.Drawing.Point(603, 2);
      this.btnMonitor.Name = "btnMonitor";
      this.btnMonitor.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F8);
      this.btnMonitor.Size = new System.Drawing.Size(79, 23);
      this.btnMonitor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnMonitor.TabIndex = 0;
      this.btnMonitor.Tag = "MENU_MONITOR";
      this.btnMonitor.Text = "モニタ";
      this.btnMonitor.TextColor = System.Drawing.Color.Black;
      this.btnMonitor.ThemeAware = true;
      this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
      // btnDownload
      this.btnDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDownload.AutoExpandOnClick = true;
      this.btnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnDownload.Location = new System.Drawing.Point(684, 2);
      this.btnDownload.Name = "btnDownload";
      this.btnDownload.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F9);
      this.btnDownload.Size = new System.Drawing.Size(152, 23);
      this.btnDownload.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.btnDownload.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.splbtnDownloadAll,
            this.splbtnDownloadTag});
      this.btnDownload.TabIndex = 1;
      this.btnDownload.Tag = "MENU_DOWNLOAD";
      this.btnDownload.Text = "ダウンロード(PC -> RFID)";
      this.btnDownload.TextColor = System.Drawing.Color.Black;
      this.btnDownload.ThemeAware = true;
      // splbtnDownloadAll
      this.splbtnDownloadAll.ForeColor = System.Drawing.Color.Black;
      this.splbtnDownloadAll.GlobalItem = false;
      this.splbtnDownloadAll.Icon = ((System.Drawing.Icon) (resources.GetObject("splbtnDownloadAll.Icon")));
      this.splbtnDownloadAll.Name = "splbtnDownloadAll";
      this.splbtnDownloadAll.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F9);
      this.splbtnDownloadAll.SymbolColor = System.Drawing.Color.Black;
      this.splbtnDownloadAll.Tag = "MENU_DOWNLOAD_ALL";
      this.splbtnDownloadAll.Text = "全ての設定";
      this.splbtnDownloadAll.ThemeAware = true;
      this.splbtnDownloadAll.Click += new System.EventHandler(this.splbtnDownloadAll_Click);
      // splbtnDownloadTag
      this.splbtnDownloadTag.ForeColor = System.Drawing.Color.Black;
      this.splbtnDownloadTag.GlobalItem = false;
      this.splbtnDownloadTag.Icon = ((System.Drawing.Icon) (resources.GetObject("splbtnDownloadTag.Icon")));
      this.splbtnDownloadTag.Name = "splbtnDownloadTag";
      this.splbtnDownloadTag.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF9);
      this.splbtnDownloadTag.Tag = "MENU_DOWNLOAD_TAG";
      this.splbtnDownloadTag.Text = "タグリストのみ";
      this.splbtnDownloadTag.ThemeAware = true;
      this.splbtnDownloadTag.Click += new System.EventHandler(this.splbtnDownloadTag_Click);
      // btnFelicaLiteSettings
      this.btnFelicaLiteSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnFelicaLiteSettings.Size = new System.Drawing.Size(16, 16);
      this.btnFelicaLiteSettings.BackColor = Color.White;
      this.btnFelicaLiteSettings.AutoExpandOnClick = true;
      this.btnFelicaLiteSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
      this.btnFelicaLiteSettings.Location = new System.Drawing.Point(536, 8);
      this.btnFelicaLiteSettings.Name = "btnFelicaSettings";
      this.btnFelicaLiteSettings.Text = "...";
      this.btnFelicaLiteSettings.TabIndex = 3;
      this.btnFelicaLiteSettings.Click += new System.EventHandler(this.BtnFelicaLiteSettings_Click);
      // superTabItem3
      this.superTabItem3.GlobalItem = false;
      this.superTabItem3.Name = "superTabItem3";
      superTabLinearGradientColorTable9.Colors = new System.Drawing.Color[] {
        System.Drawing.SystemColors.Control};
      superTabItemStateColorTable5.Background = superTabLinearGradientColorTable9;
      superTabItemStateColorTable5.Text = System.Drawing.Color.Black;
      superTabColorStates3.Normal = superTabItemStateColorTable5;
      superTabLinearGradientColorTable10.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.White};
      superTabItemStateColorTable6.Background = superTabLinearGradientColorTable10;
      superTabItemStateColorTable6.Text = System.Drawing.Color.Black;
      superTabColorStates3.Selected = superTabItemStateColorTable6;
      superTabItemColorTable3.Default = superTabColorStates3;
      this.superTabItem3.TabColor = superTabItemColorTable3;
      this.superTabItem3.Text = "コネクション";
      // MainForm
      this.AllowDrop = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(844, 720);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.superTabControl);
      this.Controls.Add(this.barQuickAccess);
      this.Controls.Add(this.barTopDockSite);
      this.Controls.Add(this.barBottomDockSite);
      this.Controls.Add(this.barLeftDockSite);
      this.Controls.Add(this.barRightDockSite);
      this.Controls.Add(this.dockSite1);
      this.Controls.Add(this.dockSite2);
      this.Controls.Add(this.dockSite3);
      this.Controls.Add(this.dockSite4);
      this.Controls.Add(this.mdiClient1);
      this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
      this.IsMdiContainer = true;
      this.MinimumSize = new System.Drawing.Size(860, 759);
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Tag = "MAIN_FORM";
      this.Text = "TELRINIA RFID Configurator";
      this.TransparencyKey = System.Drawing.Color.Empty;
      this.Activated += new System.EventHandler(this.CSVPanel_Refresh);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
      this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
      this.Resize += new System.EventHandler(this.CSVPanel_Refresh);
      this.dockSite3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.mainmenu)).EndInit();
      this.mainmenu.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.barQuickAccess)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).EndInit();
      this.superTabControl.ResumeLayout(false);
      this.superTabControlPanel1.ResumeLayout(false);
      this.gbxBuzzer.ResumeLayout(false);
      this.gbxConnectSettings.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvConnectSettings)).EndInit();
      this.gbxTagReadSettings.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.itiReadTimeLock)).EndInit();
      this.gbxPasswordSettings.ResumeLayout(false);
      this.gbxPasswordSettings.PerformLayout();
      this.gbxNetworkSettings.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ipAddressInput)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ipSubNetMask)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ipDefaultGateway)).EndInit();
      this.superTabControlPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvTagList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dt)).EndInit();
      this.csvPanel.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.gbxLED.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
