/*
 * Wraps a non-empty string as a value-type name whose equality, hashing and ==/!= all compare that
 * string, and which converts implicitly back to a plain string.
 */
using System;

namespace hsppt
{
    internal struct InitializationVectorName : IEquatable<InitializationVectorName>
    {
        public InitializationVectorName(string name)
        {
            // Null and "" are both rejected, so an instance built here holds at least one
            // character.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("name");
            }

            Name = name;
        }

        public string Name { readonly get; private set; }

        #region IEquatable
        public bool Equals(InitializationVectorName other)
        {
            // Ordinal, case-sensitive comparison: "IV" and "iv" are different names.
            return string.Equals(Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // A boxed value of another type compares unequal rather than throwing.
            return (obj is InitializationVectorName) && Equals((InitializationVectorName)obj);
        }

        public override int GetHashCode()
        {
            // Hashes the same string Equals compares, so equal names share a hash code.
            return Name.GetHashCode();
        }

        public static bool operator ==(InitializationVectorName left, InitializationVectorName right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(InitializationVectorName left, InitializationVectorName right)
        {
            return !left.Equals(right);
        }
        #endregion // IEquatable

        #region Implicit Operators
        /// <summary>
        /// Implicit conversion of InitializationVectorName object to string.
        /// </summary>
        public static implicit operator string(InitializationVectorName @this)
        {
            // Returns the stored text unchanged.
            return @this.Name;
        }
        #endregion Implicit Operators

        public override string ToString()
        {
            return izhqy.rmvny("Name: {0}", Name);
        }
    }
}
