/*
 * Wraps a non-empty string as a name value with case-sensitive ordinal equality, so it can serve
 * as a dictionary key and convert implicitly back to its string.
 */
using System;
using System.Diagnostics;

namespace pndmn
{
    internal struct ItemName : IEquatable<ItemName>
    {
        public ItemName(string name)
            : this()
        {
            // Only this constructor enforces non-empty; default(ItemName) skips it and carries a
            // null Name.
            if (String.IsNullOrEmpty(name))
                throw new ArgumentException("name");
            Name = name;
        }

        public string Name { [DebuggerStepThrough] get; private set; }

        [DebuggerStepThrough]
        public bool Equals(ItemName other)
        {
            // Ordinal, case-sensitive comparison; two default instances with null names compare
            // equal.
            return String.Equals(Name, other.Name);
        }

        [DebuggerStepThrough]
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            return obj is ItemName && Equals((ItemName)obj);
        }

        [DebuggerStepThrough]
        public override int GetHashCode()
        {
            // The null branch covers default instances, keeping the hash consistent with Equals.
            return Name == null ? 0 : Name.GetHashCode();
        }

        [DebuggerStepThrough]
        public static bool operator ==(ItemName left, ItemName right)
        {
            return left.Equals(right);
        }

        [DebuggerStepThrough]
        public static bool operator !=(ItemName left, ItemName right)
        {
            return !left.Equals(right);
        }

        [DebuggerStepThrough]
        public static implicit operator string(ItemName @this)
        {
            // A default instance converts to null.
            return @this.Name;
        }

        public override string ToString()
        {
            return uhefp.cfxnh("Name: {0}", Name);
        }
    }
}
