namespace CommonLibrary.Common.DataSettings
{
	/// <summary>
	/// RS232C/RS485通信設定のデータコンテナ
	/// </summary>
	public class TransmissionSettingDC : BaseDC
	{
		#region フィールド

		/// <summary>
		/// Ping送信先IPアドレス
		/// </summary>
		private string ipAddress = string.Empty;

		/// <summary>
		/// Ping送信先ポート番号
		/// </summary>
		private int portNo = 1;

		/// <summary>
		/// 上付加コードサイズ[0(なし),1(1byte),2(2byte),3(3byte),4(4byte)]
		/// </summary>
		private byte topSize = 0;

		/// <summary>
		/// 下付加コードサイズ[0(なし),1(1byte),2(2byte),3(3byte),4(4byte)]
		/// </summary>
		private byte endSize = 0;

		/// <summary>
		/// 上付加コードバッファ
		/// </summary>
		private byte[] topByte = new byte[4];

		/// <summary>
		/// 下付加コードバッファ
		/// </summary>
		private byte[] endByte = new byte[4];

		/// <summary>
		/// タグ受信時Ping送信する:18
		/// </summary>
		private bool chkPingSend = true;

		/// <summary>
		/// 送信間隔:18
		/// </summary>
		private byte secPeriod = 5;

		/// <summary>
		/// 電文(ヘッダ部)を応答データに付加する
		/// </summary>
		private bool chkResponsedData;

		/// <summary>
		/// PCとの接続を常に維持する
		/// </summary>
		private bool chkMaintainConnection;
		
		/// <summary>
		/// 接続断時1分以上ブザーを鳴らす
		/// </summary>
		private bool cutOffMoreOneMin = true;

		#endregion フィールド

		#region プロパティ

		/// <summary>
		/// Ping送信先IPアドレスを取得または設定する
		/// </summary>
		public string IpAddress
		{
			get { return ipAddress; }
			set { ipAddress = value; }
		}

		/// <summary>
		/// Ping送信先ポート番号を取得または設定する
		/// </summary>
		public int PortNo
		{
			get { return portNo; }
			set { portNo = value; }
		}

		/// <summary>
		/// 上付加コードサイズを取得または設定する
		/// </summary>
		public byte TopSize
		{
			get { return topSize; }
			set { topSize = value; }
		}

		/// <summary>
		/// 下付加コードサイズを取得または設定する
		/// </summary>
		public byte EndSize
		{
			get { return endSize; }
			set { endSize = value; }
		}

		/// <summary>
		/// 上付加コードバッファを取得または設定する
		/// </summary>
		public byte[] TopByte
		{
			get { return topByte; }
			set { topByte = value; }
		}

		/// <summary>
		/// 下付加コードバッファを取得または設定する
		/// </summary>
		public byte[] EndByte
		{
			get { return endByte; }
			set { endByte = value; }
		}

		/// <summary>
		/// タグ受信時Ping送信する:18を取得・設定する
		/// </summary>
		public bool ChkPingSend
		{
			get { return chkPingSend; }
			set { chkPingSend = value; }
		}

		/// <summary>
		/// 送信間隔:18を取得・設定する
		/// </summary>
		public byte SecondPeriod
		{
			get { return secPeriod; }
			set { secPeriod = value; }
		}

		/// <summary>
		/// 電文(ヘッダ部)を応答データに付加するを取得・設定する
		/// </summary>
		public bool ChkResponsedData
		{
			get { return chkResponsedData; }
			set { chkResponsedData = value; }
		}

		/// <summary>
		/// PCとの接続を常に維持するを取得・設定する
		/// </summary>
		public bool ChkMaintainConnection
		{
			get { return chkMaintainConnection; }
			set { chkMaintainConnection = value; }
		}

		/// <summary>
		/// 接続断時1分以上ブザーを鳴らすを取得・設定する
		/// </summary>
		public bool CutOffMoreOneMin
		{
			get { return cutOffMoreOneMin; }
			set { cutOffMoreOneMin = value; }
		}

