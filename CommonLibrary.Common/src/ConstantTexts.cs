namespace CommonLibrary.Common
{
    /// <summary>
    /// Numbers the progress dialog counts with
    /// </summary>
    public static class ConstantTexts
    {
        /// <summary>
        /// 0
        /// </summary>
        public const int ZERO = 0;

        /// <summary>
        /// 1
        /// </summary>
        public const int ONE = 1;

        /// <summary>
        /// 2
        /// </summary>
        public const int TWO = 2;
    }
}
