namespace lowlf;

using System.Runtime.CompilerServices;

/// <summary>
/// Marks generated code.
/// </summary>
[GeneratedMarker]
internal sealed class GeneratedMarkerAttribute : System.Attribute
{
} 

/// <summary>
/// Carries key bytes.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Event | System.AttributeTargets.Parameter | System.AttributeTargets.ReturnValue | System.AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
[GeneratedMarker]
internal sealed class KeyBytesAttribute : System.Attribute
{
	/// <summary>
	/// The key bytes.
	/// </summary>
	public readonly byte[] Key;

	/// <summary>
	/// Creates the attribute from a single key byte.
	/// </summary>
	/// <param name="keyByte">The single key byte.</param>
	public KeyBytesAttribute(byte keyByte)
	{
		// A single byte is wrapped in a one-element array, so readers always get Key as an array
		// whatever constructor was used.
		Key = new byte[] { keyByte };
	}

	/// <summary>
	/// Creates the attribute from the key bytes.
	/// </summary>
	/// <param name="key">The key bytes.</param>
	public KeyBytesAttribute(byte[] key)
	{
		// The caller's array is stored as is, not copied, so later changes to it show through Key;
		// null is also accepted unchecked.
		Key = key;
	}
}

/// <summary>
/// Represents the module token.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
[GeneratedMarker]
internal sealed class ModuleTokenAttribute : System.Attribute
{
	/// <summary>
	/// The module token.
	/// </summary>
	public readonly int Token;

	/// <summary>
	/// Creates the attribute from the module token.
	/// </summary>
	/// <param name="token">The module token.</param>
	public ModuleTokenAttribute(int token)
	{
		// The token is stored unchecked, so zero and negative values are kept as given.
		Token = token;
	}
}
