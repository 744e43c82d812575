/*
 * Builds the local SSH key-exchange offer from SshParameters, parses a peer's offer from raw
 * bytes, and negotiates algorithms between the two. The first constructor fills ten name-lists by
 * passing fixed preference tables through GetSupportedNames. That helper filters by the parameter
 * masks, and the lists also depend on FIPS mode, SHA-256 availability and the peer's banner. The
 * second constructor reads the same fields back in wire order, and BR writes them in that order.
 * The negotiation methods are called on one instance with the other as argument; each picks the
 * first name in the argument's list that this instance also offers, then maps it to an algorithm
 * object or to null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Globalization;
using Rebex.Helpers;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using SshEncryptionMode = global::ollck.SshEncryptionMode;
using SshExceptionCode = Rebex.Net.Internal.SshDisconnectReason;

namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_MSG_KEXINIT packet.
	/// </summary>
	internal class ACS : __SshPacket
	{
		/// <summary>
		/// Sixteen bytes are filled by GMS.D when the offer is built locally, or copied from a
		/// received packet; BR writes them raw, without a length prefix.
		/// </summary>
		private byte[] cookie;
		private string[] expmth1;
		private string[] hostkey1;
		private string[] enc1, enc2;
		private string[] mac1, mac2;
		private string[] cmprs1, cmprs2;
		private string[] lang1, lang2;
		/// <summary>
		/// Only the parsing constructor sets this flag, so a locally built offer keeps the default
		/// false and BR writes false.
		/// </summary>
		private bool fguess;

		/// <summary>
		/// bannerinfo must be non-null whenever CTR mode is enabled, because IndexOf is called on
		/// it.
		/// </summary>
		public ACS(SshParameters param, string bannerinfo)
		{
			cookie = new byte[16];
			GMS.D(cookie, 0, cookie.Length);

			SshKeyExchangeAlgorithm expmth = param.J();
			SshEncryptionAlgorithm enc = param.EncryptionAlgorithms;
			string[] enc_mac = param.GetEncryptionAlgorithms();

			// Set only when CTR is enabled and the banner contains "OpenSSH_4" anywhere, for
			// example "SSH-2.0-OpenSSH_4.3". It then moves all CTR ciphers behind CBC and the
			// stream ciphers.
			bool is_bad_openssh_ctr = false;			
			
			bool mode_cbc = ((param.EncryptionModes & SshEncryptionMode.CBC) != 0);
			bool mode_ctr = ((param.EncryptionModes & SshEncryptionMode.CTR) != 0);

			// older OpenSSH versions have problems with CTR mode
			if (mode_ctr)
			{
				if (bannerinfo.IndexOf("OpenSSH_4") >= 0)
				{
					is_bad_openssh_ctr = true;
				}
			}
			
			// The SHA-256 key exchange and the hmac-sha2 MACs are offered only when this platform
			// check succeeds.
			bool has_sha256 = HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA256);

			string[] temp_enc;
			if (has_sha256)
			{
				expmth1 = GetSupportedNames(expmth, new string[] { "diffie-hellman-group-exchange-sha256", "diffie-hellman-group-exchange-sha1", "diffie-hellman-group14-sha1", "diffie-hellman-group1-sha1" }, new Enum[] { SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256, SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1, SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1, SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1 }, null, null);
			}
			else
			{
				expmth1 = GetSupportedNames(expmth, new string[] { "diffie-hellman-group-exchange-sha1", "diffie-hellman-group14-sha1", "diffie-hellman-group1-sha1" }, new Enum[] { SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1, SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1, SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1 }, null, null);
			}

			// The preferred host-key type goes first and the other two follow. When the preference
			// is neither RSA nor Certificate, DSS leads.
			switch (param.PreferredHostKeyAlgorithm)
			{
				case SshHostKeyAlgorithm.RSA:
					hostkey1 = GetSupportedNames(param.HostKeyAlgorithms, new string[] { "ssh-rsa", "ssh-dss", "x509v3-sign-rsa" }, new Enum[] { SshHostKeyAlgorithm.RSA, SshHostKeyAlgorithm.DSS, SshHostKeyAlgorithm.Certificate }, null, null);
					break;

				case SshHostKeyAlgorithm.Certificate:
					hostkey1 = GetSupportedNames(param.HostKeyAlgorithms, new string[] { "x509v3-sign-rsa", "ssh-dss", "ssh-rsa" }, new Enum[] { SshHostKeyAlgorithm.Certificate, SshHostKeyAlgorithm.DSS, SshHostKeyAlgorithm.RSA }, null, null);
					break;

				default:
					hostkey1 = GetSupportedNames(param.HostKeyAlgorithms, new string[] { "ssh-dss", "ssh-rsa", "x509v3-sign-rsa" }, new Enum[] { SshHostKeyAlgorithm.DSS, SshHostKeyAlgorithm.RSA, SshHostKeyAlgorithm.Certificate }, null, null);
					break;
			}

		    // Passed as the filter to each cipher call below. It drops plain "arcfour" only when
		    // enc_mac is null, because GetSupportedNames applies the filter only on that path.
		    temp_enc = new string[] { "arcfour" };

            // In FIPS-only mode no CTR, Twofish, Blowfish or RC4 names are offered. Only AES-CBC
            // and 3DES-CBC are offered, and AES only when the platform supports it.
            if (!CryptoHelper.UseFipsAlgorithmsOnly)
            {
                if (mode_ctr && mode_cbc && is_bad_openssh_ctr)
                {
                    // In each table a name pairs with the enum at the same index. This one has 20
                    // names and 20 values; a mismatch makes GetSupportedNames throw.
                    enc1 = GetSupportedNames(enc, new string[]{
                        // CBC mode first
                        "aes256-cbc", "aes192-cbc", "aes128-cbc",
                        "3des-cbc",
                        "twofish256-cbc", "twofish192-cbc", "twofish128-cbc", "twofish-cbc",
                        "blowfish-cbc",
                        // stream cipher
                        "arcfour256", "arcfour128", "arcfour",
                        // CTR mode last
                        "aes256-ctr", "aes192-ctr", "aes128-ctr",
                        "3des-ctr",
                        "twofish256-ctr", "twofish192-ctr", "twofish128-ctr",
                        "blowfish-ctr",
                    }, new Enum[] {
                        SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES,
                        SshEncryptionAlgorithm.TripleDES,
                        SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish,
                        SshEncryptionAlgorithm.Blowfish,
                        SshEncryptionAlgorithm.RC4, SshEncryptionAlgorithm.RC4, SshEncryptionAlgorithm.RC4,
                        SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES,
                        SshEncryptionAlgorithm.TripleDES,
                        SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish,
                        SshEncryptionAlgorithm.Blowfish,
                    }, enc_mac, temp_enc);
                }
                else if (mode_ctr && mode_cbc)
                {
                    enc1 = GetSupportedNames(enc, new string[]{
                        "aes256-ctr", "aes192-ctr", "aes128-ctr",
                        "aes256-cbc", "aes192-cbc", "aes128-cbc",
                        "3des-ctr", "3des-cbc", 
                        "twofish256-ctr", "twofish192-ctr", "twofish128-ctr", 
                        "twofish256-cbc", "twofish192-cbc", "twofish128-cbc", "twofish-cbc", 
                        "blowfish-ctr", "blowfish-cbc", 
                        // stream cipher
                        "arcfour256", "arcfour128", "arcfour",
                    }, new Enum[] {
                        SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES, 
                        SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES,
                        SshEncryptionAlgorithm.TripleDES, SshEncryptionAlgorithm.TripleDES,
                        SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish,
                        SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish,
                        SshEncryptionAlgorithm.Blowfish, SshEncryptionAlgorithm.Blowfish,
                        SshEncryptionAlgorithm.RC4, SshEncryptionAlgorithm.RC4, SshEncryptionAlgorithm.RC4,
                    }, enc_mac, temp_enc);
                }
                else if (mode_cbc)
                {					
                    enc1 = GetSupportedNames(enc, new string[]{
                        "aes256-cbc", "aes192-cbc", "aes128-cbc",
                        "3des-cbc",
                        "twofish256-cbc", "twofish192-cbc", "twofish128-cbc", "twofish-cbc",
                        "blowfish-cbc",
                        // stream cipher
                        "arcfour256", "arcfour128", "arcfour",
                    }, new Enum[] {
                        SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES, 
                        SshEncryptionAlgorithm.TripleDES,
                        SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish,
                        SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish,
                        SshEncryptionAlgorithm.Blowfish,
                        SshEncryptionAlgorithm.RC4, SshEncryptionAlgorithm.RC4, SshEncryptionAlgorithm.RC4,
                    }, enc_mac, temp_enc);
                }
                else if (mode_ctr)
                {					
                    enc1 = GetSupportedNames(enc, new string[]{
                        "aes256-ctr", "aes192-ctr", "aes128-ctr",
                        "3des-ctr",
                        "twofish256-ctr", "twofish192-ctr", "twofish128-ctr", "blowfish-ctr",
                        // stream cipher
                        "arcfour256", "arcfour128", "arcfour",
                    }, new Enum[] {
                        SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES, 
                        SshEncryptionAlgorithm.TripleDES,
                        SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Twofish, SshEncryptionAlgorithm.Blowfish,
                        SshEncryptionAlgorithm.RC4, SshEncryptionAlgorithm.RC4, SshEncryptionAlgorithm.RC4,
                    }, enc_mac, temp_enc);
                }
                else
                {
                    enc1 = GetSupportedNames(enc, new string[]{
                        "arcfour256", "arcfour128", "arcfour",
                    }, new Enum[] {
                        SshEncryptionAlgorithm.RC4, SshEncryptionAlgorithm.RC4, SshEncryptionAlgorithm.RC4,
                    }, enc_mac, temp_enc);
                }
            }
            else
            {
                if (mode_cbc)
                {
                    if (!SymmetricKeyAlgorithm.IsSupported(SymmetricKeyAlgorithmId.AES))
                    {
                        enc1 = GetSupportedNames(enc, new string[] { "3des-cbc", }, new Enum[] { 
                                  SshEncryptionAlgorithm.TripleDES
                        }, enc_mac, temp_enc);
                    }
                    else
                    {
                        enc1 = GetSupportedNames(enc, new string[] { "aes256-cbc", "aes192-cbc", "aes128-cbc", "3des-cbc", }, new Enum[] { 
                                  SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.AES, SshEncryptionAlgorithm.TripleDES, 
                        }, enc_mac, temp_enc);
                    }
                }
                else
                {
                    // With CBC disabled under FIPS, both cipher lists are sent empty, so
                    // FindFirstMatch in KO and NO finds no shared name.
                    enc1 = new string[] { };
                }
            }

			if (has_sha256)
			{
                if (!CryptoHelper.UseFipsAlgorithmsOnly)
                {
                    // In FIPS mode the MD5 variants are left out.
                    mac1 = GetSupportedNames(param.MacAlgorithms, new string[] { "hmac-sha2-256", "hmac-sha2-512", "hmac-sha1", "hmac-md5", "hmac-sha1-96", "hmac-md5-96" }, new Enum[] { SshMacAlgorithm.SHA256, SshMacAlgorithm.SHA512, SshMacAlgorithm.SHA1, SshMacAlgorithm.MD5, SshMacAlgorithm.SHA1, SshMacAlgorithm.MD5 }, null, null);
                }
                else
                {
                    mac1 = GetSupportedNames(param.MacAlgorithms, new string[] { "hmac-sha2-256", "hmac-sha2-512", "hmac-sha1", "hmac-sha1-96" }, new Enum[] { SshMacAlgorithm.SHA256, SshMacAlgorithm.SHA512, SshMacAlgorithm.SHA1, SshMacAlgorithm.SHA1 }, null, null);
                }
			}
			else
			{
                if (!CryptoHelper.UseFipsAlgorithmsOnly)
                {
                    mac1 = GetSupportedNames(param.MacAlgorithms, new string[] { "hmac-sha1", "hmac-md5", "hmac-sha1-96", "hmac-md5-96" }, new Enum[] { SshMacAlgorithm.SHA1, SshMacAlgorithm.MD5, SshMacAlgorithm.SHA1, SshMacAlgorithm.MD5 }, null, null);
                }
                else
                {
                    mac1 = GetSupportedNames(param.MacAlgorithms, new string[] { "hmac-sha1", "hmac-sha1-96" }, new Enum[] { SshMacAlgorithm.SHA1, SshMacAlgorithm.SHA1 }, null, null);
                }
			}

			// Both zlib names are always offered; the flag only decides whether "none" comes first
			// or last. Because the other side's order wins in VO and WO, a peer listing zlib first
			// can still select it.
			if (!param.Compression)
			{
				cmprs1 = new string[] { "none", "zlib", "zlib@openssh.com" };
			}
			else
			{
				cmprs1 = new string[] { "zlib", "zlib@openssh.com", "none" };
			}

			lang1 = new string[0];

			// Both directions share the same array instances, so the client-to-server and
			// server-to-client offers are always identical for a locally built packet.
			enc2 = enc1;
			mac2 = mac1;
			cmprs2 = cmprs1;
			lang2 = lang1;
		}

		public ACS(byte[] data, int index, int len, Encoding ienc)
		{
			SshPacketReader rdr = new SshPacketReader(data, index, len, ienc);
			byte packet_type = rdr.Z();
			// Only message number 20 is accepted; any other first byte aborts with a protocol
			// error before fields are read.
			if (packet_type != 20) { throw new SshException(SshExceptionCode.ProtocolError, string.Format(CultureInfo.InvariantCulture, "Unexpected packet {0}.", packet_type)); }

			// Fields are read in the same order BR writes them. The trailing uint32 is read so
			// that the whole payload is consumed.
			cookie = rdr.J(16);
			expmth1 = rdr.EI();
			hostkey1 = rdr.EI();
			enc1 = rdr.EI();
			enc2 = rdr.EI();
			mac1 = rdr.EI();
			mac2 = rdr.EI();
			cmprs1 = rdr.EI();
			cmprs2 = rdr.EI();
			lang1 = rdr.EI();
			lang2 = rdr.EI();
			fguess = rdr.M();
			uint reserved = rdr.C();
		}

		public bool RO
		{
			get { return fguess; }
		}

		/// <summary>
		/// Returns true only when both offers are non-empty and their first key-exchange names
		/// match and their first host-key names match. Example: "diffie-hellman-group14-sha1" at
		/// the head of both key-exchange lists and "ssh-rsa" at the head of both host-key lists
		/// gives true. A single mismatch or an empty list gives false.
		/// </summary>
		public bool OO(ACS other)
		{
			if (expmth1.Length == 0 || other.expmth1.Length == 0) return false;
			if (hostkey1.Length == 0 || other.hostkey1.Length == 0) return false;
			if (expmth1[0] != other.expmth1[0]) return false;
			if (hostkey1[0] != other.hostkey1[0]) return false;

			return true;
		}

		/// <summary>
		/// The outer loop walks arr1, so its order wins: callers pass the list whose preference
		/// decides first. Returns null when nothing is shared or either list is empty.
		/// </summary>
		private static string FindFirstMatch(string[] arr1, string[] arr2)
		{
			for (int i = 0; i < arr1.Length; i++)
			{
				for (int j = 0; j < arr2.Length; j++)
				{
					// arr1[i] equals arr2[j] here, so returning either gives the same string.
					if (arr1[i] == arr2[j]) return arr2[j];
				}
			}
			return null;
		}

		public XBS UO(ACS other, out SshKeyExchangeAlgorithm expmth, out SshHostKeyAlgorithm hostkeymth, out IHashTransform hash)
		{
			// The argument's lists are passed first, so its preference order decides. If either
			// list is empty or they share no name, all three outputs are reset and null is
			// returned.
			string sexpmth = FindFirstMatch(other.expmth1, this.expmth1);
			string shostkey = FindFirstMatch(other.hostkey1, this.hostkey1);

			if (sexpmth == null || shostkey == null)
			{
				expmth = SshKeyExchangeAlgorithm.None;
				hostkeymth = SshHostKeyAlgorithm.None;
				hash = null;
				return null;
			}

			// A shared host-key name other than these three throws instead of returning null.
			switch (shostkey)
			{
				case "ssh-rsa":
					hostkeymth = SshHostKeyAlgorithm.RSA;
					break;

				case "ssh-dss":
					hostkeymth = SshHostKeyAlgorithm.DSS;
					break;

				case "x509v3-sign-rsa":
					hostkeymth = SshHostKeyAlgorithm.Certificate;
					break;

				default:
					throw new NotSupportedException();
			}

			// SHA-1 is the default and only the SHA-256 group-exchange case changes it. dh_groupid
			// stays 0 for both group-exchange variants and selects the returned object type below.
			HashingAlgorithmId hashalg = HashingAlgorithmId.SHA1;
			int dh_groupid = 0;
			switch (sexpmth)
			{
				case "diffie-hellman-group1-sha1":
					expmth = SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
					// diffie-hellman-group1-sha1 maps to group id 2 and group14 to 14; these ids
					// are what IJS receives.
					dh_groupid = 2;
					break;

				case "diffie-hellman-group14-sha1":
					expmth = SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
					dh_groupid = 14;
					break;

				case "diffie-hellman-group-exchange-sha1":
					expmth = SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
					break;

				case "diffie-hellman-group-exchange-sha256":
					expmth = SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
					hashalg = HashingAlgorithmId.SHA256;
					break;

				// hostkeymth is already assigned at this point; only the key-exchange outputs are
				// cleared before returning null.
				default:
					expmth = SshKeyExchangeAlgorithm.None;
					hash = null;
					return null;
			}
			// A new transform is created on every call, so the caller gets its own hash instance.
			hash = (new HashingAlgorithm(hashalg)).CreateTransform();

			// Group-exchange methods (id 0) get EJS with the host-key name and hash; fixed-group
			// methods get IJS with the group id and host-key name.
			if (dh_groupid == 0) return new EJS(shostkey, hash);
			return new IJS(dh_groupid, shostkey);
		}

		public UMS KO(ACS other)
		{
			var enc = FindFirstMatch(other.enc1, this.enc1);
			// The flag is true for the first cipher list and false for the second, as NO shows.
			// The object is discarded and null returned when its W is null.
			var res = new UMS(enc, true);
			if (res.W == null) return null;
			return res;
		}

		public UMS NO(ACS other)
		{
			var enc = FindFirstMatch(other.enc2, this.enc2);
			var res = new UMS(enc, false);
			if (res.W == null) return null;
			return res;
		}

		public OMS DO(ACS other)
		{
			// CreateMac returns null for no shared name or an unknown name, so null means no
			// usable MAC.
			var mac = FindFirstMatch(other.mac1, this.mac1);
			return CreateMac(mac);
		}

		public OMS FO(ACS other)
		{
			var mac = FindFirstMatch(other.mac2, this.mac2);
			return CreateMac(mac);
		}

		public string VO(ACS other)
		{
			// "none" and an absent match both yield null; only the two zlib names come back as
			// strings.
			var cmp = FindFirstMatch(other.cmprs1, this.cmprs1);
			return GetCompression(cmp);
		}

		public string WO(ACS other)
		{
			var cmp = FindFirstMatch(other.cmprs2, this.cmprs2);
			return GetCompression(cmp);
		}

		private static string GetCompression(string name)
		{
			switch (name)
			{
				case "zlib":
				case "zlib@openssh.com":
					return name;

				default:
					return null;
			}
		}

		/// <summary>
		/// For each MAC the first number matches its hash's digest size in bytes; the second is the
		/// number of bytes kept. The -96 variants keep 12 bytes (96 bits) of a 16-byte MD5 or
		/// 20-byte SHA-1 digest.
		/// </summary>
		private static OMS CreateMac(string mac)
		{
			switch (mac)
			{
				case "hmac-md5":
					return new OMS(mac, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 16);

				case "hmac-md5-96":
					return new OMS(mac, HashingAlgorithmId.MD5, SshMacAlgorithm.MD5, 16, 12);

				case "hmac-sha1":
					return new OMS(mac, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 20);

				case "hmac-sha1-96":
					return new OMS(mac, HashingAlgorithmId.SHA1, SshMacAlgorithm.SHA1, 20, 12);

				case "hmac-sha2-256":
					return new OMS(mac, HashingAlgorithmId.SHA256, SshMacAlgorithm.SHA256, 32, 32);

				case "hmac-sha2-512":
					return new OMS(mac, HashingAlgorithmId.SHA512, SshMacAlgorithm.SHA512, 64, 64);

				default:
					return null;
			}
		}

		/// <summary>
		/// The order of fields here must stay in step with the parsing constructor, because the two
		/// read and write the same layout. The final reserved uint32 is always 0.
		/// </summary>
		public override void BR(SshPacketWriter os)
		{
			BR(os, (byte)20);
			BR(os, cookie, true);
			BR(os, expmth1);
			BR(os, hostkey1);
			BR(os, enc1);
			BR(os, enc2);
			BR(os, mac1);
			BR(os, mac2);
			BR(os, cmprs1);
			BR(os, cmprs2);
			BR(os, lang1);
			BR(os, lang2);
			BR(os, fguess);
			BR(os, 0u);
		}

		/// <summary>
		/// Keeps names from k1 whose enum value in v1 shares a bit with mask. Order comes from k2
		/// when it is given, otherwise from k1.
		/// </summary>
		private static string[] GetSupportedNames(Enum mask, string[] k1, Enum[] v1, string[] k2, string[] filter)
		{
			if (k1.Length != v1.Length) throw new ArgumentException(string.Format("Array length mismatch ({0}).", string.Join(",", k1)));

			// With no k2 the tables' own order is used. This is also the only path where filter is
			// consulted.
			if (k2 == null) k2 = k1;

			List<string> res = new List<string>();
			for (int i = 0; i < k2.Length; i++)
			{
				string name;
				int ind;

				if (k2 == k1)
				{
					ind = i;
					name = k1[ind];

					// filter works also in initial set
					if (filter != null)
					{
						if (Array.IndexOf(filter, name) >= 0) continue;
					}
				}
				else
				{
					// On the k2 path, a name missing from k1 is skipped, and so is a name already
					// added, which prevents duplicates from k2.
					name = k2[i];
					ind = Array.IndexOf(k1, name);
					if (ind < 0) continue;
					if (res.Contains(name)) continue;
				}

				// mask check
				if ((Convert.ToInt64(v1[ind], CultureInfo.InvariantCulture) & Convert.ToInt64(mask, CultureInfo.InvariantCulture)) != 0)
				{
					res.Add(name);
				}
			}

			// An empty array is returned, not null, when nothing passes, so the lists written by
			// BR are never null.
			return res.ToArray();
		}
	}
}
