/*
 * Wraps a string name that must be non-null and non-empty, and compares, hashes and converts the
 * key by that string.
 */
using System;

namespace Rebex.Net.Tls13.State
{
	/// <summary> Simple wrapper representing a non-empty name. </summary>
	internal struct NamespacedKey : IEquatable<NamespacedKey>
	{
		private string internalRepr;
		
		public NamespacedKey(string name)
		{
			// A struct constructor must assign all fields before calling a member, and Name's
			// setter is a member, so the struct is cleared first.
			this = default;
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException(nameof(name));
			}

			Name = name;
		}

		public string Name
		{
			readonly get => internalRepr;
			private set => internalRepr = value;
		}

		public bool Equals(NamespacedKey other)
		{
			// Ordinal, case-sensitive comparison of the two names.
			return string.Equals(Name, other.Name);
		}

		public override bool Equals(object obj)
		{
			return obj is NamespacedKey && Equals((NamespacedKey)obj);
		}

		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}

		public static bool operator ==(NamespacedKey left, NamespacedKey right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(NamespacedKey left, NamespacedKey right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Lets a key be passed wherever a string is expected.
		/// </summary>
		public static implicit operator string(NamespacedKey @this)
		{
			return @this.Name;
		}

		public override string ToString()
		{
			return TextHelper.Format("Name: {0}", Name);
		}
	}
}
