namespace CommonLibrary.Common
{
	/// <summary>
	/// ENCODING用の定数
	/// </summary>
	public static class PropertyConstants
	{
		/// <summary>
		/// 暗号化プロジェクトのデータの文字コード[UTF-8]
		/// </summary>
		public const string UTF8 = "UTF-8";
		/// <summary>
		/// 暗号化プロジェクトのデータの文字コード[ASCII]
		/// </summary>
		public const string ASCII = "ASCII";

		/// <summary>
		/// 暗号化プロジェクトのデータの文字コード[shift-jis]
		/// </summary>
		public const string JapaneseEncoding = "shift-jis";
		/// <summary>
		/// 暗号化プロジェクトのデータの文字コード[gb2312]
		/// </summary>
		public const string ChineseEncoding = "gb2312";
		/// <summary>
		/// 暗号化プロジェクトのデータの文字コード[iso-8859-1]
		/// </summary>
		public const string EuropeanEncoding = "iso-8859-1";
	}
}
