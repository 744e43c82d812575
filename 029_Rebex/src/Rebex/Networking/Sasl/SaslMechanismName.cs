using System;

namespace Rebex.Networking.Sasl
{
	/// <summary>
	/// Represents Sasl Mechanism Name.
	/// </summary>
	internal struct SaslMechanismName : System.IEquatable<SaslMechanismName>
	{
		private string name;

		/// <summary>
		/// Represents name of the Sasl Mechanism.
		/// </summary>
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
		/// <summary>
		/// Initializes new instance of <see cref="Rebex.Networking.Sasl.SaslMechanismName"/> struct.
		/// </summary>
		/// <param name="name">Name of the mechanism</param>
		public SaslMechanismName(string name)
			: this()
		{
			// Only null and empty names are rejected here; a default instance can still carry
			// null.
			if (string.IsNullOrEmpty(name))
				throw new System.ArgumentException("name");
			this.Name = name;
		}

		/// <summary>
		/// True if the sasl mechanism is equal to this instance; otherwise false.
		/// </summary>
		public bool Equals(SaslMechanismName other)
		{
			// Ordinal and case-sensitive, so names differing only in case are unequal. Two default
			// instances, both null, are equal.
			return string.Equals(this.Name, other.Name);
		}

		/// <summary>
		/// True if the sasl mechanism is equal to this instance; otherwise false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (obj is SaslMechanismName && Equals((SaslMechanismName) obj));
		}

		/// <summary>
		/// Sasl mechanism hash code.
		/// </summary>
		public override int GetHashCode()
		{
			// A default instance skips the constructor and holds a null name, so it hashes to 0;
			// equal names always give equal hashes.
			return this.Name == null ? 0 : this.Name.GetHashCode();
		}

			/// <summary>
			/// True if two Sasl mechanisms are equal.
			/// </summary>
		public static bool operator ==(SaslMechanismName left, SaslMechanismName right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// True if two Sasl mechanisms are not equal.
		/// </summary>
		public static bool operator !=(SaslMechanismName left, SaslMechanismName right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Sasl mechanism name
		/// </summary>
		public static implicit operator string (Rebex.Networking.Sasl.SaslMechanismName @this)
		{
			// A default instance converts to null.
			return @this.Name;
		}

		/// <summary>
		/// Returns a description of the mechanism name.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Name: {0}", this.Name);
		}
	}
}
