/*
 * Wraps a non-empty name as a value key whose equality and hash follow that string, with an
 * implicit conversion back to string.
 */
using System;
using Rebex;
using qfpye;

namespace cwyxj
{
	internal struct NameKey : IEquatable<NameKey>
	{
		public string Name { get; private set; }

		public NameKey(string p0)
			: this()
		{
			// Null and empty names are rejected here; only default(NameKey) skips this constructor
			// and carries a null Name.
			if (string.IsNullOrEmpty(p0))
			{
				throw new ArgumentException("name");
			}
			Name = p0;
		}

		public bool Equals(NameKey other)
		{
			// The comparison is ordinal and case-sensitive, so "a" and "A" are different keys.
			return string.Equals(Name, other.Name);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			return obj is NameKey && Equals((NameKey)obj);
		}

		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}

		public static bool operator ==(NameKey left, NameKey right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(NameKey left, NameKey right)
		{
			return !left.Equals(right);
		}

		public static implicit operator string(NameKey @this)
		{
			return @this.Name;
		}

		public override string ToString()
		{
			return qjscp.ckevq("Name: {0}", (object)Name);
		}
	}
}
