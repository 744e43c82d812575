/*
 * Wraps a non-empty string name in a value type that compares by ordinal, case-sensitive string
 * equality, and converts implicitly back to its bare name.
 */
using System;

namespace belreno {
    internal struct NamedIdentifier: IEquatable<NamedIdentifier> {
        public NamedIdentifier(string name) {
            // Rejects null and "" only, so a whitespace-only name is accepted.
            if(string.IsNullOrEmpty(name)) {
                throw new ArgumentException("name");
            }
            this.Name = name;
        }
        public readonly string Name;
        public bool Equals(NamedIdentifier other) {
            // The static string.Equals is ordinal, so "Foo" and "foo" differ.
            return string.Equals(
                Name,
                other.Name
            );
        }
        public override bool Equals(object obj) {
            if(obj is null) {
                return false;
            }
            // Only a boxed NamedIdentifier can match; a string with the same text returns false.
            return obj is NamedIdentifier other && Equals(other: other);
        }
        public override int GetHashCode() {
            return this.Name.GetHashCode();
        }
        public static bool operator ==(NamedIdentifier left, NamedIdentifier right) {
            return left.Equals(right);
        }
        public static bool operator !=(NamedIdentifier left, NamedIdentifier right) {
            return !left.Equals(right);
        }
        public static implicit operator string(NamedIdentifier @this) {
            return @this.Name;
        }
        public override string ToString() {
            // Yields "Name: foo" for name "foo"; the implicit string conversion gives just "foo".
            return string.Format("Name: {0}", Name);
        }
    }
}
