using System.Text;

namespace Rebex.Utils
{
    /// <summary>
    /// Represents an immutable value which is either <see cref="string"/> or a byte array.
    /// </summary>
    internal struct StringOrByteArray
    {
        private readonly string _string;
        private readonly byte[] _array;

        /// <summary>
        /// Gets a value indicating whether the value is <c>null</c>.
        /// </summary>
        public bool IsNull
        {
            get { return _string == null && _array == null; }
        }

        /// <summary>
        /// Gets a value indicating whether the value is <c>null</c> or empty.
        /// </summary>
        public bool IsNullOrEmpty
        {
            get
            {
                // A string value takes precedence; only one field is ever set by the constructors.
                if (_string != null)
                    return _string.Length == 0;

                // The default struct value has both fields null and counts as null or empty.
                return _array == null || _array.Length == 0;
            }
        }

        /// <summary>
        /// Gets a internal string; <c>null</c> if the instance doesn't represent a <see cref="string"/> instance.
        /// </summary>
        public string InnerString
        {
            get { return _string; }
        }

        /// <summary>
        /// Gets a internal byte array; <c>null</c> if the instance doesn't represent a byte array instance.
        /// </summary>
        public byte[] InnerByteArray
        {
            get { return _array; }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StringOrByteArray"/> structure, with string value.
        /// </summary>
        /// <param name="value">Value inside.</param>
        public StringOrByteArray(string value)
        {
            _string = value;
            _array = null;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StringOrByteArray"/> structure, with byte[] value.
        /// </summary>
        /// <param name="value">Value inside.</param>
        public StringOrByteArray(byte[] value)
        {
            _string = null;
            _array = value;
        }

        // Returns byte array. Never returns null, use .IsNull to check it.
        internal byte[] GetArray(Encoding defaultEncoding)
        {
            // Returns the stored array itself, not a copy, so callers share it with this value.
            if (_array != null)
                return _array;

            // A null value yields a new empty array, not null; IsNull is the way to tell null from
            // empty.
            if (_string == null)
                return new byte[0];

            // Without an encoding, UTF-8 is used, so round-tripping text through bytes depends on
            // both sides agreeing.
            return (defaultEncoding ?? EncodingTools.UTF8).GetBytes(_string);
        }

        // Returns string. Never returns null, use .IsNull to check it.
        internal string GetString(Encoding defaultEncoding)
        {
            if (_string != null)
                return _string;

            if (_array == null)
                return string.Empty;

            // Bytes not valid in the chosen encoding are decoded by that encoding's own fallback
            // rules.
            return (defaultEncoding ?? EncodingTools.UTF8).GetString(_array);
        }

        /// <summary>
        /// Internal value as a string.
        /// </summary>
        /// <returns>
        /// A string that represents the current instance.
        /// </returns>
        public override string ToString()
        {
            // Always converts with the UTF-8 default, never returning null.
            return GetString(null);
        }
    }
}
