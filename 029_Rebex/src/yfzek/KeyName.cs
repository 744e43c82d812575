/*
 * Wraps a non-empty string as a key name that compares, hashes and converts back to string by that
 * text alone.
 */
#pragma warning disable 1591

using System;

namespace yfzek {
  internal struct KeyName : IEquatable<KeyName> {
    public KeyName(string name) : this() {
      if (string.IsNullOrEmpty(name)) throw new ArgumentException("name");
      Name = name;
    }


    public string Name { get; private set; }

    public bool Equals(KeyName other) {
      // Ordinal, case-sensitive comparison, so "Key" and "key" are different names.
      return string.Equals(Name, other.Name);
    }

    public override bool Equals(object obj) {
      if (obj == null) return false;

      // Only a boxed KeyName can match; a plain string with the same text compares unequal.
      return (obj is KeyName) && Equals((KeyName)obj);
    }


    public override int GetHashCode() {
      // A default(KeyName) skips the constructor check, so its Name is null and this call throws.
      return Name.GetHashCode();
    }

    public static bool operator ==(KeyName left, KeyName right) {
      return left.Equals(right);
    }

    public static bool operator !=(KeyName left, KeyName right) {
      return !left.Equals(right);
    }


    public static implicit operator string(KeyName @this) {
      return @this.Name;
    }

    public override string ToString() {
      return mgbii.zfscf("Name: {0}", Name);
    }
  } ;
}
