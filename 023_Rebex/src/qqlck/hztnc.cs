using System;

namespace qqlck
{
	/// <summary>
	/// An IMAP extension data entry.
	/// </summary>
	/// <remarks>
	/// Extension data are defined on a per-response basis. For each data element
	/// there is a value type and, dependent on the type, the value.
	/// </remarks>
	internal class ImapExtensionDataEntry : hsbbo, IEquatable<ImapExtensionDataEntry>
	{
		#region fields

		/// <summary>
		/// Extension value type.
		/// </summary>
		private dveuq valueType;

		/// <summary>
		/// Extension raw value.
		/// </summary>
		private string rawValue;

		#endregion

		/// <summary>
		/// 'true' literal in strings.
		/// </summary>
		public const string TrueLiteral = "true";

		/// <summary>
		/// 'false' literal in strings.
		/// </summary>
		public const string FalseLiteral = "false";
		
		/// <summary>
		/// 'null' literal in strings.
		/// </summary>
		public const string NullLiteral = "null";

		/// <summary>
		/// Creates new IMAP extension value.
		/// </summary>
		/// <param name="valueType">Value type.</param>
		/// <param name="rawValue">String representation of the value.</param>
		/// <param name="offset">Position of the very beginning of the extension in the buffer.</param>
		/// <param name="length">Length of the extension.</param>
		public ImapExtensionDataEntry(dveuq valueType, string rawValue, long offset, long length)
			: base(hfsrv.vcmlc, offset, length)
		{
			// None is rejected, but a null rawValue is accepted and handled by Equals and
			// GetHashCode.
			if (valueType == dveuq.None)
				throw new ArgumentException("valueType");

			// Both setters are private, so the hash code stays stable once the entry is built.
			ValueType = valueType;
			RawValue = rawValue;
		}

		/// <summary>
		/// Extension value type.
		/// Check the type before attempting to decode it.
		/// </summary>
		public dveuq ValueType
		{
			get { return valueType; }
			private set { valueType = value; }
		}

		/// <summary>
		///	Raw string representation of the value.
		/// </summary>
		public string RawValue
		{
			get { return rawValue; }
			private set { rawValue = value; }
		}
		
		#region IEquatable<ImapExtensionDataEntry> Members

		public bool Equals(ImapExtensionDataEntry other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Only type and text are compared, case-sensitively, so entries at different offsets
			// or lengths in the buffer still compare equal.
			return ValueType == other.ValueType && RawValue == other.RawValue;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Requiring the exact same runtime type keeps Equals symmetric, so a derived instance
			// never equals a base instance.
			if (obj.GetType() != GetType())
				return false;

			return Equals((ImapExtensionDataEntry)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// unchecked lets the multiplication wrap instead of throwing on overflow. A null
				// RawValue hashes as 0. For example, a ValueType of 2 gives 794 XORed with the
				// string's hash.
				return ((int)ValueType * 397) ^ (RawValue != null ? RawValue.GetHashCode() : 0);
			}
		}

		public override string ToString()
		{
			return tnfma.tcmic("ValueType: {0}, Value: {1}", ValueType, RawValue);
		}

		#endregion

		public static ImapExtensionDataEntry FromStream(System.IO.Stream serializedStream)
		{
			return zxtgr.nciyk<ImapExtensionDataEntry>(serializedStream);
		}

		public static ImapExtensionDataEntry FromString(string serializedString)
		{
			return zxtgr.lngyw<ImapExtensionDataEntry>(serializedString);
		}
	}

	/// <summary>
	/// Raised when a broken server response is received,
	/// and hence, when there are problems parsing protocol responses.
	/// </summary>
	[SerializableAttribute()]
	internal class ProtocolException : System.Exception
	{
		/// <summary>
		/// Initializes a new instance of the ProtocolException class with a specified error message.
		/// </summary>
		/// <param name="message">A message that describes the error.</param>
		public ProtocolException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the ProtocolException class with a specified
		/// error message and a reference to the inner exception that is the cause of
		/// this exception.
		/// </summary>
		/// <param name="message">A message that describes the error.</param>
		/// <param name="innerException">The Exception that is the cause of the current Exception.</param>
		public ProtocolException(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// A call with a message and a single Exception binds to the inner-exception constructor,
		/// not this params overload.
		/// </summary>
		internal ProtocolException(string message, params object[] args)
			: base(tnfma.ekjgb(message, args))
		{ }
	}
}
