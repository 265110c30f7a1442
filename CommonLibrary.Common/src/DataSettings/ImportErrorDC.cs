namespace CommonLibrary.Common.DataSettings
{
    /// <summary>
    /// Error message dialog
    /// </summary>
    public class ImportErrorDC
    {
        /// <summary>
        /// Thrown error data.
        /// </summary>
        public string ErrorData
        {
            get
            {
                return errorData;
            }
            set
            {
                errorData = value;
            }
        }

        /// <summary>
        /// Data type is thrown the error data.
        /// </summary>
        public string ErrorType
        {
            get
            {
                return errorType;
            }
            set
            {
                errorType = value;
            }
        }

        /// <summary>
        /// Thrown error data.
        /// </summary>
        private string errorData = string.Empty;

        /// <summary>
        /// Data type is thrown the error data.
        /// </summary>
        private string errorType = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">The thrown error data.</param>
        /// <param name="type">The data type of thrown error data.</param>
        public ImportErrorDC(string data, string type)
        {
            // Values are stored as given. A null argument replaces the empty-string default, so
            // readers of these properties may see null.
            this.errorData = data;
            this.errorType = type;
        }
    }
}
