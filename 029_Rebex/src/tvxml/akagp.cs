/*
 * Wraps a mepqk<byte> value that must have a sebwc of exactly 5. A default instance has
 * IsInitialized false, and only the constructor sets it to true. Equality and hashing look only at
 * the wrapped value.
 */
using System;
using System.Diagnostics;

namespace tvxml;

internal struct akagp : IEquatable<akagp>
{
	[tzvij]
	private mepqk<byte> value;

	[tzvij]
	private bool isInitialized;

	public bool IsInitialized => isInitialized;

	public mepqk<byte> Value => value;

	public akagp(mepqk<byte> value)
	{
		// Throws ArgumentException when sebwc is anything other than 5, so a successfully
		// constructed instance always holds a value with a sebwc of 5.
		if (value.sebwc != 5)
		{
			throw new ArgumentException("value");
		}
		this.value = value;
		isInitialized = true;
	}

	/// <summary>
	/// The Conditional attribute removes calls to this method from builds where DEBUG is not
	/// defined.
	/// </summary>
	[Conditional("DEBUG")]
	public void AssertInitialized()
	{
		if (!IsInitialized)
		{
			gyktu.cpygi<akagp>();
		}
	}

	public static implicit operator mepqk<byte>(akagp aeadAdditionalData)
	{
		return aeadAdditionalData.Value;
	}

	/// <summary>
	/// Compares only the wrapped values, so IsInitialized plays no part in equality.
	/// </summary>
	public bool Equals(akagp other)
	{
		return value.Equals(other.value);
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		return obj is akagp && Equals((akagp)obj);
	}

	public override int GetHashCode()
	{
		return value.GetHashCode() * 397;
	}
}
