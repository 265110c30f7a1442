/*
 * Holds one reader's settings: network addressing, a list of connection entries, download and
 * upload password options, IC type switches, FeliCa options, lock, buzzer, LED and timing values,
 * and a nested TransmissionSettingDC. The default constructor fills in a complete default
 * configuration, including five connection entries. The copy constructor rebuilds the connection
 * entries and the transmission settings as new objects, so the copy can be edited on its own.
 * IsValueChanged compares field by field through the inherited helpers and descends into the
 * entries and the transmission settings only while no change has been found. It returns the
 * inherited IsModified flag, which ProjectDC.ResetModified later clears.
 */
namespace CommonLibrary.Common.DataSettings
{
	using System.Collections.Generic;
	using CommonLibrary.Common.Enums;

	/// <summary>
	/// リーダ設定のデータコンテナ
	/// </summary>
	public class ReaderSettingDC : BaseDC
	{
		#region フィールド

		/// <summary>
		/// リーダ名称
		/// </summary>
		private string name = string.Empty;

		/// <summary>
		/// IPアドレス
		/// </summary>
		private string ipAddress = string.Empty;

		/// <summary>
		/// サブネットマスクの設定
		/// </summary>
		private bool isSubnetChecked;

		/// <summary>
		/// サブネットマスク
		/// </summary>
		private string subnetMask = string.Empty;

		/// <summary>
		/// デフォルトゲートウェイの設定
		/// </summary>
		private bool isDefaultGatewayChecked;

		/// <summary>
		/// デフォルトゲートウェイ
		/// </summary>
		private string defaultGateway = string.Empty;
		
		/// <summary>
		/// 通信の設定
		/// </summary>
		private List<ConnectionSettingDC> connectionSettingDCList = new List<ConnectionSettingDC>();
		
		/// <summary>
		/// データのダウンロードパスワード設定
		/// </summary>
		private bool useDownloadPassword;

		/// <summary>
		/// データのダウンロードパスワード
		/// </summary>
		private string downloadPassword = string.Empty;

		/// <summary>
		/// 設定のアップロードパスワード設定
		/// </summary>
		private bool useUploadPassword;
		
		/// <summary>
		/// 設定のアップロードパスワード
		/// </summary>
		private string uploadPassword = string.Empty;

		/// <summary>
		/// typeA ON
		/// </summary>
		private bool useICTypeA = true;

		/// <summary>
		/// typeF ON
		/// </summary>
		private bool useICTypeF = true;

		/// <summary>
		/// typeV ON
		/// </summary>
		private bool useICTypeV = true;

		/// <summary>
		/// ロックモードの設定
		/// </summary>
		private LockModeType lockModeSetting;

		/// <summary>
		/// ロック時間
		/// </summary>
		private int lockingSecond;

		/// <summary>
		/// タグ検出時にブザーを鳴らすかどうか
		/// </summary>
		private bool useTriggerBuzzer = true;

		/// <summary>
		/// タグ検出時にLEDを点滅するかどうか
		/// </summary>
		private bool useLED = true;

		/// <summary>
		/// リーダの電源OFF時に動作を停止するかどうか
		/// </summary>
		private bool turnOffRunning;

		/// <summary>
		/// ICカード系の交信距離
		/// </summary>
		private int readingDistance;

		/// <summary>
		/// 読取時間(ms)
		/// </summary>
		private int readTime = 300;

		/// <summary>
		/// RS232C/RS485通信設定
		/// </summary>
		private TransmissionSettingDC transmissionSetting = new TransmissionSettingDC();

		/// <summary>
		/// FeliCa Standard ブロックデータ格納
		/// ※暗号化プロジェクトで無い場合はOFF
		/// </summary>
		private bool useStoreFeliCaBlockData;

		/// <summary>
		/// FeliCa 登録名１
		/// </summary>
		private FeliCaName feliCaName1;

		/// <summary>
		/// FeliCa 登録名２
		/// </summary>
		private FeliCaName feliCaName2;

