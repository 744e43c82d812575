using System;

namespace Networking.Imap
{
	/// <summary>
	/// Represents an IMAP capability name.
	/// </summary>
	internal struct ImapCapabilityName : IEquatable<ImapCapabilityName>
	{
		/// <summary>
		/// Capability name.
		/// </summary>
		public string Name
		{
			get;
			private set;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapCapabilityName"/> struct.
		/// </summary>
		/// <param name="name">Capability name.</param>
		public ImapCapabilityName(string name)
			: this()
		{
			// Null and empty names are both rejected, so only a default instance can hold a null
			// Name.
			if (string.IsNullOrEmpty(name))
				throw new ArgumentException("name");

			this.Name = name;
		}

		/// <summary>
		/// Returns <c>true</c> if specified object represents the same capability name as the current object, <c>false</c> otherwise.
		/// </summary>
		public bool Equals(ImapCapabilityName other)
		{
			// Ordinal comparison, so case matters; two default instances (both with null Name)
			// compare equal.
			return string.Equals(Name, other.Name);
		}

		/// <summary>
		/// Returns <c>true</c> if specified object represents the same capability name as the current object, <c>false</c> otherwise.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			// Only a boxed ImapCapabilityName can match; any other type gives false.
			return obj is ImapCapabilityName && Equals((ImapCapabilityName)obj);
		}

		/// <summary>
		/// Returns hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}

		/// <summary>
		/// Returns <c>true</c> if two instances of <see cref="ImapCapabilityName"/> are determined to be equal; <c>false</c> otherwise.
		/// </summary>
		public static bool operator ==(ImapCapabilityName left, ImapCapabilityName right)
		{
			// Both operators go through Equals, so they share its comparison rule.
			return left.Equals(right);
		}

		/// <summary>
		/// Returns <c>true</c> if two instances of <see cref="ImapCapabilityName"/> are determined to be different; <c>false</c> otherwise.
		/// </summary>
		public static bool operator !=(ImapCapabilityName left, ImapCapabilityName right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="ImapCapabilityName"/> to string.
		/// </summary>
		public static implicit operator string(ImapCapabilityName @this)
		{
			// Yields the bare name for protocol text: a name of "IDLE" converts to "IDLE", while
			// ToString gives "Name: IDLE".
			return @this.Name;
		}

		/// <summary>
		/// Returns a <see cref="string"/> representing the capability.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Name: {0}", Name);
		}
	}
}
