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

        /// <summary>
        /// Seconds the reset dialog counts down
        /// </summary>
        public const int THIRTY = ResetConstants.MaxDisplaySecond;

        /// <summary>
        /// Seconds before the reset starts
        /// </summary>
        public const int THIRTY_FIVE = ResetConstants.MaxWaitSecond;
    }
}
