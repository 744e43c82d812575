/*
 * Represents a cipher suite by its name, stored in upper case, and provides the three standard TLS
 * 1.3 suites as shared instances. Names compare by text, not by reference, through Equals, the ==
 * and != operators and ordinal CompareTo. ToStandardCipherSuite maps the three known names to
 * StandardCipherSuite values and maps any other name to None.
 */
using Rebex;
using System;

namespace NetworkingInternals
{
	public sealed class TlsCipherSuiteName : IComparable, IEquatable<TlsCipherSuiteName>
	{
		private static readonly TlsCipherSuiteName tlsAes128GcmSha256 = new TlsCipherSuiteName("TLS_AES_128_GCM_SHA256");

		private static readonly TlsCipherSuiteName tlsAes256GcmSha384 = new TlsCipherSuiteName("TLS_AES_256_GCM_SHA384");

		private static readonly TlsCipherSuiteName tlsChaCha20Poly1305Sha256 = new TlsCipherSuiteName("TLS_CHACHA20_POLY1305_SHA256");

		private string name;

		internal const string Aes128GcmSha256 = "TLS_AES_128_GCM_SHA256";

		internal const string Aes256GcmSha384 = "TLS_AES_256_GCM_SHA384";

		internal const string ChaCha20Poly1305Sha256 = "TLS_CHACHA20_POLY1305_SHA256";

		public TlsCipherSuiteName(string name)
		{
			// Null and empty are rejected with different exceptions: ArgumentNullException for
			// null and ArgumentException for "".
			if (name == null)
			{
				throw new ArgumentNullException("name");
			}
			if (StringHelper.IsNullOrEmpty(name))
			{
				throw new ArgumentException("String cannot have zero length.", "name");
			}
			// Upper-casing here makes lookups case-insensitive: "tls_aes_128_gcm_sha256" is stored
			// as "TLS_AES_128_GCM_SHA256" and maps to Aes128GcmSha256.
			Name = name.ToUpperInvariant();
		}

		public string Name
		{
			get
			{
				return name;
			}
			private set
			{
				name = value;
			}
		}

		public static TlsCipherSuiteName TlsAes128GcmSha256
		{
			get
			{
				return tlsAes128GcmSha256;
			}
		}

		public static TlsCipherSuiteName TlsAes256GcmSha384
		{
			get
			{
				return tlsAes256GcmSha384;
			}
		}

		public static TlsCipherSuiteName TlsChaCha20Poly1305Sha256
		{
			get
			{
				return tlsChaCha20Poly1305Sha256;
			}
		}

		internal Optional<Rebex.Net.Tls13.StandardCipherSuite> ToStandardCipherSuite()
		{
			// The case labels are upper case and must stay so, because Name is always upper case
			// and the switch compares exactly.
			switch (Name)
			{
			case "TLS_AES_128_GCM_SHA256":
				return Rebex.Net.Tls13.StandardCipherSuite.Aes128GcmSha256;
			case "TLS_AES_256_GCM_SHA384":
				return Rebex.Net.Tls13.StandardCipherSuite.Aes256GcmSha384;
			case "TLS_CHACHA20_POLY1305_SHA256":
				return Rebex.Net.Tls13.StandardCipherSuite.ChaCha20Poly1305Sha256;
			default:
				return Optional<Rebex.Net.Tls13.StandardCipherSuite>.None;
			}
		}

		public override int GetHashCode()
		{
			// An ordinal hash agrees with the case-insensitive Equals, because every stored Name
			// is already upper case.
			return Name.GetHashCode();
		}

		public override string ToString()
		{
			return Name;
		}

		public int CompareTo(object obj)
		{
			TlsCipherSuiteName e = obj as TlsCipherSuiteName;
			if (!(e == null))
			{
				return string.Compare(Name, e.Name, StringComparison.Ordinal);
			}
			// Null or a non-TlsCipherSuiteName gives 1, so this instance sorts after such values.
			return 1;
		}

		public bool Equals(TlsCipherSuiteName other)
		{
			if (object.ReferenceEquals(other, null))
			{
				return false;
			}
			if (object.ReferenceEquals(this, other))
			{
				return true;
			}
			return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return obj is TlsCipherSuiteName && Equals((TlsCipherSuiteName)obj);
		}

		public static bool operator ==(TlsCipherSuiteName left, TlsCipherSuiteName right)
		{
			// object.Equals handles null on either side: two nulls are equal, and one null is
			// unequal.
			return object.Equals(left, right);
		}

		public static bool operator !=(TlsCipherSuiteName left, TlsCipherSuiteName right)
		{
			return !object.Equals(left, right);
		}
	}
}
