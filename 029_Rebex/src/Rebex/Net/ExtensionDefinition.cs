using StringHelper = global::Rebex.StringUtil;
namespace Rebex.Net
{
	/// <summary>
	/// Describes a protocol extension identified by its name.
	/// </summary>
	internal struct ExtensionDefinition : System.IEquatable<ExtensionDefinition>
	{
		/// <summary>
		/// One-fits-all extension (e.g. AUTH) has just the name
		/// (ESMTP keyword/ IMAP CAPABILITY capability).
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Creates ExtensionDefinition instance with
		/// the specified name.
		/// </summary>
		public ExtensionDefinition(string name)
		{

			// Null and empty names are rejected, so every constructed instance has a non-empty
			// Name; default(ExtensionDefinition) skips this check.
			if (string.IsNullOrEmpty(name))
				throw new System.ArgumentException(nameof(name));

			Name = name;
		}

		#region Equality members

		/// <summary>
		/// Determines whether the specified <see cref="ExtensionDefinition"/> is equal
		/// to the current <see cref="ExtensionDefinition"/>.
		/// </summary>
		/// <param name="other">Another instance</param>
		/// <returns>true when equals; otherwise false.</returns>
		public bool Equals(ExtensionDefinition other)
		{
			// Comparison is ordinal and case-sensitive, so "AUTH" and "auth" are different
			// extensions. Two default instances, both with a null Name, compare equal.
			return (string.Equals(Name, other.Name));
		}

		/// <summary>
		/// Determines whether the specified <see cref="object"/> is equal
		/// to the current <see cref="ExtensionDefinition"/>.
		/// </summary>
		/// <param name="obj">Another instance</param>
		/// <returns>true when equals; otherwise false.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// Only a boxed ExtensionDefinition can match; any other type returns false.
			return obj is ExtensionDefinition && Equals((ExtensionDefinition)obj);
		}

		/// <summary>
		/// Get hash code
		/// </summary>
		/// <returns>Hash code</returns>
		public override int GetHashCode()
		{
			// Uses the same ordinal string semantics as Equals, so equal names always give equal
			// hash codes.
			return Name.GetHashCode();
		}

		/// <summary>
		/// Equality comparison equatable with Equals
		/// </summary>
		/// <returns>Equality result</returns>
		public static bool operator ==(ExtensionDefinition left, ExtensionDefinition right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Inequality comparison opposite to Equals
		/// </summary>
		/// <returns>Equality result</returns>
		public static bool operator !=(ExtensionDefinition left, ExtensionDefinition right)
		{
			return !left.Equals(right);
		}

		#endregion

		/// <summary>
		/// Conversion to string
		/// </summary>
		/// <param name="this">Object</param>
		public static implicit operator string(ExtensionDefinition @this)
		{
			// Yields null for a default instance.
			return @this.Name;
		}

		/// <summary>
		/// String representation of this instance.
		/// </summary>
		public override string ToString()
		{
			return StringHelper.Format("Name: {0}", Name);
		}

	}
}
