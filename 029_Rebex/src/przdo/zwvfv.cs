/*
 * Holds a TLS 1.3 cipher suite name as a value object and keeps it in upper case. The constructor
 * rejects null and any name that roihn.kdmfw flags, and then upper-cases the name, so equality,
 * hashing and ordering all work on the same normalized text. Three predefined instances cover the
 * standard suites, and cqkun turns a name into a StandardCipherSuite, or snfsr when the name is
 * not one of them.
 */
#nullable disable
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Certificates;

namespace przdo;

public sealed class zwvfv : IComparable, IEquatable<zwvfv>
{
	private string cipherSuiteName;

	public zwvfv(string name)
	{
		if (name == null)
		{
			throw new ArgumentNullException(nameof(name));
		}
		if (roihn.kdmfw(name))
		{
			throw new ArgumentException("Invalid cipher suite name.", nameof(name));
		}
		// Upper-casing makes "tls_aes_128_gcm_sha256" equal to ospji and lets it match the first
		// case in cqkun.
		fxzmc = name.ToUpperInvariant();
	}

	public string fxzmc
	{
		get
		{
			return cipherSuiteName;
		}
		private set
		{
			cipherSuiteName = value;
		}
	}

	internal const string vzkag = "TLS_AES_128_GCM_SHA256";

	internal const string xszmv = "TLS_AES_256_GCM_SHA384";

	internal const string uvzbf = "TLS_CHACHA20_POLY1305_SHA256";

	private static readonly zwvfv aes128GcmSha256 = new("TLS_AES_128_GCM_SHA256");

	private static readonly zwvfv aes256GcmSha384 = new("TLS_AES_256_GCM_SHA384");

	private static readonly zwvfv chaCha20Poly1305Sha256 = new("TLS_CHACHA20_POLY1305_SHA256");

	public static zwvfv ospji => aes128GcmSha256;

	public static zwvfv ilyrv => aes256GcmSha384;

	public static zwvfv prrex => chaCha20Poly1305Sha256;

	internal krgyz<StandardCipherSuite> cqkun()
	{
		return fxzmc switch
		{
			"TLS_AES_128_GCM_SHA256" => StandardCipherSuite.Aes128GcmSha256, 
			"TLS_AES_256_GCM_SHA384" => StandardCipherSuite.Aes256GcmSha384, 
			"TLS_CHACHA20_POLY1305_SHA256" => StandardCipherSuite.ChaCha20Poly1305Sha256, 
			_ => krgyz<StandardCipherSuite>.snfsr, 
		};
	}

	public override int GetHashCode()
	{
		// Hashes the upper-cased name, so instances that compare equal also hash alike.
		return fxzmc.GetHashCode();
	}

	public override string ToString()
	{
		return fxzmc;
	}

	public int CompareTo(object obj)
	{
		// A null or non-zwvfv argument sorts before this instance, because the method returns 1.
		if (!(obj is zwvfv other) || other == null)
		{
			return 1;
		}
		return string.Compare(fxzmc, other.fxzmc, StringComparison.Ordinal);
	}

	public bool Equals(zwvfv other)
	{
		if ((object)other == null)
		{
			return false;
		}
		if ((object)this == (object)other)
		{
			return true;
		}
		// Both names are already upper case, so comparing while ignoring case gives the same
		// result as an ordinal comparison.
		return string.Equals(fxzmc, other.fxzmc, StringComparison.OrdinalIgnoreCase);
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((object)this == obj)
		{
			return true;
		}
		if (obj is zwvfv other)
		{
			return Equals(other);
		}
		return false;
	}

	public static bool operator ==(zwvfv left, zwvfv right)
	{
		// object.Equals returns true when both sides are null, returns false when only one is
		// null, and otherwise calls the Equals override.
		return object.Equals(left, right);
	}

	public static bool operator !=(zwvfv left, zwvfv right)
	{
		return !object.Equals(left, right);
	}
}
