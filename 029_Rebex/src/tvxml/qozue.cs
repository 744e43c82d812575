/*
 * Holds a mepqk<byte> value together with the qdusm length its sebwc must match. Two instances are
 * equal only when both the value and the length are equal.
 */
using System;
using System.Diagnostics;

namespace tvxml;

internal struct qozue : IEquatable<qozue>
{
	[tzvij]
	private mepqk<byte> value;

	[tzvij]
	private readonly qdusm authTagLength;

	[tzvij]
	private bool isInitialized;

	public bool IsInitialized => isInitialized;

	public mepqk<byte> Value => value;

	public qdusm AuthTagLength => authTagLength;

	public qozue(mepqk<byte> value, qdusm authTagLength)
	{
		// qdusm converts implicitly to int here. A value whose sebwc is 12, checked against a
		// length of 16, throws ArgumentException.
		if (value.sebwc != authTagLength)
		{
			throw new ArgumentException("value");
		}
		// Stores the result of cptja() rather than the argument itself.
		this.value = value.cptja();
		this.authTagLength = authTagLength;
		isInitialized = true;
	}

	/// <summary>
	/// Takes the length from the value's own sebwc, so the check in the main constructor always
	/// passes for this form.
	/// </summary>
	public qozue(mepqk<byte> value)
		: this(value, new qdusm(value.sebwc))
	{
	}

	[Conditional("DEBUG")]
	public void AssertInitialized()
	{
		if (!IsInitialized)
		{
			gyktu.cpygi<qozue>();
		}
	}

	public static implicit operator mepqk<byte>(qozue authTag)
	{
		return authTag.Value;
	}

	public bool Equals(qozue other)
	{
		if (value.Equals(other.value))
		{
			return authTagLength.Equals(other.authTagLength);
		}
		return false;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		return obj is qozue && Equals((qozue)obj);
	}

	public override int GetHashCode()
	{
		// Multiplies the value's hash by 397 and XORs it with the length, which is the length's
		// own hash.
		return value.GetHashCode() * 397 ^ authTagLength.GetHashCode();
	}
}
