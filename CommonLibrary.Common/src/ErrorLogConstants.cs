namespace CommonLibrary.Common
{
	/// <summary>
	/// 操作ログ用の定数
	/// </summary>
	public static class ErrorLogConstants
	{
		/// <summary>
		/// 既定の操作ログの名前
		/// </summary>
		public const string DefaultFileName = "KWRC~0001.txt";
		/// <summary>
		/// 操作ログの名前の先頭
		/// </summary>
		public const string BeginFileName = "KWRC~";
	}
}
