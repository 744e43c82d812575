using System;
#nullable enable
namespace belreno {
/// <summary>
/// Use this struct to specify the initial size or grow in size within <see cref="tqiys"/>.
/// See also <see cref="wrhjs.fpwpn"/> and <see cref="wrhjs.osfiv"/>.
/// </summary>
/// <remarks>
/// <para>The size must be a positive number <b>in bytes</b>.</para>
/// </remarks>
internal struct BufferSize : IEquatable<BufferSize> {
    /// <summary>
    /// There is no set flag. The constructor rejects zero, so a Value of 0 can only come from a
    /// default instance.
    /// </summary>
    private int size;
    public BufferSize(int sizeInBytes) : this() {
        // Zero is rejected as well as negatives, so every constructed size is at least 1 byte.
        if (sizeInBytes <= 0) {
            throw new ArgumentOutOfRangeException(nameof(sizeInBytes));
        }
        size = sizeInBytes;
    }
    /// <summary>Gets the value from the structure.</summary>
    /// <value>Read from the structure.</value>
    public int Value { get => size; private init => size = value; }
    public static implicit operator int(
    BufferSize @this) {
        // A default instance converts to 0 without any check.
        return @this.size;
    }
    /// <summary>
    /// Determines whether the specified <see cref="BufferSize"/> is equal to this instance.
    /// </summary>
    /// <param name="other">The <see cref="BufferSize"/> to compare with this instance.</param>
    /// <returns>
    /// <see langword="true"/>
    /// if the specified <see cref="BufferSize"/> is equal to this instance; otherwise, <see langword="false"/>.</returns>
    public bool Equals(
    BufferSize other) {
        return size.Equals(other.Value);
    }
    /// <summary>Determines whether the specified <see cref="System.Object"/> is equal to this instance.</summary>
    /// <param name="obj">The <see cref="BufferSize"/> to compare with this instance.</param>
    /// <returns><see langword="true"/> if the specified <see cref="System.Object"/> is equal to this instance;
    /// otherwise, <see langword="false"/>.</returns>
    public override bool Equals(
    object? obj) {
        // check for boxed value of the same type, but equality
        // of the content has to be implemented in another method
        if (obj == null) {
            return false;
        }
        // Only a boxed BufferSize passes the type test. A boxed int with the same number is not
        // equal.
        return obj is BufferSize && Equals((BufferSize)obj);
    }
    /// <summary>Returns the hash code for this instance.</summary>
    /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
    public override int GetHashCode() {
        // Hashing the count itself matches Equals, which compares nothing else.
        return size;
    }
    /// <summary>Determines whether the specified <see cref="BufferSize"/>
    /// instances are equal.</summary>
    /// <param name="left">The first <see cref="BufferSize"/> object.</param>
    /// <param name="right">The second <see cref="BufferSize"/> object.</param>
    /// <returns>
    /// <see langword="true"/> if the specified <see cref="BufferSize"/>
    /// instances are equal; otherwise,
    /// <see langword="false"/>.</returns>
    public static bool operator ==(
    BufferSize left, BufferSize right) {
        return left.Equals(right);
    }
    /// <summary>Determines whether the specified <see cref="BufferSize"/>
    /// instances are not equal.</summary>
    /// <param name="left">The first <see cref="BufferSize"/> object.</param>
    /// <param name="right">The second <see cref="BufferSize"/> object.</param>
    /// <returns>
    /// <see langword="true"/> if the specified <see cref="BufferSize"/> instances are not equal;
    /// otherwise, <see langword="false"/>.</returns>
    public static bool operator !=(
    BufferSize left, BufferSize right) {
        return !left.Equals(right);
    }
}
}
