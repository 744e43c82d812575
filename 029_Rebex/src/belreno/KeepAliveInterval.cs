using System;
#nullable enable
namespace belreno {
/// <summary>
/// Specifies the TCP keep-alive timer value in milliseconds.
/// </summary>
/// <remarks>
/// <para>Negative values are not allowed.</para>
/// </remarks>
internal struct KeepAliveInterval : IEquatable<KeepAliveInterval> {
    /// <summary>Gets a value indicating whether the <see cref="KeepAliveInterval"/>
    /// instance has been assigned a value or has just default value. (Read-Only)</summary>
    /// <value><see langword="true"/> if the <see cref="KeepAliveInterval"/>
    /// instance has been assigned a value, <see langword="false"/> otherwise.</value>
    public bool HasValue { get; private init; }
    /// <summary>
    /// A default instance holds 0 here, so this value alone cannot tell an unset interval from an
    /// explicit zero. HasValue carries that difference.
    /// </summary>
    private int milliseconds;
    public KeepAliveInterval(int value) : this() {
        // Zero is accepted here, unlike in BufferSize. Only negative intervals are rejected.
        if (value < 0) {
            throw new ArgumentException(nameof(value));
        }
        milliseconds = value;
        // Only this constructor sets HasValue, so default(KeepAliveInterval) always reports false.
        HasValue = true;
    }
    /// <summary>Gets the value from the <see cref="KeepAliveInterval"/>
    /// instance.</summary>
    /// <value>Read from the instance.</value>
    public int Value { get => milliseconds; private init => milliseconds = value; }
    public static implicit operator int(
    KeepAliveInterval @this) {
        // The conversion does not check HasValue, so a default instance yields 0. Call EnsureValid
        // first wherever an unset interval must be refused.
        return @this.milliseconds;
    }
    /// <summary>Determines whether the specified <see cref="KeepAliveInterval"/> is equal to this instance.</summary>
    /// <param name="other">The <see cref="KeepAliveInterval"/> to compare with this instance.</param>
    /// <returns><see langword="true"/> if the specified <see cref="KeepAliveInterval"/> is equal to this
    /// instance; otherwise, <see langword="false" />.</returns>
    public bool Equals(
    KeepAliveInterval other) {
        // HasValue is ignored here, so a default instance and one constructed from 0 compare
        // equal.
        return milliseconds.Equals(other.Value);
    }
    /// <summary>Determines whether the specified <see cref="System.Object"/> is equal
    /// to this instance.</summary>
    /// <param name="obj">The <see cref="KeepAliveInterval"/> to compare with this instance.</param>
    /// <returns><see langword="true"/> if the specified <see cref="System.Object"/> is equal to this
    /// instance; otherwise, <see langword="false"/>.</returns>
    public override bool Equals(
    object? obj) {
        // check for boxed value of the same type, but equality
        // of the content has to be implemented in another method
        if (obj == null) {
            return false;
        }
        // The type test rejects every other boxed type, so a boxed int holding the same number is
        // not equal.
        return obj is KeepAliveInterval && Equals((KeepAliveInterval)obj);
    }
    /// <summary>Returns the hash code for this instance.</summary>
    /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
    public override int GetHashCode() {
        // The raw count is its own hash. Equal values hash alike because Equals compares only this
        // field.
        return milliseconds;
    }
    /// <summary>Checks the <see cref="KeepAliveInterval"/>
    /// instance validity and throws appropriate exceptions when invalid.</summary>
    /// <exception cref="System.InvalidOperationException">Instance has not been
    /// set yet.</exception>
    public void EnsureValid() {
        // Only a default instance fails here. One constructed from 0 passes.
        if (!HasValue) {
            ghimw.wvjwp<KeepAliveInterval>();
        }
    }
    /// <summary>Determines whether the specified <see cref="KeepAliveInterval"/> instances are equal.</summary>
    /// <param name="left">The first <see cref="KeepAliveInterval"/> object.</param>
    /// <param name="right">The second <see cref="KeepAliveInterval"/> object.</param>
    /// <returns><see langword="true"/> if the specified <see cref="KeepAliveInterval"/> instances are equal;
    /// otherwise, <see langword="false"/>.</returns>
    public static bool operator ==(
    KeepAliveInterval left, KeepAliveInterval right) {
        return left.Equals(right);
    }
    /// <summary>Determines whether the specified <see cref="KeepAliveInterval"/> instances are not equal.</summary>
    /// <param name="left">The first <see cref="KeepAliveInterval"/> object.</param>
    /// <param name="right">The second <see cref="KeepAliveInterval"/> object.</param>
    /// <returns><see langword="true"/> if the specified <see cref="KeepAliveInterval"/> instances are not equal;
    /// otherwise, <see langword="false"/>.</returns>
    public static bool operator !=(
    KeepAliveInterval left, KeepAliveInterval right) {
        return !left.Equals(right);
    }
    /// <summary>Returns a <see cref="System.String"/> that represents this instance.</summary>
    /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
    public override string ToString() {
        return gcfnw.sopii(
            "Value: {0}", milliseconds);
    }
}
}
