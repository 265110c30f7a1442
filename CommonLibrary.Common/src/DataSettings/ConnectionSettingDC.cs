/*
 * Holds one communication entry for a reader: its mode, an access-control flag and address, a send
 * wait time and an RYRWwValueType value. It also offers a copy constructor and a change check.
 * ReaderSettingDC's default constructor builds five of these and copies each through the copy
 * constructor. ReaderSettingDC then asks each entry, by list position, whether it differs from its
 * counterpart, and the answer comes back through the inherited IsModified flag.
 */
namespace CommonLibrary.Common.DataSettings
{
	using CommonLibrary.Common.Enums;
	/// <summary>
	/// 通信設定1～5のデータコンテナ
	/// </summary>
	public class ConnectionSettingDC : BaseDC
	{
		#region フィールド
		/// <summary>
		/// 通信設定
		/// </summary>
		private CommunicationType communicationMode = CommunicationType.NotUse;
		/// <summary>
		/// アクセス制御
		/// </summary>
		private bool accessControl;
		/// <summary>
		/// アクセス制御のIPアドレス
		/// </summary>
		private string accessIPAddress = string.Empty;
		/// <summary>
		///[送信待ち時間]
		/// </summary>
		private int sendWaitTime;
		/// <summary>
		/// [外部制御出力設定]
		/// </summary>
		private RYRWwValueType setRYRWwValue;
		#endregion フィールド

		#region プロパティ

		/// <summary>
		/// 通信設定を取得または設定する
		/// </summary>
		public CommunicationType CommunicationMode
		{
			get { return this.communicationMode; }
			set { this.communicationMode = value; }
		}

		/// <summary>
		/// アクセス制御を取得または設定する
		/// </summary>
		public bool AccessControl
		{
			get { return this.accessControl; }
			set { this.accessControl = value; }
		}

		/// <summary>
		/// アクセス制御のIPアドレスを取得または設定する
		/// </summary>
		public string AccessIPAddress
		{
			get { return this.accessIPAddress; }
			set { this.accessIPAddress = value; }
		}

		/// <summary>
		/// 送信待ち時間を取得または設定する
		/// </summary>
		public int SendWaitTime
		{
			get { return sendWaitTime; }
			set { sendWaitTime = value; }
		}
		/// <summary>
		/// [外部制御出力設定]を取得または設定する
		/// </summary>
		public RYRWwValueType SetRYRWwValue
		{
			get { return setRYRWwValue; }
			set { setRYRWwValue = value; }
		}
		#endregion プロパティ

		#region 初期化処理

		/// <summary>
		/// ネットワーク設定のデータコンテナを初期化する
		/// </summary>
		public ConnectionSettingDC()
		{
			// SendWaitTime and SetRYRWwValue are not assigned here, so a new entry keeps their
			// field defaults: 0 and the enum's zero value.
			this.CommunicationMode = CommunicationType.NotUse;
			this.AccessControl = false;
			this.AccessIPAddress = string.Empty;
		}

		/// <summary>
		/// ネットワーク設定のデータコンテナを初期化する
		/// </summary>
		/// <param name="dc">ネットワーク設定のデータコンテナ</param>
		public ConnectionSettingDC(ConnectionSettingDC dc)
			: base(dc)
		{
			// All five fields are value types or an immutable string, so the copy shares nothing
			// with dc that could be edited through it.
			this.CommunicationMode = dc.CommunicationMode;
			this.AccessControl = dc.AccessControl;
			this.AccessIPAddress = dc.AccessIPAddress;
			this.SendWaitTime = dc.SendWaitTime;
			this.SetRYRWwValue = dc.SetRYRWwValue;
		}

		#endregion 初期化処理

		#region データ比較処理

		/// <summary>
		/// データに変更が行われたかを確認する
		/// </summary>
		/// <param name="connectionSettingDC">データコンテナ</param>
		/// <returns>true:変更された,false:変更されていない</returns>
		public bool IsValueChanged(ConnectionSettingDC connectionSettingDC)
		{
			// The helpers are called for their effect on the inherited IsModified flag, and their
			// return values are dropped. This method never clears the flag itself;
			// ProjectDC.ResetModified resets it for every entry in the reader's list.
			this.IsObjectChanged(this.CommunicationMode, connectionSettingDC.CommunicationMode);
			this.IsBoolChanged(this.AccessControl, connectionSettingDC.AccessControl);
			this.IsStringChanged(this.AccessIPAddress, connectionSettingDC.AccessIPAddress);
			this.IsIntChanged(this.SendWaitTime, connectionSettingDC.SendWaitTime);
			this.IsObjectChanged(this.SetRYRWwValue, connectionSettingDC.SetRYRWwValue);
			// The result is the flag after all five comparisons, not any single helper's return
			// value.
			return IsModified;
		}

		#endregion

	}
}
