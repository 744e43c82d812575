/*
 * Wraps a non-empty name in an immutable value type whose equality, hashing and string conversion
 * all follow that name.
 */
using System;

namespace Networking
{
    internal readonly struct NamedIdentifier : IEquatable<NamedIdentifier>
    {
        public string Name { get; }

        public NamedIdentifier(string name)
        {
            // Null and empty names are both rejected, and the exception message holds only the
            // text "name".
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException(nameof(name));
            }

            this.Name = name;
        }

        public bool Equals(NamedIdentifier other)
        {
            // Comparison is ordinal and case-sensitive, so "Host" and "host" are different
            // identifiers.
            return string.Equals(this.Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            // Only a boxed NamedIdentifier can match, so a plain string holding the same name
            // returns false.
            return obj is NamedIdentifier && Equals((NamedIdentifier)obj);
        }

        public override int GetHashCode()
        {
            return this.Name.GetHashCode();
        }

        public static bool operator ==(NamedIdentifier left, NamedIdentifier right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(NamedIdentifier left, NamedIdentifier right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Gives the bare name, unlike ToString, which returns "Name: host" for the name "host".
        /// </summary>
        public static implicit operator string(NamedIdentifier value)
        {
            return value.Name;
        }

        public override string ToString()
        {
            return string.Format("Name: {0}", this.Name);
        }
    }
}
