/*
 * Pairs a secret (qrfuh) with a ppruo kind whose integer value must equal the secret's byte
 * length. The constructor validates both parts, checks the length and only then sets the
 * initialized flag, so a default-constructed struct stays uninitialized. The implicit conversions
 * call qopws before handing out the secret or its bytes. Equality and hashing combine both fields.
 */
using System;
using System.Runtime.CompilerServices;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using static gp;

namespace przdo;

internal struct kfvvg : IEquatable<kfvvg>
{
	public kfvvg(qrfuh serverSecret, ppruo external)
	{
		serverSecret.wfnui();
		external.igmue();
		kind = external;
		secret = serverSecret;
		// The kind doubles as the expected length: a kind whose numeric value is 32 accepts only a
		// 32-byte secret, and any other length throws here.
		if (serverSecret.mtghz.Length != (int)external)
		{
			throw new ArgumentException(he(58511));
		}
		isInitialized = true;
	}

	public bool oaowq
	{
		get
		{
			return isInitialized;
		}
	}

	/// <summary>
	/// Calls ytzsi.xzxib when the instance was not built through the checking constructor, for
	/// example when it came from default(kfvvg).
	/// </summary>
	public void qopws()
	{
		if (!oaowq)
		{
			ytzsi.xzxib<kfvvg>();
		}
	}

	public ArrayView<byte> vtoyd
	{
		get
		{
			return secret.mtghz;
		}
	}

	public ppruo xowrb
	{
		get
		{
			return kind;
		}
	}

	public bool Equals(kfvvg other)
	{
		if (secret.Equals(other.secret))
		{
			return kind.Equals(other.kind);
		}
		return false;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (!(obj is kfvvg))
		{
			return false;
		}
		return Equals((kfvvg)obj);
	}

	public override int GetHashCode()
	{
		// Multiplying the secret hash by 397 before the XOR keeps swapped or equal field hashes
		// from cancelling each other out.
		return secret.GetHashCode() * 397 ^ kind.GetHashCode();
	}

	public override string ToString()
	{
		return roihn.ozcij(he(58846), kind, secret);
	}

	public static implicit operator qrfuh(kfvvg serverSecret)
	{
		serverSecret.qopws();
		return serverSecret.secret;
	}

	public static implicit operator ArrayView<byte>(kfvvg serverSecret)
	{
		serverSecret.qopws();
		return serverSecret.vtoyd;
	}

	private qrfuh secret;

	private ppruo kind;

	private bool isInitialized;
}
