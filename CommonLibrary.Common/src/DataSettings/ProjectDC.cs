/*
 * Top of the settings tree: a project holds one ReaderSettingDC, a list of TagInfoDC, and password
 * and character-code state. The copy constructor rebuilds the reader settings and each tag through
 * their own copy constructors, so the copy can be edited and then compared with the source.
 * IsValueChanged descends into the reader settings (and from there into the connection entries and
 * transmission settings) and into the tags, skipping nested checks once a change is known.
 * ResetModified clears the flag on the project, the reader settings, each connection entry, the
 * transmission settings and each tag.
 */
namespace CommonLibrary.Common.DataSettings
{
	using System.Collections.Generic;
	using CommonLibrary.Common.Enums;
	/// <summary>
	/// プロジェクトのデータコンテナ
	/// </summary>
	public class ProjectDC : BaseDC
	{
		#region フィールド

		/// <summary>
		/// リーダ設定のデータコンテナ
		/// </summary>
		private ReaderSettingDC readerSettingDC;

		/// <summary>
		/// タグ情報のデータコンテナのリスト
		/// </summary>
		private List<TagInfoDC> tagInfoDCList;

		/// <summary>
		/// プロジェクトが編集禁止かどうか
		/// </summary>
		private bool isReadOnly;

		/// <summary>
		/// パスワードのチェックが行われたかどうか
		/// </summary>
		private bool isPasswordChecked;

		/// <summary>
		/// パスワード
		/// </summary>
		private string password = string.Empty;

		/// <summary>
		/// パスワードのハッシュ値
		/// </summary>
		private byte[] passwordHash = new byte[32];

		/// <summary>
		/// 文字コード
		/// </summary>
		private CharCode characterCode;

		#endregion フィールド
		#region プロパティ

		/// <summary>
		/// リーダ設定のデータコンテナを取得または設定する
		/// </summary>
		public ReaderSettingDC ReaderSettingDC
		{
			get { return this.readerSettingDC; }
			set { this.readerSettingDC = value; }
		}

		/// <summary>
		/// タグ情報のデータコンテナのリストを取得または設定する
		/// </summary>
		public List<TagInfoDC> TagInfoDCList
		{
			get { return this.tagInfoDCList; }
			set { this.tagInfoDCList = value; }
		}

		/// <summary>
		/// パスワードのチェックが行われたかどうかを取得または設定する
		/// </summary>
		public bool IsPasswordChecked
		{
			get { return this.isPasswordChecked; }
			set { this.isPasswordChecked = value; }
		}

		/// <summary>
		/// パスワードを取得または設定する
		/// </summary>
		public string Password
		{
			get { return this.password; }
			set { this.password = value; }
		}

		/// <summary>
		/// パスワードのハッシュ値を取得または設定する
		/// </summary>
		public byte[] PasswordHash
		{
			get { return this.passwordHash; }
			set { this.passwordHash = value; }
		}

		/// <summary>
		/// 文字コードを取得または設定する
		/// </summary>
		public CharCode CharacterCode
		{
			get { return this.characterCode; }
			set { this.characterCode = value; }
		}

		/// <summary>
		/// プロジェクトが編集禁止かどうかを取得または設定する
		/// </summary>
		public bool IsReadOnly
		{
			get { return this.isReadOnly; }
			set { this.isReadOnly = value; }
		}

		#endregion プロパティ

		#region 初期化処理

		/// <summary>
		/// プロジェクトのデータコンテナを初期化する
		/// </summary>
		public ProjectDC()
		{
			// A new project starts with a default ReaderSettingDC (five connection entries) and an
			// empty tag list, so IsValueChanged and ResetModified can walk both without null
			// checks.
			this.IsReadOnly = false;
			this.IsPasswordChecked = false;
			this.Password = string.Empty;
			this.PasswordHash = new byte[32];
			this.CharacterCode = CharCode.UTF8;
			this.ReaderSettingDC = new ReaderSettingDC();
			this.TagInfoDCList = new List<TagInfoDC>();
		}

