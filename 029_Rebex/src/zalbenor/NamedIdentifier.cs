/*
 * Wraps a non-empty string as a value type whose equality, hashing and string conversion all
 * follow that string.
 */
using System;

namespace zalbenor
{
	internal struct NamedIdentifier : IEquatable<NamedIdentifier>
	{
		private string name;

		public string Name
		{
			readonly get
			{
				return name;
			}
			private set
			{
				name = value;
			}
		}

		public NamedIdentifier(string name)
		{
			// The struct must be fully assigned before its property setter can run, so it is
			// zeroed first.
			this = default(NamedIdentifier);
			// Both null and "" are rejected, but a whitespace-only name is accepted.
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException("name");
			}
			Name = name;
		}

		public bool Equals(NamedIdentifier other)
		{
			// The comparison is ordinal, so "Abc" and "abc" are different identifiers.
			return string.Equals(Name, other.Name);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Only a boxed NamedIdentifier can match; a plain string with the same text gives
			// false.
			if (!(obj is NamedIdentifier))
			{
				return false;
			}
			return Equals((NamedIdentifier)obj);
		}

		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}

		public static bool operator ==(NamedIdentifier left, NamedIdentifier right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(NamedIdentifier left, NamedIdentifier right)
		{
			return !left.Equals(right);
		}

		public static implicit operator string(NamedIdentifier @this)
		{
			return @this.Name;
		}

		public override string ToString()
		{
			return gwmwj.efmap("Name: {0}", Name);
		}
	}
}
