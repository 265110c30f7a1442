/*
 * Wraps a reader's name, IP address and port for the tag-data download list, adding a selection
 * flag and a progress value. Both raise PropertyChanged only when their value actually changes, so
 * a view bound through INotifyPropertyChanged can follow them.
 */
namespace CommonLibrary.Common.DataSettings
{
	using System.ComponentModel;

	/// <summary>
	/// タグデータダウンロード対象リーダのデータコンテナ
	/// </summary>
	public class TagDownloadReaderInfoDC : ReaderInfoDC, INotifyPropertyChanged
	{
		#region フィールド

		/// <summary>
		/// ダウンロード対象かどうか
		/// </summary>
		private bool isSelect;

		/// <summary>
		/// ダウンロードの進捗状態
		/// </summary>
		private short downloadProgress;

		#endregion フィールド

		#region プロパティ

		/// <summary>
		/// ダウンロード対象かどうかを取得または設定する
		/// </summary>
		public bool IsSelect
		{
			get { return this.isSelect; }
			set 
			{
				// Assigning the current value raises no notification; only a real change does.
				if (value != this.isSelect)
				{
					this.isSelect = value;
					NotifyPropertyChanged("IsSelect");
				}
			}
		}

		/// <summary>
		/// ダウンロードの進捗状態を取得または設定する
		/// </summary>
		public short DownloadProgress
		{
			get { return this.downloadProgress; }
			set 
			{
				if (value != downloadProgress)
				{
					downloadProgress = value;
					NotifyPropertyChanged("DownloadProgress");
				}
			}
		}

		#endregion プロパティ

		#region 他クラスメソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="info">リーダ情報</param>
		/// <param name="isDefaultChecked">ダウンロード対象かどうか</param>
		public TagDownloadReaderInfoDC(ReaderInfoDC info, bool isDefaultChecked)
			: base("","",CommunicationConstants.Port2101,"")
		{
			this.IsSelect = isDefaultChecked;

			// Progress already holds 0, so this raises no PropertyChanged; IsSelect above raises
			// one only when isDefaultChecked is true.
			this.DownloadProgress = 0;

			// These overwrite the empty strings and Port2101 passed to the base constructor with
			// info's name, address and port.
			this.RFIDName = info.RFIDName;
			this.IpAddress = info.IpAddress;
			this.PortNo = info.PortNo;
		}

		#endregion

	}
}
