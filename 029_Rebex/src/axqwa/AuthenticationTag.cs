using System;
using System.Diagnostics;
namespace axqwa
{
   /// <summary>
/// Simple value type (struct) holding authentication Tag. Implicit conversion to cvgth.
/// </summary>
internal readonly struct AuthenticationTag : IEquatable<AuthenticationTag>
{/// <summary>
/// Value indicating that this instance is initialized. For early exception detection.
/// </summary>
private readonly bool initialized;
/// <summary>
/// The wrapped cvgth.
/// </summary>
private readonly cvgth<byte> tag;
/// <summary>
/// The length of authentication tag. Always set together with Tag property.
/// </summary>
private readonly TotalLength length;
/// <summary>
/// The wrapped cvgth.
/// </summary>
public cvgth<byte> Tag => tag;
public bool IsInitialized => initialized;
    
    public TotalLength Length => length;
/// <summary>
/// The tag length must equal the fixed length; for example, a 16-byte tag with a fixed length of 16
/// is accepted and one with a fixed length of 12 throws.
/// </summary>
public AuthenticationTag(cvgth<byte> tag, TotalLength fixedLengthAuthTag) 
    {
        if (tag.adlty != (int)fixedLengthAuthTag)
        {
            throw new ArgumentException("value");
        }
        // The tag is stored as the result of ecayo instead of the caller's instance.
        this.tag = tag.ecayo();
        length = fixedLengthAuthTag;
        initialized = true;
    }
    /// <summary>
/// Initializes a new instance. The length of authentication data is assumed to correspond to the length of <paramref name="tag" />.
/// </summary>
/// <param name="tag">Tag to be wrapped.</param>
public AuthenticationTag(cvgth<byte> tag) : this(tag, new TotalLength(tag.adlty)) 
    {
    }
    /// <summary>
/// Intended for debugging methods to detect possible usage of invalid (not explicitly initialized) value.
/// </summary>
[Conditional("DEBUG")]
public void AssertInitialized()
    {
        if (!IsInitialized)
        {
            izgcz.nfvis<AuthenticationTag>();
        }
    }
    /// <summary>
    /// Implicit conversion to cvgth.
    /// </summary>
    /// <param name="authTag">Instance to be converted.</param>
    /// <returns>Converted cvgth.</returns>
    public static implicit operator cvgth<byte>(AuthenticationTag authTag) => authTag.Tag;
    
    /// <summary>
    /// Comparer.
    /// </summary>
    /// <returns><c>true</c>, if equal, otherwise <c>false</c>.</returns>
    public bool Equals(AuthenticationTag other)
    {
        // Two tags are equal only when both their bytes and their lengths match.
        if (tag.Equals(other.tag))
        {
            return length.Equals(other.length);
        }
        return false;
    }
    
    /// <summary>
    /// Comparer
    /// </summary>
    /// <returns><c>true</c>, if equal, otherwise <c>false</c>.</returns>
    public override bool Equals(object obj) => obj is AuthenticationTag && Equals((AuthenticationTag)obj);
    
    /// <summary>
    /// Hash code.
    /// </summary>
    /// <returns>Hash code.</returns>
    public override int GetHashCode() => tag.GetHashCode() * 397 ^ length.GetHashCode();
}
}
