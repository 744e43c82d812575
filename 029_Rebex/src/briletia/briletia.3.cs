/*
 * Supports an SSH client in several ways: it turns fingerprint bytes into hashed binary, base64 or
 * colon-hex forms, holds credentials and allowed authentication schemes, and derives session keys
 * from an exchange hash. wjitn asks a gsuzm deriver to hash H, a key letter and the session id,
 * then chains the output until enough bytes exist; vihhh hashes a length-prefixed shared secret,
 * while svfmh delegates to fpgea. srtsk converts signatures between a two-mpint form and a
 * fixed-width pair, maps host key algorithms to names, and throws a descriptive nzaay when
 * negotiation leaves no usable algorithm. owydw gives key exchange subclasses big-endian writers
 * and host key signature checking.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
namespace briletia {
	/// <summary>
	/// Contains a fingerprint of SSH certificate.
	/// </summary>
	public class foerj {
		/// <summary>
		/// Raw fingerprint bytes; every public output form passes them through ukzoe's hash first.
		/// </summary>
		readonly byte[] fingerprintData;
		/// <summary>
		/// Stores the array reference as given, without copying, so a caller that later changes its
		/// array changes this fingerprint.
		/// </summary>
		foerj(byte[] data) { this.fingerprintData = data; }
		/// <summary>
		/// Initializes a new instance of the <see cref="briletia.foerj"/>
		/// class using a specified fingerprint value.
		/// </summary>
		/// <param name="rawFingerprint">Raw fingerprint value.</param>
		/// <returns>The newly created instance.</returns>
		public static foerj jjpsg(byte[] rawFingerprint) {
			// Null is rejected here; an empty array is accepted and is still hashed later.
			if (rawFingerprint == null)
				throw new ArgumentNullException(global::fb.fq(30761));
			return new foerj(rawFingerprint);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="briletia.foerj"/>
		/// class using a specified base64 encoded fingerprint value.
		/// </summary>
		/// <param name="encodedFingerprint">Base64 encoded fingerprint value.</param>
		/// <returns>The newly created instance.</returns>
		public static foerj ijngf(string encodedFingerprint) {
			if (encodedFingerprint == null)
				throw new ArgumentNullException(global::fb.fq(30741));
			byte[] data;
			// A malformed base64 string surfaces as ArgumentException instead of FormatException,
			// so both factories fail with argument exceptions.
			try {
				data = Convert.FromBase64String(encodedFingerprint);
			} catch (FormatException) {
				throw new ArgumentException(global::fb.fq(30750), global::fb.fq(30741));
			}
			return new foerj(data);
		}
		/// <summary>
		/// Returns the SHA-256 fingerprint of a certificate.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("ToArray() method has been deprecated. Please use ToArray(SignatureHashAlgorithm) instead.", false)]
		public byte[] blxfc() {
			return ukzoe(SignatureHashAlgorithm.SHA256);
		}
		/// <summary>
		/// Returns string representation of a fingerprint. String representation is created in base64 SHA-256 format.
		/// </summary>
		public override string ToString() {
			// Gives base64 SHA-256 without padding; a 32-byte hash encodes to 44 characters, and
			// dropping its single '=' leaves 43.
			return bdneq(SignatureHashAlgorithm.SHA256, true);
		}
		/// <summary>
		/// Returns fingerprint created by specified signature hash algorithm.
		/// </summary>
		/// <param name="signatureHashAlgorithm">Signature hash algorithm.</param>
		public byte[] ukzoe(SignatureHashAlgorithm signatureHashAlgorithm) {
			HashingAlgorithmId hashingAlgId;
			// Maps each signature hash enum value to the matching hashing identifier; any value
			// outside these seven falls to default(HashingAlgorithmId).
			switch (signatureHashAlgorithm) {
				case SignatureHashAlgorithm.SHA224: {
						hashingAlgId = HashingAlgorithmId.SHA224;
						break;
					}
				case SignatureHashAlgorithm.MD5: {
						hashingAlgId = HashingAlgorithmId.MD5;
						break;
					}
				case SignatureHashAlgorithm.SHA1: {
						hashingAlgId = HashingAlgorithmId.SHA1;
						break;
					}
				case SignatureHashAlgorithm.MD4: {
						hashingAlgId = HashingAlgorithmId.MD4;
						break;
					}
				case SignatureHashAlgorithm.SHA256: {
						hashingAlgId = HashingAlgorithmId.SHA256;
						break;
					}
				case SignatureHashAlgorithm.SHA384: {
						hashingAlgId = HashingAlgorithmId.SHA384;
						break;
					}
				case SignatureHashAlgorithm.SHA512: {
						hashingAlgId = HashingAlgorithmId.SHA512;
						break;
					}
				default: {
						hashingAlgId = default(HashingAlgorithmId);
						break;
					}
			}
			// The 0x10000 bit is ORed onto whichever identifier was picked, including the default
			// one, before the qxkey is built.
			hashingAlgId |= (HashingAlgorithmId)0x10000;
			// A new qxkey is created on each call and hashes the stored bytes with the selected
			// identifier.
			return (new qxkey(hashingAlgId)).ggbtn(this.fingerprintData);
		}
		/// <summary>
		/// Returns string representation of a fingerprint in colon-separated hexadecimal format.
		/// </summary>
		/// <param name="signatureHashAlgorithm">Signature hash algorithm.</param>
		public string zmjgk(SignatureHashAlgorithm signatureHashAlgorithm) {
			return bdneq(signatureHashAlgorithm, false);
		}
		/// <summary>
		/// Returns string representation of a fingerprint.
		/// </summary>
		/// <param name="signatureHashAlgorithm">Signature hash algorithm.</param>
		/// <param name="fixFingerprint">Whether to use base64 format instead of colon-separated hexadecimal format.</param>
		public string bdneq(SignatureHashAlgorithm signatureHashAlgorithm, bool fixFingerprint) {
			var raw = ukzoe(signatureHashAlgorithm);
			// Base64 output drops trailing '=' padding. Hex output lowercases BitConverter's
			// dash-separated pairs and swaps the dashes for colons, so bytes AB 01 give "ab:01".
			if (fixFingerprint) {
				return Convert.ToBase64String(raw).TrimEnd('=');
			} else {
				return BitConverter.ToString(raw).ToLower(CultureInfo.InvariantCulture).Replace('-', ':');
			}
		}
	}
	/// <summary>
	/// Holds a user name, password, domain, an extra name/value pair, a boolean flag and an ordered
	/// list of allowed authentication schemes, and can be cloned.
	/// </summary>
	public class yeaqu : ICloneable {
		internal const string ekrky = "1.3.6.1.4.1.311.2.2.10";
		internal const string yrfbq = "1.2.840.113554.1.2.2";
		string userName;
		string domain;
		string password;
		string extraName;
		/// <summary>
		/// xwvdw builds a copy through the three-argument constructor, which first installs the
		/// default schemes. It then overwrites them with this instance's array reference, so the
		/// copy shares the same schemes array.
		/// </summary>
		string extraValue; public yeaqu xwvdw() { return new yeaqu(userName, password, domain) { extraName = extraName, extraValue = extraValue, schemes = schemes, flag = flag }; }
		object ICloneable.Clone() { return xwvdw(); }
		public string nzyed { get { return userName; } set { userName = value; } }
		public string lfctd { get { return domain; } set { domain = value; } }
		public string srgti { get { return password; } set { password = value; } }
		public string qahzr { get { return extraName; } set { extraName = value; } }
		public string awect { get { return extraValue; } set { extraValue = value; } }
		vhdgy[] schemes;
		/// <summary>
		/// Turns each scheme into its name and keeps the scheme order; ytbsu only admits the two
		/// handled values, so no slot stays null.
		/// </summary>
		internal string[] vaflv() { string[] values = new string[schemes.Length]; for (int i = 0; i < values.Length; i++) { vhdgy imp = schemes[i]; switch (imp) { case vhdgy.zmbcu: { values[i] = global::fb.fq(30960); break; } case vhdgy.rzndq: { values[i] = global::fb.fq(30953); break; } } } return values; }
		bool flag;
		public bool gthsb { get { return flag; } set { flag = value; } }
		/// <summary>
		/// Calling ytbsu with no arguments installs the default order rzndq then zmbcu, and ytbsu
		/// does the same for null or empty input. For any other value it throws ArgumentException
		/// before touching the stored list; otherwise it stores a copy of the caller's array.
		/// </summary>
		public yeaqu() { ytbsu(); }
		/// <param name="userName">User name.</param>
		/// <param name="password">Password.</param>
		/// <param name="domain">Domain.</param>
		public yeaqu(string userName, string password, string domain) : this() { this.userName = userName; this.domain = domain; this.password = password; }
		/// <summary>
		/// Returns a copy so callers cannot reorder or replace the stored schemes.
		/// </summary>
		public vhdgy[] xoqwv() { return (vhdgy[])schemes.Clone(); }
		/// <param name="authSchemes">Authentication schemes.</param>
		public void ytbsu(params vhdgy[] authSchemes) { if (authSchemes == null || authSchemes.Length == 0) { schemes = new vhdgy[] { vhdgy.rzndq, vhdgy.zmbcu }; return; } for (int i = 0; i < authSchemes.Length; i++) { vhdgy scheme = authSchemes[i]; if (scheme != vhdgy.rzndq && scheme != vhdgy.zmbcu) { throw new ArgumentException(global::fb.fq(30916), global::fb.fq(30906)); } } schemes = (vhdgy[])authSchemes.Clone(); }
	}
	/// <summary>
	/// Base for secret-based key derivers: dnwyc hashes an optional salt and the input together
	/// with the deriver's own secret, zyrlg releases its resources, and nujlc pairs the deriver
	/// with an exchange hash and session id for wjitn.
	/// </summary>
	internal abstract class gsuzm {
		public abstract byte[] dnwyc(byte[] salt, byte[] secret);
		public abstract void zyrlg();
		public wjitn nujlc(byte[] H, byte[] session_id) { return new wjitn(this, H, session_id); }
	}
	internal class wjitn {
		readonly gsuzm keyDeriver;
		readonly byte[] exchangeHash, sessionId;
		public wjitn(gsuzm deriver, byte[] H, byte[] session_id) { keyDeriver = deriver; exchangeHash = H; sessionId = session_id; }
		/// <summary>
		/// Builds H, then t, then session_id, and hashes this through the deriver to get the first
		/// block. It then truncates the stream back to H and keeps appending each new block, so
		/// block n hashes H followed by blocks 1 to n-1. With a 32-byte hash and BytesNeeded 40,
		/// the first block gives 32 bytes and a second block gives the remaining 8. Zero returns an
		/// empty array without hashing.
		/// </summary>
		public byte[] atzeg(char t, int BytesNeeded) { if (BytesNeeded == 0) return new byte[0]; MemoryStream hashsrc = new MemoryStream(); hashsrc.Write(exchangeHash, 0, exchangeHash.Length); hashsrc.WriteByte((byte)t); hashsrc.Write(sessionId, 0, sessionId.Length); byte[] hash = keyDeriver.dnwyc(null, hashsrc.ToArray()); hashsrc.SetLength(exchangeHash.Length); byte[] result = new byte[BytesNeeded]; int i2 = 0; while (true) { int n = Math.Min(hash.Length, BytesNeeded - i2); Array.Copy(hash, 0, result, i2, n); i2 += n; if (i2 == BytesNeeded) break; hashsrc.Write(hash, 0, hash.Length); hash = keyDeriver.dnwyc(null, hashsrc.ToArray()); } return result; }
	}
	internal class vihhh : gsuzm {
		readonly zgjhn hashAlgorithm;
		readonly byte[] sharedSecret, sharedSecretLength;
		/// <summary>
		/// The secret's length is kept as a 4-byte big-endian integer, so a 32-byte secret is
		/// preceded by 00 00 00 20.
		/// </summary>
		public vihhh(HashingAlgorithmId algId, byte[] secret) { hashAlgorithm = (new qxkey(algId)).hwldh(); sharedSecret = secret; sharedSecretLength = BitConverter.GetBytes(secret.Length); if (BitConverter.IsLittleEndian) { Array.Reverse(sharedSecretLength, 0, sharedSecretLength.Length); } }
		/// <summary>
		/// Feeds the salt when given, then the length prefix, the shared secret and the input into
		/// one hash object, reads the digest, and calls lflnk before returning.
		/// </summary>
		public override byte[] dnwyc(byte[] salt, byte[] secret) {
			if (salt != null) {
				hashAlgorithm.kaxon(salt, 0, salt.Length);
			}
			hashAlgorithm.kaxon(sharedSecretLength, 0, sharedSecretLength.Length);
			hashAlgorithm.kaxon(sharedSecret, 0, sharedSecret.Length);
			if (secret != null) {
				hashAlgorithm.kaxon(secret, 0, secret.Length);
			}
			byte[] ret = hashAlgorithm.xhqjk();
			hashAlgorithm.lflnk();
			return ret;
		}
		public override void zyrlg() { ((IDisposable)hashAlgorithm).Dispose(); }
	}
	internal class svfmh : gsuzm {
		/// <summary>
		/// otherInfo starts as an empty array until ctiuj sets it.
		/// </summary>
		readonly fpgea keyDeriver; readonly hkvvq keyAlgorithm; readonly HashingAlgorithmId hashAlgorithm; byte[] otherInfo;
		public svfmh(fpgea deriver, hkvvq algorithm, HashingAlgorithmId hashAlg) { keyDeriver = deriver; keyAlgorithm = algorithm; hashAlgorithm = hashAlg; otherInfo = new byte[0]; }
		/// <summary>
		/// A non-negative Padding is subtracted from Index0 and yields a 4-byte block; a negative
		/// one is added to Index0 as its magnitude and grows the block by that many bytes. Only
		/// byte 3 is set, from the low byte of Index0. For example, Index0 5 with Padding 2 gives
		/// {0,0,0,3}, and with Padding -2 gives six bytes with byte 3 set to 7.
		/// </summary>
		public void ctiuj(int Index0, int Padding) { if (Padding >= 0) { Index0 -= Padding; Padding = 0; } else { Padding = -Padding; Index0 += Padding; } otherInfo = new byte[4 + Padding]; otherInfo[3] = (byte)Index0; }
		/// <summary>
		/// A salt, when present, is placed before otherInfo in the info field; the secret goes in
		/// cmscp, and fpgea.itate performs the derivation.
		/// </summary>
		public override byte[] dnwyc(byte[] salt, byte[] secret) { byte[] info = otherInfo; if (salt != null) { info = new byte[salt.Length + otherInfo.Length]; Array.Copy(salt, info, salt.Length); otherInfo.CopyTo(info, salt.Length); } return keyDeriver.itate(new vaeai { tdiuo = global::fb.fq(30895), iidcv = hashAlgorithm, oiafn = info, cmscp = secret }); }
		/// <summary>
		/// Disposes both the fpgea deriver and the key object passed to the constructor, so this
		/// instance owns them.
		/// </summary>
		public override void zyrlg() { keyDeriver.Dispose(); keyAlgorithm.Dispose(); }
	}
	/// <summary>
	/// Represents a file transfer request.
	/// </summary>
	public class oxlqv {
		/// <summary>
		/// Stored as int but read back as uint, so wkqum(4294967295) stores -1 and kmosx still
		/// reports 4294967295.
		/// </summary>
		int size;
		/// <summary>
		/// Gets the size of the transferred file, in bytes, if available.
		/// </summary>
		public long kmosx { get { return unchecked((uint)size); } }
		string name;
		/// <summary>
		/// Gets the name of the file or directory involved in the request.
		/// </summary>
		public string sknrd { get { return name; } }
		bool isDirectory;
		/// <summary>
		/// Gets the value indicating whether <see cref="sknrd"/> indicates a directory.
		/// </summary>
		public bool kxauu { get { return isDirectory; } }
		string contentType;
		/// <summary>
		/// Gets the file transfer type as a string representation of the MIME Content-Type.
		/// </summary>
		public string uhxlb { get { return contentType; } }
		internal void wkqum(uint value) { size = (int)value; }
		internal void qcumx(string fileName, bool directory, string type) { name = fileName; isDirectory = directory; contentType = type; }
		internal oxlqv() { }
	}
	internal class tosul {
		/// <summary>
		/// completed is read and written under syncRoot. qansi sets results in the same locked
		/// step, so results are only meaningful after qfpra returns true.
		/// </summary>
		readonly object syncRoot; readonly bqfha request; readonly eaman kind; bool completed; object[] results; public bool qfpra { get { lock (syncRoot) { return completed; } } }
		public object[] fbxmv { get { return results; } }
		public bqfha axnlo { get { return request; } }
		public eaman ltxhd { get { return kind; } }
		public tosul(bqfha request, eaman kind) { this.syncRoot = new object(); this.request = request; this.kind = kind; }
		public void qansi(klyzz response) { lock (syncRoot) { results = response.ltofm; completed = true; } }
		/// <summary>
		/// Marks the request complete without results, leaving fbxmv null.
		/// </summary>
		public void wufui() { lock (syncRoot) { completed = true; } }
	}

	/// <summary>
	/// Represents a request multiplexing channel.
	/// </summary>
	public class pnkkc {
		string channelId;
		/// <summary>
		/// Gets the data channel identifier which can be used to follow <see cref="epwyr"/>.
		/// </summary>
		public string epwlq { get { return channelId; } internal set { channelId = value; } }
		int requestId;
		/// <summary>
		/// Gets the request identifier which can be used to match event arguments to outgoing requests.
		/// </summary>
		public int epwyr { get { return requestId; } internal set { requestId = value; } }
		object tag;
		public object snnsn { get { return tag; } set { tag = value; } }
		/// <summary>
		/// Responses queue in arrival order; khadb and niocu lock the queue itself, so producers
		/// and consumers can run on different threads.
		/// </summary>
		Queue<svzsc> responses; internal pnkkc() { responses = new Queue<svzsc>(); }
		internal void khadb(svzsc response) { lock (responses) { responses.Enqueue(response); } }
		/// <summary>
		/// Returns null when the queue is empty instead of throwing.
		/// </summary>
		internal svzsc niocu() { lock (responses) { if (responses.Count == 0) { return null; } else { return responses.Dequeue(); } } }
	}
	/// <summary>
	/// Represents a prompt within a <c>SendingAuthenticationPrompt</c> event.
	/// </summary>
	public class uojid {
		string promptText;
		/// <summary>
		/// Gets a text of the prompt for the user.
		/// </summary>
		public string orayd { get { return promptText; } }
		string responseText;
		/// <summary>
		/// Gets or sets the text of the response for the prompt.
		/// </summary>
		public string ortyk { get { return responseText; } set { responseText = value; } }
		/// <summary>
		/// Set to the inverse of the echo flag that lpfbm receives for this prompt.
		/// </summary>
		bool secret;
		/// <summary>
		/// Gets a value indicating whether or not the response should be hidden as the user is typing.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if should be hidden; otherwise, <c>false</c>.
		/// </value>
		public bool vnfmc { get { return secret; } }
		internal uojid(string prompt, bool isSecret) { promptText = prompt; secret = isSecret; }
	}
	/// <summary>
	/// Represents a collection of <see cref="uojid"/> objects that can be individually accessed by index.
	/// </summary>
	public class lpfbm : ReadOnlyCollection<uojid> {
		internal lpfbm() : base(new List<uojid>()) { }
		/// <summary>
		/// Checks both arrays for null and for equal length, then adds one prompt per index,
		/// marking it secret when its echo flag is false.
		/// </summary>
		internal lpfbm(string[] prompt, bool[] echo) : this() { if (prompt == null) { throw new ArgumentNullException(global::fb.fq(30890), global::fb.fq(30867)); } if (echo == null) { throw new ArgumentNullException(global::fb.fq(31092), global::fb.fq(30867)); } if (prompt.Length != echo.Length) { throw new ArgumentException(global::fb.fq(31091)); } for (int i = 0; i < prompt.Length; i++) { qfnjm(new uojid(prompt[i], !echo[i])); } }
		internal void qfnjm(uojid item) { Items.Add(item); }
		/// <summary>
		/// Collects responses in prompt order and substitutes an empty string for any unanswered
		/// prompt.
		/// </summary>
		internal string[] ypmbj() { string[] array = new string[Count]; for (int i = 0; i < Count; i++) { string response = base[i].ortyk; if (response == null) { array[i] = string.Empty; } else { array[i] = base[i].ortyk; } } return array; }
	}

	internal static class srtsk {
		/// <summary>
		/// Reads two mpints and right-aligns each in its own mpintLen-byte half, zero-filling on
		/// the left; with mpintLen 32, a 31-byte first value lands at offset 1. A value longer than
		/// mpintLen throws CryptographicException.
		/// </summary>
		public static byte[] zunme(byte[] input, int mpintLen) { eduit reader = new eduit(input); byte[] resultA = reader.rmjah(); byte[] resultB = reader.rmjah(); if (resultA.Length > mpintLen || resultB.Length > mpintLen) throw new CryptographicException(global::fb.fq(31046)); byte[] fixed_mpint = new byte[mpintLen * 2]; resultA.CopyTo(fixed_mpint, mpintLen - resultA.Length); resultB.CopyTo(fixed_mpint, mpintLen * 2 - resultB.Length); return fixed_mpint; }
		/// <summary>
		/// Reverses zunme: the input must be exactly twice mpintLen bytes, and each half is written
		/// as a separate value through eduit.
		/// </summary>
		public static byte[] xjoox(byte[] p1363, int mpintLen) { if (p1363.Length != mpintLen * 2) throw new CryptographicException(global::fb.fq(31046)); eduit writer = new eduit(); writer.mnokc(p1363, 0, mpintLen); writer.mnokc(p1363, mpintLen, mpintLen); return writer.lxffa(); }
		public static hkvvq kzaqu(AsymmetricKeyAlgorithmId expectedAlgorithm, string hostname, kvpiu key) { string unwrappedAlgorithm = key.bkckc(); byte[] blob = key.cmikp(false);
			// The hostname argument must equal the name that knmqu.cuiuh derives from the key's
			// unwrapped algorithm; otherwise this throws before any key object is built.
			if (hostname != knmqu.cuiuh(unwrappedAlgorithm)) throw new CryptographicException(global::fb.fq(31033)); hkvvq pubkey = new hkvvq(); pubkey.zoyrf(expectedAlgorithm, hostname, blob, gsicx.qtlps); return pubkey; }
		/// <summary>
		/// Returns null for host key algorithms not listed here, including None.
		/// </summary>
		public static string bpwfj(SshHostKeyAlgorithm algorithm) { switch (algorithm) { case SshHostKeyAlgorithm.RSA: return global::fb.fq(27498); case SshHostKeyAlgorithm.DSS: return global::fb.fq(27474); case SshHostKeyAlgorithm.ED25519: return global::fb.fq(29906); case SshHostKeyAlgorithm.ECDsaNistP256: return global::fb.fq(29894); case SshHostKeyAlgorithm.ECDsaNistP384: return global::fb.fq(29874); case SshHostKeyAlgorithm.ECDsaNistP521: return global::fb.fq(29870); case SshHostKeyAlgorithm.ECDsaSecp256k1: return global::fb.fq(29850); default: return null; } }
		/// <summary>
		/// Checks failures in a fixed order: no key exchange algorithm, no host key algorithm, a
		/// missing cfg1 or cfg2, and finally a direction lacking both a certificate and ovkkn. It
		/// returns normally only when both directions pass that last check; every other path throws
		/// an nzaay built with cefog.muzvd.
		/// </summary>
		internal static void imdhc(horhq keyExchange, SshKeyExchangeAlgorithm kex, SshHostKeyAlgorithm hka, jizab cfg1, jizab cfg2, nptrb cert1, nptrb cert2) {
			string reason;
			string details;
			if (kex == SshKeyExchangeAlgorithm.None) {
				string[] bad_algorithms = oevur.tpzwf();
				reason = global::fb.fq(31018);
				details = GetAlgorithmDetails(keyExchange.yshtm, bad_algorithms);
			} else if (hka == SshHostKeyAlgorithm.None) {
				string[] bad_algorithms = oevur.eeedu();
				reason = global::fb.fq(31001);
				details = GetAlgorithmDetails(keyExchange.erqhg, bad_algorithms);
			} else if (cfg1 == null || cfg2 == null) {
				string[] bad_algorithms = oevur.gjhrj();
				reason = global::fb.fq(30976);
				details = GetAlgorithmDetails(keyExchange.rvorz, bad_algorithms);
				if (string.IsNullOrEmpty(details)) {
					details = GetAlgorithmDetails(keyExchange.rvorz, bad_algorithms);
				}
			} else {
				if ((cert1 != null || cfg1.ovkkn) && (cert2 != null || cfg2.ovkkn)) {
					return;
				}
				string[] bad_algorithms = oevur.tdtli();
				reason = global::fb.fq(31221);
				details = null;
				if (!cfg1.ovkkn && cert1 == null) {
					details = GetAlgorithmDetails(keyExchange.auccy, bad_algorithms);
				}
				// The second direction is only described when the first one produced no details.
				if (!cfg2.ovkkn && cert2 == null && string.IsNullOrEmpty(details)) {
					details = GetAlgorithmDetails(keyExchange.hstqd, bad_algorithms);
				}
			}
			nzaay error = new nzaay(cefog.muzvd, abihk.qarlp(global::fb.fq(31217), reason));
			// ddely is set whenever details is not null, including when it is an empty string.
			if (details != null) {
				error.ddely = global::fb.fq(31177) + details;
			}
			throw error;
		}
		/// <summary>
		/// Walks the chosen algorithms once and records the first one oevur.unxwk accepts; failing
		/// that, it records the first one found in occured. Independently, it records the first one
		/// oevur.fddld flags. A secure match takes precedence in the message over an insecure one,
		/// and the disallowed note is appended only when no insecure match was found. With no
		/// matches the result is an empty string.
		/// </summary>
		private static string GetAlgorithmDetails(IList<string> chosen, IList<string> occured) { string details = ""; string secure = null; string insecure = null; string disallowed = null; foreach (var algorithm in chosen) { if (secure == null && oevur.unxwk(algorithm)) { secure = algorithm; } else if (insecure == null && occured.Contains(algorithm)) { insecure = algorithm; } if (disallowed == null && oevur.fddld(algorithm)) { disallowed = algorithm; } } if (secure != null) { details = global::fb.fq(31156) + secure + global::fb.fq(31142); } else if (insecure != null) { details = global::fb.fq(31156) + insecure + global::fb.fq(31351); } if (insecure == null && disallowed != null) { details += (details == null) ? global::fb.fq(31296) : global::fb.fq(31325); details = details + global::fb.fq(31305) + disallowed + global::fb.fq(31293); } return details; }
	}
	/// <summary>
	/// Base for key exchange methods: jixcl runs the exchange and returns a deriver, the host key
	/// and its provider, while the helpers serialize values and check the host key signature
	/// against the exchange hash.
	/// </summary>
	internal abstract class owydw {
		readonly string hostKeyAlgorithm;
		public owydw(string hostKeyAlgorithm) { this.hostKeyAlgorithm = hostKeyAlgorithm; }
		public abstract void jixcl(ignzb state, byte[] clientVersion, byte[] clientKex, byte[] serverVersion, byte[] serverKex, out gsuzm _keyDeriver, out byte[] _hostKey, out ogbvo _hostKeyProvider);
		/// <summary>
		/// Writes data as a 4-byte big-endian length followed by the bytes, so three bytes become
		/// 00 00 00 03 followed by the data.
		/// </summary>
		protected static void ftppc(Stream stream, byte[] data) { byte[] length = BitConverter.GetBytes(data.Length); if (BitConverter.IsLittleEndian) { Array.Reverse(length, 0, length.Length); } stream.Write(length, 0, length.Length); stream.Write(data, 0, data.Length); }
		protected static void goktz(Stream stream, int value) { byte[] length = BitConverter.GetBytes(value); if (BitConverter.IsLittleEndian) { Array.Reverse(length, 0, length.Length); } stream.Write(length, 0, length.Length); }
		/// <summary>
		/// The provider depends on the algorithm parsed from hostKeyAlgorithm: value 4 goes through
		/// ogbvo.ukooe, and anything else is built from the key blob and must report the same
		/// algorithm. A mismatched or unbuildable key throws. A failed signature check is returned
		/// as an nzaay for the caller to throw, and success returns null.
		/// </summary>
		protected nzaay yozso(byte[] hostKey, byte[] signature, byte[] exchangeHash, out ogbvo hostKeyProvider) {
			SshHostKeyAlgorithm algorithm = ogbvo.ihgsc(hostKeyAlgorithm);
			switch (algorithm) {
				case (SshHostKeyAlgorithm)4: {
						hostKeyProvider = ogbvo.ukooe(hostKey, hostKeyAlgorithm);
						if (hostKeyProvider == null)
							throw new nzaay(cefog.muzvd, global::fb.fq(31433));
						break;
					}
				default: {
						hostKeyProvider = new ogbvo(hostKey);
						if (hostKeyProvider.noian != algorithm)
							throw new nzaay(cefog.muzvd, global::fb.fq(31433));
						break;
					}
			}
			if (!hostKeyProvider.xdkna(signature, exchangeHash, hostKeyAlgorithm)) return new nzaay(cefog.muzvd, global::fb.fq(31404)); return null;
		}
		/// <summary>
		/// Prepends a zero byte when the first byte has its high bit set, so 80 ... becomes 00 80
		/// ...; otherwise the same array is returned. An empty array throws
		/// IndexOutOfRangeException.
		/// </summary>
		internal static byte[] fftmg(byte[] encoded_key) { byte fr = encoded_key[0]; if (fr < 128) return encoded_key; byte[] prefixed = new byte[encoded_key.Length + 1]; encoded_key.CopyTo(prefixed, 1); return prefixed; }
		/// <summary>
		/// Passes code 20 and the host key algorithm name to state.nbobs.
		/// </summary>
		protected void gyaiz(ignzb state) { state.nbobs((jgygo)20, global::fb.fq(31373), new object[] { hostKeyAlgorithm }); }
	}
}