		#endregion フィールド

		#region プロパティ

		/// <summary>
		/// リーダ名称を取得または設定する
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// IPアドレスを取得または設定する
		/// </summary>
		public string IpAddress
		{
			get { return this.ipAddress; }
			set { this.ipAddress = value; }
		}

		/// <summary>
		/// サブネットマスクの設定を取得または設定する
		/// </summary>
		public bool IsSubnetChecked
		{
			get { return this.isSubnetChecked; }
			set { this.isSubnetChecked = value; }
		}

		/// <summary>
		/// サブネットマスクを取得または設定する
		/// </summary>
		public string SubnetMask
		{
			get { return this.subnetMask; }
			set { this.subnetMask = value; }
		}

		/// <summary>
		/// デフォルトゲートウェイの設定を取得または設定する
		/// </summary>
		public bool IsDefaultGatewayChecked
		{
			get { return this.isDefaultGatewayChecked; }
			set { this.isDefaultGatewayChecked = value; }
		}

		/// <summary>
		/// デフォルトゲートウェイを取得または設定する
		/// </summary>
		public string DefaultGateway
		{
			get { return this.defaultGateway; }
			set { this.defaultGateway = value; }
		}

		/// <summary>
		/// 通信の設定を取得または設定する
		/// </summary>
		public List<ConnectionSettingDC> ConnectionSettingDCList
		{
			// Replacing the list here changes what IsValueChanged indexes and what
			// ProjectDC.ResetModified walks; both dereference it without a null check.
			get { return this.connectionSettingDCList; }
			set { this.connectionSettingDCList = value; }
		}

		/// <summary>
		/// データのダウンロードパスワード設定を取得または設定する
		/// </summary>
		public bool UseDownloadPassword
		{
			get { return this.useDownloadPassword; }
			set { this.useDownloadPassword = value; }
		}

		/// <summary>
		/// データのダウンロードパスワードを取得または設定する
		/// </summary>
		public string DownloadPassword
		{
			get { return this.downloadPassword; }
			set { this.downloadPassword = value; }
		}

		/// <summary>
		/// 設定のアップロードパスワード設定を取得または設定する
		/// </summary>
		public bool UseUploadPassword
		{
			get { return this.useUploadPassword; }
			set { this.useUploadPassword = value; }
		}

		/// <summary>
		/// 設定のアップロードパスワードを取得または設定する
		/// </summary>
		public string UploadPassword
		{
			get { return this.uploadPassword; }
			set { this.uploadPassword = value; }
		}

		/// <summary>
		/// 通信設定(TYPE A)を取得または設定する
		/// </summary>
		public bool UseICTypeA
		{
			get { return this.useICTypeA; }
			set { this.useICTypeA = value; }
		}

		/// <summary>
		/// 通信設定(TYPE F)を取得または設定する
		/// </summary>
		public bool UseICTypeF
		{
			get { return this.useICTypeF; }
			set { this.useICTypeF = value; }
		}

		/// <summary>
		/// 通信設定(TYPE V)を取得または設定する
		/// </summary>
		public bool UseICTypeV
		{
			get { return this.useICTypeV; }
			set { this.useICTypeV = value; }
		}

		/// <summary>
		/// ロックモードの設定を取得または設定する
		/// </summary>
		public LockModeType LockModeSetting
		{
			get { return this.lockModeSetting; }
			set { this.lockModeSetting = value; }
		}

		/// <summary>
		/// ロック時間を取得または設定する
		/// </summary>
		public int LockingSecond
		{
			get { return this.lockingSecond; }
			set { this.lockingSecond = value; }
		}

		/// <summary>
		/// タグ検出時にブザーを鳴らすかどうかを取得または設定する
		/// </summary>
		public bool UseTriggerBuzzer
		{
			get { return this.useTriggerBuzzer; }
			set { this.useTriggerBuzzer = value; }
		}