		/// <summary>
		/// プロジェクトのデータコンテナを初期化する
		/// </summary>
		/// <param name="dc">データコンテナ</param>
		public ProjectDC(ProjectDC dc)
			: base(dc)
		{
			this.IsReadOnly = dc.IsReadOnly;
			this.IsPasswordChecked = dc.IsPasswordChecked;
			this.Password = dc.Password;
			// The hash array is assigned, not cloned, so copy and source share one array: writing
			// a byte into it shows on both sides, while assigning a new array to either side does
			// not.
			this.PasswordHash = dc.PasswordHash;
			this.CharacterCode = dc.CharacterCode;
			// Reads dc's private field directly; the property getter only returns that field, so
			// the result is the same. Reader settings and tags become new objects, so replacing
			// them in the copy leaves dc's in place.
			this.ReaderSettingDC = new ReaderSettingDC(dc.readerSettingDC);
			this.TagInfoDCList = new List<TagInfoDC>();
			foreach (TagInfoDC tagInfoDC in dc.TagInfoDCList)
			{
				this.TagInfoDCList.Add(new TagInfoDC(tagInfoDC));
			}
		}

		#endregion 初期化処理

		#region データ比較処理

		/// <summary>
		/// データに変更が行われたかを確認する
		/// </summary>
		/// <param name="dc">データコンテナ</param>
		/// <returns>true:変更された,false:変更されていない</returns>
		public bool IsValueChanged(ProjectDC dc)
		{
			// The hash is compared only while this project's IsPasswordChecked is true; with it
			// false, differing hashes alone do not mark the project changed. IsReadOnly and
			// Password take no part in the comparison.
			IsBoolChanged(this.IsPasswordChecked, dc.IsPasswordChecked);
			if (this.IsPasswordChecked)
			{
				IsArrayChanged(this.PasswordHash, dc.PasswordHash);
			}
			this.IsObjectChanged(this.CharacterCode, dc.CharacterCode);
			// The nested reader check runs only while nothing has been found yet, and its own
			// result is assigned to this object's flag.
			if (!IsModified)
			{
				IsModified = this.ReaderSettingDC.IsValueChanged(dc.ReaderSettingDC);
			}
			// Tags are compared by position only when the counts match. When the counts differ, or
			// a change is already known, the else branch sets the flag true. For example, 3 tags
			// against 2 gives true without looking at any tag. Two empty lists skip the loop and
			// leave the flag false.
			if (!IsModified && this.TagInfoDCList.Count == dc.TagInfoDCList.Count)
			{
				for (int count = 0; count < this.TagInfoDCList.Count; count++)
				{
					// Each iteration overwrites the flag with that tag's result, so only a true
					// ends the loop early; if every tag reports false, the flag stays false.
					IsModified = this.TagInfoDCList[count].IsValueChanged(dc.TagInfoDCList[count]);
					if (IsModified)
					{
						break;
					}
				}
			}
			else
			{
				IsModified = true;
			}
			return IsModified;
		}

		/// <summary>
		/// 前回の保存以降に変更が行われたかの判定をリセットする
		/// </summary>
		public void ResetModified()
		{
			// TransmissionSetting and both lists must be non-null here, since they are
			// dereferenced without checks.
			IsModified = false;
			this.ReaderSettingDC.IsModified = false;
			foreach (ConnectionSettingDC connectionSettingDC in this.ReaderSettingDC.ConnectionSettingDCList)
			{
				connectionSettingDC.IsModified = false;
			}
			this.ReaderSettingDC.TransmissionSetting.IsModified = false;
			foreach (TagInfoDC tagInfoDC in this.TagInfoDCList)
			{
				tagInfoDC.IsModified = false;
			}
		}
		#endregion
	}
}
