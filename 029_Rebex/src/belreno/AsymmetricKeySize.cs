using System;
using System.Security.Cryptography;
#nullable enable
namespace belreno {
/// <summary>
/// Key for asymmetric ciphers. Permissible key sizes can be found
/// in <see cref="pahdc.kuien"/> and associated classes.
/// </summary>
internal readonly struct AsymmetricKeySize : IEquatable<AsymmetricKeySize> {
    /// <summary>Not specified.</summary>
    public const int NotSpecified = -1;
    /// <summary>
    /// This flag is kept separately because a default bit count of 0 could not otherwise be told
    /// apart from a set size. While it is false, Bits and Bytes report NotSpecified (-1).
    /// </summary>
    private readonly bool isSpecified;
    [ezxvw]
    private readonly int bits;
    public AsymmetricKeySize(int keySizeInBits) : this() {
        if (keySizeInBits <= 0) {
            // Rejecting zero and negatives keeps every real size positive, so a real size can
            // never collide with NotSpecified.
            throw new ArgumentOutOfRangeException(nameof(keySizeInBits));
        }
        // Bytes divides this by 8 and rounds up. For example, 2048 bits gives 256 bytes and 521
        // bits gives 66.
        bits = keySizeInBits;
        // Only this constructor sets the flag, so default(AsymmetricKeySize) always stays
        // unspecified.
        IsSpecified = true;
    }
    /// <summary>Gets a value indicating whether the <see cref="AsymmetricKeySize"/>
    /// instance has been assigned a value or has just default value (not specified). (Read-Only)</summary>
    /// <value><see langword="true"/> if the <see cref="AsymmetricKeySize"/>
    /// instance has been assigned a value, <see langword="false"/> otherwise.</value>
    public bool IsSpecified { get => isSpecified; private init => isSpecified = value; }
    /// <summary>Gets numeric value represenging the actual size in bits.</summary>
    /// <value>Numeric value represenging the actual size in bits or <see cref="NotSpecified"/>
    /// when the instance of the structure has not been initialized.</value>
    public int Bits => IsSpecified ? bits : NotSpecified;
    /// <summary>Gets numeric value represenging the actual size in bytes.</summary>
    /// <value>Numeric value represenging the actual size in bytes or <see cref="NotSpecified"/>
    /// when the instance of the structure has not been initialized.</value>
    public int Bytes => IsSpecified ? bits / 8 + (bits % 8 != 0 ? 1 : 0) : NotSpecified;
    /// <summary>Determines whether the specified <see cref="AsymmetricKeySize"/> is equal to this instance.</summary>
    /// <param name="other">The <see cref="AsymmetricKeySize"/>
    /// to compare with this instance.</param>
    /// <returns>
    /// <see langword="true"/>
    /// if the specified <see cref="AsymmetricKeySize"/> is equal
    /// to this instance; otherwise, <see langword="false"/>.</returns>
    public bool Equals(AsymmetricKeySize other) {
        // The comparison goes through Bits. All unspecified instances are equal to each other and
        // to no constructed instance.
        return Bits.Equals(other.Bits);
    }
    /// <summary>Determines whether the specified <see cref="AsymmetricKeySize"/> is equal to this instance.</summary>
    /// <param name="obj">The <see cref="AsymmetricKeySize"/> to compare with this instance.</param>
    /// <returns>
    /// <see langword="true"/>
    /// if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <see langword="false"/>.</returns>
    public override bool Equals(
    object? obj) {
        // check for boxed value of the same type, but equality
        // of the content has to be implemented in another method
        if (obj == null) {
            return false;
        }
        return obj is AsymmetricKeySize && Equals((AsymmetricKeySize)obj);
    }
    /// <summary>Returns the hash code for this instance.</summary>
    /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
    public override int GetHashCode() {
        // Every unspecified instance hashes to -1, which is consistent with Equals.
        return Bits;
    }
    /// <summary>Determines whether the specified <see cref="AsymmetricKeySize"/> instances are equal.</summary>
    /// <param name="left">The first <see cref="AsymmetricKeySize"/> object.</param>
    /// <param name="right">The second <see cref="AsymmetricKeySize"/> object.</param>
    /// <returns>
    /// <see langword="true"/> if the specified <see cref="AsymmetricKeySize"/>
    /// instances are equal; otherwise, <see langword="false"/>.</returns>
    public static bool operator ==(
    AsymmetricKeySize left, AsymmetricKeySize right) {
        return left.Equals(right);
    }
    /// <summary>Determines whether the specified <see cref="AsymmetricKeySize"/> instances are not equal.</summary>
    /// <param name="left">The first <see cref="AsymmetricKeySize"/> object.</param>
    /// <param name="right">The second <see cref="AsymmetricKeySize"/> object.</param>
    /// <returns>
    /// <see langword="true"/> if the specified <see cref="AsymmetricKeySize"/>
    /// instances are not equal; otherwise, <see langword="false"/>.</returns>
    public static bool operator !=(
    AsymmetricKeySize left, AsymmetricKeySize right) {
        return !left.Equals(right);
    }
    public static implicit operator int(
    AsymmetricKeySize @this) {
        // An unspecified instance converts to -1 rather than throwing. Check IsSpecified before
        // using the number as a size.
        return @this.Bits;
    }
}
}
