namespace CommonLibrary.Common
{
	/// <summary>
	/// リセット画面用の定数
	/// </summary>
	public static class ResetConstants
	{
		/// <summary>
		/// リセット画面で表示する最大の秒数
		/// </summary>
		public const int MaxDisplaySecond = 30;
		/// <summary>
		/// リセット処理を開始するまでの秒数
		/// </summary>
		public const int MaxWaitSecond = 35;
	}
}
