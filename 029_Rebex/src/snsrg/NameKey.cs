/*
 * Wraps a non-empty name string as a value-type key whose equality and hash follow that string,
 * and converts back to string implicitly.
 */
using System;

namespace snsrg
{
	internal struct NameKey : IEquatable<NameKey>
	{

		private string value;


		public NameKey(string name)
		{
			// Assigning the whole struct first lets the constructor use the Value setter, since C#
			// needs every field assigned before members of this are used.
			this = new NameKey();
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException("name");
			}

			Value = name;
		}


		public string Value
		{
			private set => this.value = value;
			get => value;
		}


		public bool Equals(NameKey other)
		{
			// Compares ordinally and case-sensitively, so "Abc" and "abc" are different keys.
			return string.Equals(Value, other.Value);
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
			return Value.GetHashCode();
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
			return @this.Value;
		}


		public override string ToString()
		{
			return dkrqz.guiag("Name: {0}", (object)Value);
		}

	}

}
