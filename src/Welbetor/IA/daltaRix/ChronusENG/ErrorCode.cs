using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies an error: the sub-category that raised it and a detail code within it. Its text
    /// form is "XXXX-XXXXXXXX", the sub-category in 4 and the detail in 8 hexadecimal digits, as a
    /// repository hook writes it ahead of its message.
    /// </summary>
    /// <remarks>
    /// This class is immutable. Two codes are equal when sub-category and detail are.
    /// </remarks>
    [Serializable]
    [DataContract]
    public class ErrorCode : IEquatable<ErrorCode>
    {
        [DataMember(Name = "subCategory")]
        private ErrorCodeSubCategory subCategory;

        [DataMember(Name = "detail")]
        private uint detail;

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorCode"/> class.
        /// </summary>
        /// <param name="subCategory">The sub-category that raised the error.</param>
        /// <param name="detail">The detail code within the sub-category.</param>
        public ErrorCode(ErrorCodeSubCategory subCategory, uint detail)
        {
            this.subCategory = subCategory;
            this.detail = detail;
        }

        /// <summary>
        /// Gets the sub-category that raised the error.
        /// </summary>
        public ErrorCodeSubCategory SubCategory
        {
            get { return this.subCategory; }
        }

        /// <summary>
        /// Parses the text form "XXXX-XXXXXXXX" (hexadecimal, either case).
        /// </summary>
        /// <param name="value">The text form.</param>
        /// <returns>The error code.</returns>
        /// <exception cref="ArgumentNullException">value is null.</exception>
        /// <exception cref="FormatException">value is not of that form.</exception>
        public static ErrorCode Parse(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            string[] parts = value.Trim().Split('-');
            ushort subCategory;
            uint detail;
            if (parts.Length != 2
                || !ushort.TryParse(parts[0], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out subCategory)
                || !uint.TryParse(parts[1], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out detail))
            {
                throw new FormatException("The error code is not of the form XXXX-XXXXXXXX: " + value);
            }
            return new ErrorCode((ErrorCodeSubCategory)subCategory, detail);
        }

        /// <summary>
        /// Returns the text form "XXXX-XXXXXXXX".
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:X4}-{1:X8}", (ushort)this.subCategory, this.detail);
        }

        /// <summary>
        /// Determines whether the other code has the same sub-category and detail.
        /// </summary>
        public bool Equals(ErrorCode other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            return this.subCategory == other.subCategory && this.detail == other.detail;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return Equals(obj as ErrorCode);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return ((int)this.subCategory << 16) ^ this.detail.GetHashCode();
        }
    }
}