		/// <summary>
		/// タグ検出時にLEDを点滅するかどうかを取得または設定する
		/// </summary>
		public bool UseLED
		{
			get { return this.useLED; }
			set { this.useLED = value; }
		}

		/// <summary>
		/// ICカード系の交信距離を取得または設定する
		/// </summary>
		public int ReadingDistance
		{
			get { return this.readingDistance; }
			set { this.readingDistance = value; }
		}

		/// <summary>
		/// 読取時間(ms)を取得または設定する
		/// </summary>
		public int ReadTime
		{
			get { return this.readTime; }
			set { this.readTime = value; }
		}

		/// <summary>
		/// RS232C/RS485通信設定を取得または設定する
		/// </summary>
		public TransmissionSettingDC TransmissionSetting
		{
			// Both this class's IsValueChanged and ProjectDC.ResetModified use this object without
			// a null check, so it has to stay non-null.
			get { return this.transmissionSetting; }
			set { this.transmissionSetting = value; }
		}

		/// <summary>
		/// リーダの電源OFF時に動作を停止するかどうかを取得または設定する
		/// </summary>
		public bool TurnOffRunning
		{
			get { return this.turnOffRunning; }
			set { this.turnOffRunning = value; }
		}

		/// <summary>
		/// FeliCa Standard ブロックデータ格納を取得または設定する
		/// ※暗号化プロジェクトで無い場合はOFF
		/// </summary>
		public bool UseStoreFeliCaBlockData
		{
			get { return useStoreFeliCaBlockData; }
			set { useStoreFeliCaBlockData = value; }
		}

		/// <summary>
		/// FeliCa 登録名１を取得または設定する
		/// </summary>
		public FeliCaName FeliCaName1
		{
			get { return feliCaName1; }
			set { feliCaName1 = value; }
		}

		/// <summary>
		/// FeliCa 登録名２を取得または設定する
		/// </summary>
		public FeliCaName FeliCaName2
		{
			get { return feliCaName2; }
			set { feliCaName2 = value; }
		}

		#endregion プロパティ

		#region 初期化処理

		/// <summary>
		/// リーダ設定のデータコンテナを初期化する
		/// </summary>
		public ReaderSettingDC()
		{
			// The constructor body runs after the field initializers, so these assignments decide
			// the defaults; editing only an initializer (for example useLED or readTime) would
			// change nothing for objects built here.
			this.Name = string.Empty;
			// The IP address default is a fixed literal, while the subnet mask and gateway come
			// from CommunicationConstants, with both of their checkboxes starting false.
			this.IpAddress = "192.168.1.50";
			this.IsSubnetChecked = false;
			this.SubnetMask = CommunicationConstants.SubnetMask;
			this.IsDefaultGatewayChecked = false;
			this.DefaultGateway = CommunicationConstants.DefaultGateway;
			// The list is rebuilt with exactly five entries in fixed slots 0 to 4:
			// ModbusTCPServer, ModbusTCPServerMaintenance, NotUse, MaintenanceServer, NotUse.
			// IsValueChanged pairs entries by index, so two default objects line up slot for slot.
			this.ConnectionSettingDCList = new List<ConnectionSettingDC>();
			ConnectionSettingDC settingDC = new ConnectionSettingDC();
			settingDC.CommunicationMode = CommunicationType.ModbusTCPServer;
			this.ConnectionSettingDCList.Add(settingDC);
			// The variable is pointed at a new object before each Add; adding the same object
			// again would put one entry in several slots, and a change to one slot would show in
			// all of them.
			settingDC = new ConnectionSettingDC();
			settingDC.CommunicationMode = CommunicationType.ModbusTCPServerMaintenance;
			this.ConnectionSettingDCList.Add(settingDC);
			settingDC = new ConnectionSettingDC();
			settingDC.CommunicationMode = CommunicationType.NotUse;
			this.ConnectionSettingDCList.Add(settingDC);
			settingDC = new ConnectionSettingDC();
			settingDC.CommunicationMode = CommunicationType.MaintenanceServer;
			this.ConnectionSettingDCList.Add(settingDC);
			settingDC = new ConnectionSettingDC();
			settingDC.CommunicationMode = CommunicationType.NotUse;
			this.ConnectionSettingDCList.Add(settingDC);
			this.UseDownloadPassword = false;
			this.DownloadPassword = string.Empty;
			this.UseUploadPassword = false;
			this.UploadPassword = string.Empty;
			this.UseICTypeA = true;
			this.UseICTypeF = true;
			this.UseICTypeV = true;
			this.UseStoreFeliCaBlockData = false;
			this.FeliCaName1 = FeliCaName.ID;
			this.FeliCaName2 = FeliCaName.S_PAD0;
			// LockModeSetting starts as Holding and LockingSecond as 180; the FeliCa names above
			// start as ID and S_PAD0.
			this.LockModeSetting = LockModeType.Holding;
			this.LockingSecond = 180;
			this.UseTriggerBuzzer = true;
			this.UseLED = true;
			this.TurnOffRunning = false;
			this.ReadingDistance = 0;
			// Writes the field directly instead of going through ReadTime; that setter does
			// nothing else, so the result is the same.
			this.readTime = 300;
			// Replaces the instance from the field initializer with a new one whose own
			// constructor sets its defaults.
			this.TransmissionSetting = new TransmissionSettingDC();
		}

