namespace CommonLibrary.Common
{
	/// <summary>
	/// 更新履歴用の定数
	/// </summary>
	public static class RevisionHistoryConstants
	{
		/// <summary>
		/// 更新履歴日本語版のファイル名
		/// </summary>
		public const string RevisionHistoryJA = "RevisionHistory_JA.pdf";
		/// <summary>
		/// 更新履歴中国語版のファイル名
		/// </summary>
		public const string RevisionHistoryCN = "RevisionHistory_CN.pdf";
		/// <summary>
		/// 更新履歴英語版のファイル名
		/// </summary>
		public const string RevisionHistoryEN = "RevisionHistory_EN.pdf";
	}
}
