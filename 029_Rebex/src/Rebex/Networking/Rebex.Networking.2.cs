/*
 * Wraps a non-empty string as a value-type identifier that compares by ordinal string equality and
 * converts implicitly back to that string.
 */
using System;

namespace Rebex.Networking
{
    internal struct NameId : IEquatable<NameId>
    {
		public string Name { get; private set; }
		public NameId(string name)
		{
			// Rejects both null and "", so any instance built through this constructor carries a
			// usable name.
			if(string.IsNullOrEmpty(name)) throw new ArgumentException("name");
			Name = name;
		}
		/// <summary>
		/// string.Equals compares ordinally and case-sensitively, so "Foo" and "foo" are different
		/// ids.
		/// </summary>
		public bool Equals(NameId other) => string.Equals(Name, other.Name);
		public override bool Equals(object obj) => obj is NameId && Equals((NameId)obj);
		public override int GetHashCode() => Name.GetHashCode();
		public static bool operator ==(NameId left, NameId right) => left.Equals(right);
		public static bool operator !=(NameId left, NameId right) => !left.Equals(right);
		public static implicit operator string(NameId @this) => @this.Name;
		public override string ToString() => rmgds.mlqdo("Name: {0}", (object)Name);
	}
}
