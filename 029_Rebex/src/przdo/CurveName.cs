/*
 * Wraps a non-empty curve name string with value equality. Equality uses string.Equals, which is
 * an ordinal, case-sensitive comparison. The constructor is the only place that sets Value, so a
 * constructed instance never holds null or an empty string.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using mpufw;
using przdo;

namespace przdo
{
	internal struct CurveName : IEquatable<CurveName>
	{
		public CurveName(string name)
		{
			this = default(CurveName);
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException(gp.he(63548));
			}
			this.Value = name;
		}

		public string Value
		{
			readonly get
			{
				return this.value;
			}
			private set
			{
				this.value = value;
			}
		}

		public bool Equals(CurveName other)
		{
			return string.Equals(this.Value, other.Value);
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj is CurveName && this.Equals((CurveName)obj);
		}

		public override int GetHashCode()
		{
			// The hash code comes from the string, which matches the ordinal comparison in Equals.
			return this.Value.GetHashCode();
		}

		public static bool operator ==(CurveName left, CurveName right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(CurveName left, CurveName right)
		{
			return !left.Equals(right);
		}

		public static implicit operator string(CurveName @this)
		{
			return @this.Value;
		}

		public override string ToString()
		{
			return roihn.ihwnc(gp.he(64958), this.Value);
		}

		[CompilerGenerated]
		private string value;
	}
}