		/// <summary>
		/// リーダ設定のデータコンテナを初期化する
		/// </summary>
		/// <param name="dc">データコンテナ</param>
		public ReaderSettingDC(ReaderSettingDC dc)
			: base(dc)
		{
			// Strings, bools, ints and enums are copied as values (strings are immutable), so only
			// the connection list and the transmission settings need new instances.
			this.Name = dc.Name;
			this.IpAddress = dc.IpAddress;
			this.IsSubnetChecked = dc.IsSubnetChecked;
			this.SubnetMask = dc.SubnetMask;
			this.IsDefaultGatewayChecked = dc.IsDefaultGatewayChecked;
			this.DefaultGateway = dc.DefaultGateway;
			// Each entry goes through its copy constructor, so the copy keeps dc's count and order
			// of entries, which IsValueChanged relies on, and editing an entry of the copy leaves
			// dc's entry unchanged.
			this.ConnectionSettingDCList = new List<ConnectionSettingDC>();
			foreach (ConnectionSettingDC connectionSettingDC in dc.ConnectionSettingDCList)
			{
				this.ConnectionSettingDCList.Add(new ConnectionSettingDC(connectionSettingDC));
			}
			this.UseDownloadPassword = dc.UseDownloadPassword;
			this.DownloadPassword = dc.DownloadPassword;
			this.UseUploadPassword = dc.UseUploadPassword;
			this.UploadPassword = dc.UploadPassword;
			this.UseICTypeA = dc.UseICTypeA;
			this.UseICTypeF = dc.UseICTypeF;
			this.UseICTypeV = dc.UseICTypeV;
			this.UseStoreFeliCaBlockData = dc.UseStoreFeliCaBlockData;
			this.FeliCaName1 = dc.FeliCaName1;
			this.FeliCaName2 = dc.FeliCaName2;
			this.LockModeSetting = dc.LockModeSetting;
			this.LockingSecond = dc.LockingSecond;
			this.UseTriggerBuzzer = dc.UseTriggerBuzzer;
			this.UseLED = dc.UseLED;
			this.TurnOffRunning = dc.TurnOffRunning;
			this.ReadingDistance = dc.ReadingDistance;
			this.readTime = dc.ReadTime;
			// Transmission settings are copied into a new instance with their own code buffers.
			this.TransmissionSetting = new TransmissionSettingDC(dc.TransmissionSetting);
		}

		#endregion 初期化処理

		#region データ比較処理

