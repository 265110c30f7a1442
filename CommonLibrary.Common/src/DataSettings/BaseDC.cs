using System;
using System.Linq;

namespace CommonLibrary.Common.DataSettings
{
    /// <summary>
    /// Base data class
    /// </summary>
    [Serializable]
    public class BaseDC
    {
        #region property

        /// <summary>
        /// Check entire object changes.
        /// </summary>
        public bool IsModified
        {
            get
            {
                return isModified;
            }
            set
            {
                isModified = value;
            }
        }

        #endregion

        ///<summary>
        /// Whether the object has been modified
        /// </summary>
        private bool isModified;

        /// <summary>
        /// Constructor.
        /// </summary>
        public BaseDC()
        {
            this.IsModified = false;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="baseDC">Base DC</param>
        public BaseDC(BaseDC baseDC)
        {
            // Copies only the modified flag. The argument must not be null.
            this.IsModified = baseDC.IsModified;
        }

        /// <summary>
        /// Check object is change or not
        /// </summary>
        /// <param name="value1">First value</param>
        /// <param name="value2">Second value</param>
        protected void IsObjectChanged(object value1, object value2)
        {
            // The flag is sticky. Once any helper sets it true, later equal pairs never clear it,
            // so only an outside assignment resets it.
            if (!IsModified)
            {
                // The static Equals compares boxed values by value, and two nulls count as equal.
                IsModified = !Equals(value1, value2);
            }
        }

        /// <summary>
        /// Check string is change or not
        /// </summary>
        /// <param name="value1">First value</param>
        /// <param name="value2">Second value</param>
        protected void IsStringChanged(string value1, string value2)
        {
            if (!IsModified)
            {
                // Null and empty are treated as the same value here, so switching between them is
                // not a change.
                if (string.IsNullOrEmpty(value1) && string.IsNullOrEmpty(value2))
                {
                    isModified = false;
                    return;
                }
                IsModified = !string.Equals(value1, value2);
            }
        }

        /// <summary>
        /// Check bool is change or not
        /// </summary>
        /// <param name="value1">First value</param>
        /// <param name="value2">Second value</param>
        protected void IsBoolChanged(bool value1, bool value2)
        {
            if (!IsModified)
            {
                IsModified = !Equals(value1, value2);
            }
        }

        /// <summary>
        /// Check int is change or not
        /// </summary>
        /// <param name="value1">First value</param>
        /// <param name="value2">Second value</param>
        protected void IsIntChanged(int value1, int value2)
        {
            if (!IsModified)
            {
                IsModified = !Equals(value1, value2);
            }
        }

        /// <summary>
        /// Check uint is change or not
        /// </summary>
        /// <param name="value1">First value</param>
        /// <param name="value2">Second value</param>
        protected void IsUintChanged(uint value1, uint value2)
        {
            if (!IsModified)
            {
                IsModified = !Equals(value1, value2);
            }
        }

        /// <summary>
        /// Check array change or not
        /// </summary>
        /// <param name="value1">First value</param>
        /// <param name="value2">Second value</param>
        protected void IsArrayChanged(byte[] value1, byte[] value2)
        {
            if (!IsModified)
            {
                // The arrays are compared element by element, not by reference. SequenceEqual
                // throws if either array is null, so both must be non-null.
                IsModified = !value1.SequenceEqual(value2);
            }
        }
    }
}