		#endregion プロパティ

		#region 初期化処理

		/// <summary>
		/// RS232C/RS485通信設定のデータコンテナを初期化する
		/// </summary>
		public TransmissionSettingDC()
		{
			// The defaults are port 1, no prefix or suffix code, a ping when a tag is received, a
			// period of 5, and the buzzer on disconnect.
			this.ipAddress = string.Empty;
			this.portNo = 1;
			this.topSize = 0;
			this.endSize = 0;
			// Both code buffers hold 4 bytes, which matches the size range 0 to 4. Both are
			// zeroed, so an unused buffer compares equal.
			for (int i = 0; i < this.topByte.Length; i++)
			{
				this.topByte[i] = 0x00;
				this.endByte[i] = 0x00;
			}
			for (int i = 0; i < this.endByte.Length; i++)
			{
				this.endByte[i] = 0x00;
			}
			this.chkPingSend = true;
			this.secPeriod = 5;
			this.chkResponsedData = false;
			this.chkMaintainConnection = false;
			this.cutOffMoreOneMin = true;
		}

		/// <summary>
		/// RS232C/RS485通信設定のデータコンテナを初期化する
		/// </summary>
		/// <param name="dc">RS232C/RS485通信設定のデータコンテナ</param>
		public TransmissionSettingDC(TransmissionSettingDC dc)
			: base(dc)
		{
			this.ipAddress = dc.ipAddress;
			this.portNo = dc.portNo;
			this.topSize = dc.TopSize;
			this.endSize = dc.endSize;
			// The buffers are copied, so editing a byte of the copy leaves the source as it was.
			this.topByte = (byte[])dc.TopByte.Clone();
			this.endByte = (byte[])dc.EndByte.Clone();
			this.chkPingSend = dc.ChkPingSend;
			this.secPeriod = dc.SecondPeriod;
			this.chkResponsedData = dc.ChkResponsedData;
			this.chkMaintainConnection = dc.ChkMaintainConnection;
			this.cutOffMoreOneMin = dc.CutOffMoreOneMin;
		}

		#endregion 初期化処理

		#region データ比較処理

		/// <summary>
		/// データに変更が行われたかを確認する
		/// </summary>
		/// <param name="transmissionSettingDC">データコンテナ</param>
		/// <returns>true:変更された,false:変更されていない</returns>
		public bool IsValueChanged(TransmissionSettingDC transmissionSettingDC)
		{
			this.IsStringChanged(this.IpAddress, transmissionSettingDC.IpAddress);
			this.IsIntChanged(this.PortNo, transmissionSettingDC.PortNo);
			// The byte sizes and the period are widened to int for the shared integer comparison.
			this.IsIntChanged(this.TopSize, transmissionSettingDC.TopSize);
			this.IsIntChanged(this.EndSize, transmissionSettingDC.EndSize);
			// The buffers are compared by content through the base array check, not by reference.
			this.IsArrayChanged(this.TopByte, transmissionSettingDC.TopByte);
			this.IsArrayChanged(this.EndByte, transmissionSettingDC.EndByte);
			this.IsBoolChanged(this.ChkPingSend, transmissionSettingDC.ChkPingSend);
			this.IsIntChanged(this.SecondPeriod, transmissionSettingDC.SecondPeriod);
			this.IsBoolChanged(this.ChkResponsedData, transmissionSettingDC.ChkResponsedData);
			this.IsBoolChanged(this.ChkMaintainConnection, transmissionSettingDC.ChkMaintainConnection);
			this.IsBoolChanged(this.CutOffMoreOneMin, transmissionSettingDC.CutOffMoreOneMin);
			return IsModified;
		}
		#endregion

		#region 複製処理

		/// <summary>
		/// データをシャローコピー
		/// </summary>
		/// <returns>オブジェクトのシャローコピー</returns>
		public object Clone()
		{
			// MemberwiseClone copies every field of this instance, including the base class state
			// such as IsModified.
			return this.MemberwiseClone();
		}

		#endregion
	}
}
