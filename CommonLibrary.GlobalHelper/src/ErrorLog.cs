using System;

namespace CommonLibrary.GlobalHelper.ExceptionManager
{
    /// <summary>
    /// One entry of the error log: the time it was made, the message and the stack trace.
    /// </summary>
    public class ErrorLog
    {
        /// <summary>
        /// When the entry was made
        /// </summary>
        private readonly DateTime occurred = DateTime.Now;

        /// <summary>
        /// Error message
        /// </summary>
        private readonly string message;

        /// <summary>
        /// Stack trace of the error
        /// </summary>
        private readonly string stackTrace;

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorLog"/> class.
        /// </summary>
        /// <param name="message">Error message</param>
        /// <param name="stackTrace">Stack trace of the error</param>
        public ErrorLog(string message, string stackTrace)
        {
            this.message = message;
            this.stackTrace = stackTrace;
        }

        /// <summary>
        /// The text ExceptionManager appends to the log: a line with the time and the message, the
        /// stack trace, and a dashed line under the entry.
        /// </summary>
        /// <returns>Log text of this entry</returns>
        public string GetLogMessage()
        {
            return this.occurred.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + this.message + Environment.NewLine
                + this.stackTrace + Environment.NewLine
                + ExceptionManager.GetStringPattern('-', 120);
        }
    }
}