		/// <summary>
		/// データに変更が行われたかを確認する
		/// </summary>
		/// <param name="readerSettingDC">データコンテナ</param>
		/// <returns>true:変更された,false:変更されていない</returns>
		public bool IsValueChanged(ReaderSettingDC readerSettingDC)
		{
			// The six network fields are compared first; each helper is called for its effect on
			// IsModified, and its return value is dropped.
			this.IsStringChanged(this.Name, readerSettingDC.Name);
			this.IsStringChanged(this.IpAddress, readerSettingDC.IpAddress);
			this.IsBoolChanged(this.IsSubnetChecked, readerSettingDC.IsSubnetChecked);
			this.IsStringChanged(this.SubnetMask, readerSettingDC.SubnetMask);
			this.IsBoolChanged(this.IsDefaultGatewayChecked, readerSettingDC.IsDefaultGatewayChecked);
			this.IsStringChanged(this.DefaultGateway, readerSettingDC.DefaultGateway);
			// The connection entries are checked only while nothing has changed yet, so a changed
			// name or address skips the whole list.
			if (!this.IsModified)
			{
				// The loop runs over this object's list and indexes the other list at the same
				// positions, so the other list needs at least as many entries; with fewer, the
				// indexer throws ArgumentOutOfRangeException. Entries are matched by slot, not by
				// CommunicationMode.
				for (int index = 0; index < this.connectionSettingDCList.Count; index++)
				{
					// Each entry's result overwrites the flag. Because the loop starts only with
					// the flag false, an all-false pass leaves it false, and the first true ends
					// the loop. Example: slots 0 and 1 equal and slot 2 changed gives false,
					// false, true, and the loop stops at index 2.
					this.IsModified = this.connectionSettingDCList[index].IsValueChanged(readerSettingDC.ConnectionSettingDCList[index]);
					if (this.IsModified)
					{
						break;
					}
				}
			}
			// These comparisons run whatever the connection result was; only the nested objects
			// are skipped once a change is known.
			this.IsBoolChanged(this.UseDownloadPassword, readerSettingDC.UseDownloadPassword);
			this.IsStringChanged(this.DownloadPassword, readerSettingDC.DownloadPassword);
			this.IsBoolChanged(this.UseUploadPassword, readerSettingDC.UseUploadPassword);
			this.IsStringChanged(this.UploadPassword, readerSettingDC.UploadPassword);
			this.IsBoolChanged(this.UseICTypeA, readerSettingDC.UseICTypeA);
			this.IsBoolChanged(this.UseICTypeF, readerSettingDC.UseICTypeF);
			this.IsBoolChanged(this.UseICTypeV, readerSettingDC.UseICTypeV);
			this.IsObjectChanged(this.LockModeSetting, readerSettingDC.LockModeSetting);
			this.IsIntChanged(this.LockingSecond, readerSettingDC.LockingSecond);
			this.IsBoolChanged(this.UseTriggerBuzzer, readerSettingDC.UseTriggerBuzzer);
			this.IsBoolChanged(this.UseLED, readerSettingDC.UseLED);
			this.IsBoolChanged(this.TurnOffRunning, readerSettingDC.TurnOffRunning);
			this.IsIntChanged(this.ReadingDistance, readerSettingDC.ReadingDistance);
			this.IsIntChanged(this.ReadTime, readerSettingDC.ReadTime);
			this.IsBoolChanged(this.UseStoreFeliCaBlockData, readerSettingDC.UseStoreFeliCaBlockData);
			this.IsObjectChanged(this.FeliCaName1, readerSettingDC.FeliCaName1);
			this.IsObjectChanged(this.FeliCaName2, readerSettingDC.FeliCaName2);
			if (!IsModified)
			{
				// The transmission settings are compared last, and only when every earlier check
				// left the flag false; their result becomes this object's flag.
				IsModified = this.transmissionSetting.IsValueChanged(readerSettingDC.TransmissionSetting);
			}
			// The caller in ProjectDC assigns this value to the project's own flag.
			return IsModified;
		}
		#endregion
	}
}
