using StringFormatter = Rebex.StringUtil;
namespace TlsCore {
	using System;

	/// <summary>
	/// Encapsulates the name of a custom hashing algorithm to make it usable as a key.
	/// </summary>
	internal struct CustomHashAlgorithmName : IEquatable<CustomHashAlgorithmName>
	{
		/// <summary>
		/// A default instance holds a null name; GetHashCode would then throw, while equality
		/// treats two default instances as equal.
		/// </summary>
		private string name;

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomHashAlgorithmName" /> struct.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <exception cref="ArgumentException"><paramref name="name" /> is <i>null</i> or empty</exception>
		public CustomHashAlgorithmName(string name)
			: this()
		{
			// Null and empty names are both rejected, so a constructed instance always has a
			// non-empty name.
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException(nameof(name));
			}

			this.Name = name;
		}

		/// <summary>
		/// Gets the name of the value.
		/// </summary>
		/// <value>The encapsulated name.</value>
		public string Name
		{
			get
			{
				return this.name;
			}

			private set
			{
				this.name = value;
			}
		}

		/// <inheritdoc />
		public bool Equals(CustomHashAlgorithmName other)
		{
			// Ordinal comparison is used, so names differing only in case are treated as
			// different.
			return string.Equals(this.Name, other.Name);
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			return obj is CustomHashAlgorithmName && this.Equals((CustomHashAlgorithmName)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return this.Name.GetHashCode();
		}

		/// <summary>
		/// Implements the operator ==.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator ==(CustomHashAlgorithmName left, CustomHashAlgorithmName right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Implements the operator !=.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator !=(CustomHashAlgorithmName left, CustomHashAlgorithmName right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Performs implicit conversion from <see cref="CustomHashAlgorithmName"/> to <see cref="string"/>.
		/// </summary>
		/// <param name="this">The this.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator string(CustomHashAlgorithmName @this)
		{
			return @this.Name;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return StringFormatter.Format(@"Name: {0}", this.Name);
		}
	}
}
