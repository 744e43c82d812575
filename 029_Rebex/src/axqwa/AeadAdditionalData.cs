using System;
using System.Diagnostics;
namespace axqwa
{
   /// <summary>
/// Simple value type (struct) holding additional data required by an Aead encrypt/decrypt method.
/// Implicit conversion to cvgth.
/// </summary>
internal readonly struct AeadAdditionalData : IEquatable<AeadAdditionalData>
{/// <summary>
/// Value indicating that this instance is initialized. For early exception detection.
/// </summary>
private readonly bool initialized;
/// <summary>
/// The wrapped cvgth.
/// </summary>
private readonly cvgth<byte> value;
/// <summary>
/// The wrapped cvgth.
/// </summary>
public cvgth<byte> Value => value;
public bool IsInitialized => initialized;

    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    /// <param name="value"></param>
    public AeadAdditionalData(cvgth<byte> value)
    {
        // Only 5-byte values are accepted; any other length throws.
        if (value.adlty != 5)
        {
            throw new ArgumentException("value");
        }
        this.value = value;
        // This flag stays false in a default instance, and AssertInitialized relies on that to
        // catch values that were never constructed.
        initialized = true;
    }
    
    /// <summary>
    /// Implicit conversion to cvgth.
    /// </summary>
    /// <param name="aeadAdditionalData">Instance to be converted.</param>
    /// <returns>Converted cvgth.</returns>
    public static implicit operator cvgth<byte>(AeadAdditionalData aeadAdditionalData) => aeadAdditionalData.Value;
    
    /// <summary>
    /// Comparer
    /// </summary>
    /// <returns><c>true</c>, if equal, otherwise <c>false</c>.</returns>
    public bool Equals(AeadAdditionalData other) => value.Equals(other.value);
    
    /// <summary>
    /// Comparer
    /// </summary>
    /// <returns><c>true</c>, if equal, otherwise <c>false</c>.</returns>
    public override bool Equals(object obj) => obj is AeadAdditionalData && Equals((AeadAdditionalData)obj);
    
    /// <summary>
    /// Hash code.
    /// </summary>
    /// <returns>Hash code.</returns>
    public override int GetHashCode() => value.GetHashCode() * 397;
    
/// <summary>
/// Intended for debugging methods to detect possible usage of invalid (not explicitly initialized) value.
/// </summary>
[Conditional("DEBUG")]
public void AssertInitialized()
    {
        if (!IsInitialized)
        {
            izgcz.nfvis<AeadAdditionalData>();
        }
    }
}
}
