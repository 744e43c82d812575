/*
 * Represents a key algorithm name as a required primary name plus a secondary name that falls back
 * to the primary one when none is given. FullName joins both names only when they differ.
 * Equality, hashing and the == and != operators all compare FullName, so values with the same
 * primary and secondary text are interchangeable. The static properties build a fresh value from
 * string-table entries on each access, and the Family1 and Family2 groups each reuse one primary
 * entry paired with different secondary entries.
 */
using System;

#nullable disable
namespace CryptoSupport
{
  internal struct KeyAlgorithmName : IEquatable<KeyAlgorithmName>
  {
    private const char NullSeparator = '\0';
    [MemberTag]
    private string primaryName;
    [MemberTag]
    private string secondaryName;

    /// <summary>
    /// Rejects a null or empty primary name. A null or empty secondary name is replaced by the
    /// primary one, so secondaryName is never null after this constructor runs.
    /// </summary>
    public KeyAlgorithmName(string p0, string p1)
    {
      if (string.IsNullOrEmpty(p0))
        throw new ArgumentException(StringTable.Get(7699));
      this.primaryName = p0;
      string str = string.IsNullOrEmpty(p1) ? p0 : p1;
      this.secondaryName = str;
    }

    public KeyAlgorithmName(string p0)
      : this(p0, string.Empty)
    {
    }

    public string FullName => this.BuildFullName();

    public string PrimaryNameWithSuffix => this.PrimaryName + StringTable.Get(19092);

    public string PreferredNameWithSuffix
    {
      // Uses the secondary name when it differs from the primary one and the primary name
      // otherwise; either way the same string-table suffix is appended.
      get => !this.HasSecondaryName() ? this.PrimaryNameWithSuffix : this.SecondaryName + StringTable.Get(19092);
    }

    public string PrimaryName => this.primaryName;

    public string SecondaryName => this.secondaryName;

    public static KeyAlgorithmName AlgorithmA => new(StringTable.Get(8016));

    public static KeyAlgorithmName AlgorithmB => new(StringTable.Get(8004));

    public static KeyAlgorithmName AlgorithmC => new(StringTable.Get(8056));

    public static KeyAlgorithmName AlgorithmD => new(StringTable.Get(7813));

    public static KeyAlgorithmName AlgorithmE => new(StringTable.Get(7856));

    public static KeyAlgorithmName AlgorithmF => new(StringTable.Get(7871));

    public static KeyAlgorithmName AlgorithmG => new(StringTable.Get(6216));

    public static KeyAlgorithmName AlgorithmH => new(StringTable.Get(6259));

    public static KeyAlgorithmName AlgorithmI => new(StringTable.Get(6266));

    /// <summary>
    /// Family1 values share this primary entry and differ only in the secondary entry, so they
    /// compare unequal to each other and to a value built from the primary entry alone.
    /// </summary>
    public static KeyAlgorithmName Family1Variant1 => new(StringTable.Get(62212), StringTable.Get(62217));

    public static KeyAlgorithmName Family1Variant2 => new(StringTable.Get(62212), StringTable.Get(62265));

    public static KeyAlgorithmName Family1Variant3 => new(StringTable.Get(62212), StringTable.Get(62249));

    public static KeyAlgorithmName Family2Variant1 => new(StringTable.Get(6470), StringTable.Get(62217));

    public static KeyAlgorithmName Family2Variant2 => new(StringTable.Get(6470), StringTable.Get(62265));

    public static KeyAlgorithmName Family2Variant3 => new(StringTable.Get(6470), StringTable.Get(62249));

    public static KeyAlgorithmName Family2Variant4 => new(StringTable.Get(6470), StringTable.Get(62425));

    public static KeyAlgorithmName Family1Variant4 => new(StringTable.Get(62212), StringTable.Get(62425));

    public static KeyAlgorithmName Family2Variant5 => new(StringTable.Get(6470), StringTable.Get(62407));

    public static KeyAlgorithmName Family1Variant5 => new(StringTable.Get(62212), StringTable.Get(62407));

    public static KeyAlgorithmName Family2Variant6 => new(StringTable.Get(6470), StringTable.Get(62413));

    public static KeyAlgorithmName Family1Variant6 => new(StringTable.Get(62212), StringTable.Get(62413));

    public static KeyAlgorithmName Family2Variant7 => new(StringTable.Get(6470), StringTable.Get(62459));

    public static KeyAlgorithmName Family1Variant7 => new(StringTable.Get(62212), StringTable.Get(62459));

    public static KeyAlgorithmName AlgorithmJ => new(StringTable.Get(6494));

    public static KeyAlgorithmName AlgorithmK => new(StringTable.Get(6466));

    public static KeyAlgorithmName AlgorithmL => new(StringTable.Get(6391));

    public static KeyAlgorithmName Family1Variant8 => new(StringTable.Get(62212), StringTable.Get(7565));

    public static KeyAlgorithmName Family2Variant8 => new(StringTable.Get(6470), StringTable.Get(7565));

    public static KeyAlgorithmName AlgorithmM => new(StringTable.Get(62433));

    /// <summary>
    /// Compares the built full names with an ordinal, case-sensitive string comparison.
    /// </summary>
    public bool Equals(KeyAlgorithmName other) => string.Equals(this.FullName, other.FullName);

    /// <summary>
    /// A secondary name counts as present only when its text differs from the primary one, so ("a",
    /// "a") behaves exactly like ("a", null).
    /// </summary>
    public bool HasSecondaryName() => !this.SecondaryName.Equals(this.PrimaryName);

    public override bool Equals(object obj)
    {
      if (obj == null || obj.GetType() != this.GetType())
        return false;
      return this.Equals((KeyAlgorithmName) obj);
    }

    public override int GetHashCode() => this.FullName != null ? this.FullName.GetHashCode() : 0;

    /// <summary>
    /// Boxes both operands and goes through Equals(object), which ends in the FullName comparison.
    /// </summary>
    public static bool operator ==(KeyAlgorithmName left, KeyAlgorithmName right) => object.Equals((object) left, (object) right);

    public static bool operator !=(KeyAlgorithmName left, KeyAlgorithmName right) => !object.Equals((object) left, (object) right);

    /// <summary>
    /// For ("a", null) the result is just "a". For ("a", "b") both names are put into a
    /// string-table format pattern, so adding a distinct secondary name changes both equality and
    /// the hash code.
    /// </summary>
    private string BuildFullName() => !this.HasSecondaryName() ? this.PrimaryName : StringUtil.Format(StringTable.Get(62436), this.PrimaryName, this.SecondaryName);
  }
}
