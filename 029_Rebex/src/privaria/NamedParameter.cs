/*
 * Wraps a non-empty parameter name in a value type whose equality, hashing and ==/!= all compare
 * only that name, and which converts implicitly to the bare name string.
 */
using System;

namespace privaria
{
    /// <summary>
    /// A helper structure representing a named parameter.
    /// </summary>
    internal struct NamedParameter : IEquatable<NamedParameter>
    {
        private string name;

        public NamedParameter(string name)
            : this()
        {
            // Null and empty names are both rejected, so a constructed instance always has at
            // least one character.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("name");

            this.Name = name;
        }

        /// <summary>
        /// Gets the name of the parameter.
        /// </summary>
        public string Name
        {
            get => name;
            private set => name = value;
        }

        /// <inheritdoc />
        public bool Equals(NamedParameter other)
        {
            // string.Equals compares ordinally and case-sensitively, so "Id" and "id" are
            // different parameters.
            return string.Equals(this.Name, other.Name);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;

            // A boxed NamedParameter is unboxed and compared by name; any other type is never
            // equal.
            return obj is NamedParameter && this.Equals((NamedParameter)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return this.Name.GetHashCode();
        }

        public static bool operator ==(NamedParameter left, NamedParameter right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(NamedParameter left, NamedParameter right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Lets an instance stand wherever a string is expected, giving just the name.
        /// </summary>
        public static implicit operator string(NamedParameter @this)
        {
            return @this.Name;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // For the name "id" this gives "Name: id".
            return string.Format("Name: {0}", this.Name);
        }
    }
}
