/*
 * Holds an SSH public key, either as a bare asymmetric key or as a certificate with its chain, and
 * converts it between forms. Each public constructor ends with KeyAlgorithmName and the raw SSH
 * bytes in rawKey set, and with asymmetricKey or certificate holding the key. Text input goes
 * through Load and DecodeText, binary input through LoadRaw and ParseRawKey, and key objects
 * through Initialize and EncodeRawKey. The algorithm name then drives saving, fingerprinting,
 * equality and the hash and host-key mappings. Verify parses an SSH signature blob and dispatches
 * on the name to the bare key or the certificate, returning false when the stored key does not fit
 * that name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

#nullable disable

using briletia;

namespace Rebex.Net
{
	/// <summary>Represents a public key, typically used in SSH communication and authentication. </summary>
	public class SshPublicKey
	{
		/// <summary>
		/// Leaves every field at its default, so KeyLength throws and rawKey stays null until other
		/// code assigns state.
		/// </summary>
		internal SshPublicKey()
		{
		}

		/// <summary>Initializes a new instance of the <see cref="SshPublicKey" /> class with the specified RAW data.</summary>
		/// <param name="data">RAW data containing the public key.</param>
		public SshPublicKey(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException(fb.fq(27503));
			}
			// The first byte picks the parser: 45 sends the whole array through the text loader
			// Load, 48 marks a public key info block for LoadRaw, and any other value is read as
			// the SSH raw form by ParseRawKey.
			if (data[0] == 45)
			{
				// The stream is created read-only over the caller's array, so Load cannot change
				// it.
				this.Load(new MemoryStream(data, false));
				return;
			}
			bool isPublicKeyInfo = data[0] == 48;
			this.LoadRaw(data, isPublicKeyInfo);
		}

		/// <summary>Initializes a new instance of the <see cref="SshPublicKey" /> class with the specified key loaded from a file.
		///  </summary>
		/// <param name="path">File to load the key from.</param>
		public SshPublicKey(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException(fb.fq(32562));
			}
			// The file stream is disposed after Load, even when Load throws.
			using (Stream stream = zhmrk.mtcba(path))
			{
				this.Load(stream);
			}
		}

		/// <summary>Initializes a new instance of the <see cref="SshPublicKey" /> class with the specified key.
		///  </summary>
		/// <param name="input">Stream containing key to load.</param>
		public SshPublicKey(Stream input)
		{
			if (input == null)
			{
				throw new ArgumentNullException(fb.fq(32569));
			}
			// Load reads from the current position and does not dispose the caller's stream.
			this.Load(input);
		}

		/// <summary>Initializes a new instance of the <see cref="SshPublicKey" /> class with the specified certificate.
		///  </summary>
		/// <param name="certificate">Certificate containing the public key.</param>
		public SshPublicKey(wtlvl certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(fb.fq(32621));
			}
			// The name comes from the certificate's key type and asymmetricKey stays null, so
			// Verify only takes the certificate branches for keys built here.
			this.KeyAlgorithmName = SshPublicKey.GetCertificateKeyAlgorithmName(certificate);
			this.certificate = certificate;
			this.certificateChain = fewdl.rhfuf(certificate);
			// The raw key is the certificate's own encoding, which EncodeRawKey also returns for
			// certificate names.
			this.rawKey = certificate.pzppz();
		}

		/// <summary>Initializes a new instance of the <see cref="SshPublicKey" /> class with the specified certificate chain.</summary>
		/// <param name="chain">Certificate chain containing the public key.</param>
		public SshPublicKey(fewdl chain)
		{
			if (chain == null)
			{
				throw new ArgumentNullException(fb.fq(32593));
			}
			// dyvsm is taken as the leaf; a chain without one is rejected before any field is set.
			wtlvl leaf = chain.dyvsm;
			if (leaf == null)
			{
				throw new InvalidOperationException(fb.fq(32607));
			}
			this.KeyAlgorithmName = SshPublicKey.GetCertificateKeyAlgorithmName(leaf);
			this.certificate = leaf;
			this.certificateChain = chain;
			this.rawKey = leaf.pzppz();
		}

		/// <summary>Initializes a new instance of the <see cref="SshPublicKey" /> class with the specified public key.
		///  </summary>
		/// <param name="publicKeyInfo">Public key.</param>
		public SshPublicKey(wzlub publicKeyInfo)
		{
			if (publicKeyInfo == null)
			{
				throw new ArgumentNullException(fb.fq(16832));
			}
			// The info block is loaded into a fresh key object, which Initialize then names and
			// encodes.
			hkvvq key = new hkvvq();
			key.smanq(publicKeyInfo);
			this.Initialize(key);
		}

		/// <summary>Initializes a new instance of the <see cref="SshPublicKey" /> class with the public key from the specified algorithm key parameters.</summary>
		/// <param name="algorithm">Algorithm whose public key to use.</param>
		public SshPublicKey(AsymmetricAlgorithm algorithm)
		{
			if (algorithm == null)
			{
				throw new ArgumentNullException(fb.fq(32529));
			}
			this.Initialize(hkvvq.wobjb(algorithm, false));
		}

		/// <summary>Initializes a new instance of the <see cref="SshPublicKey" /> class with the specified algorithm.</summary>
		/// <param name="algorithm">Algorithm whose public key to use.</param>
		public SshPublicKey(hkvvq algorithm)
		{
			if (algorithm == null)
			{
				throw new ArgumentNullException(fb.fq(32529));
			}
			// When rmuhg is false, only the public key info is copied into a new instance, so the
			// object kept here is not the caller's.
			if (!algorithm.rmuhg)
			{
				wzlub publicKeyBlob = algorithm.qvbmo();
				algorithm = new hkvvq();
				algorithm.smanq(publicKeyBlob);
			}
			this.Initialize(algorithm);
		}

		private void Initialize(hkvvq key)
		{
			// The name is resolved first so an unsupported key throws before any field is set;
			// asymmetricKey must be assigned before EncodeRawKey, which reads it through
			// GetRSAParameters, GetDSAParameters or GetStandardPublicKey.
			string keyAlgorithmName = this.GetKeyAlgorithmName(key);
			this.asymmetricKey = key;
			this.KeyAlgorithmName = keyAlgorithmName;
			this.rawKey = this.EncodeRawKey();
		}

		private void LoadRaw(byte[] data, bool isPublicKeyInfo)
		{
			// A public key info block is decoded into a key object and re-encoded by Initialize,
			// so rawKey holds the SSH raw form rather than the input bytes.
			if (isPublicKeyInfo)
			{
				wzlub publicKeyBlock = new wzlub();
				publicKeyBlock.vhxco(new MemoryStream(data, false));
				hkvvq algorithm = new hkvvq();
				algorithm.smanq(publicKeyBlock);
				this.Initialize(algorithm);
				return;
			}
			// Raw SSH input is kept as given; ParseRawKey supplies the name and key and always
			// leaves certificate null.
			this.rawKey = data;
			this.KeyAlgorithmName = SshPublicKey.ParseRawKey(data, out this.asymmetricKey, out this.certificate);
		}

		private void Load(Stream input)
		{
			// The buffer holds 32767 bytes and a read count reaching that size is rejected, so the
			// longest accepted input is 32766 bytes.
			byte[] buffer = new byte[32767];
			int length = dasac.azwbo(input, buffer, 0, buffer.Length);
			if (length >= 32767)
			{
				throw new CryptographicException(fb.fq(32551));
			}
			if (length == 0)
			{
				throw new CryptographicException(fb.fq(16822));
			}
			// The bytes are decoded as text only to detect a text format; the binary branch still
			// copies the original bytes.
			string text = ucfsu.cdetu.GetString(buffer, 0, length);
			text = text.Replace(fb.fq(16800), "").Trim().Trim('\n').Trim();
			bool isPublicKeyInfo = false;
			byte[] data;
			// Text formats must be 7-bit: every byte read, not just the trimmed text, is checked
			// to be below 127 before DecodeText runs.
			if (text.StartsWith(fb.fq(5269)))
			{
				for (int i = 0; i < length; i++)
				{
					if (buffer[i] >= 127)
					{
						throw new CryptographicException(fb.fq(16802));
					}
				}
				data = SshPublicKey.DecodeText(text, out this.comment, out isPublicKeyInfo);
			}
			else
			{
				// Non-text input always reaches LoadRaw with isPublicKeyInfo false, so from a
				// stream it is parsed as the SSH raw form; only the byte-array constructor checks
				// the first byte for a public key info block.
				data = new byte[length];
				Array.Copy(buffer, data, length);
			}
			this.LoadRaw(data, isPublicKeyInfo);
		}

		private static byte[] DecodeText(string text, out string comment, out bool isPublicKeyInfo)
		{
			string header;
			string footer;
			// The header picks both the matching footer and whether the payload is a public key
			// info block; ordinal comparison keeps culture out of the match.
			if (text.StartsWith(fb.fq(16798), StringComparison.Ordinal))
			{
				header = fb.fq(16798);
				footer = fb.fq(17022);
				isPublicKeyInfo = false;
			}
			else if (text.StartsWith(fb.fq(16988), StringComparison.Ordinal))
			{
				header = fb.fq(16988);
				footer = fb.fq(16945);
				isPublicKeyInfo = true;
			}
			else
			{
				throw new CryptographicException(fb.fq(16802));
			}
			if (!text.EndsWith(footer, StringComparison.Ordinal))
			{
				throw new CryptographicException(fb.fq(16802));
			}
			// The body runs from after the header to one character before the footer. Example: a
			// 40-character text with a 10-character header and 8-character footer yields 21
			// characters from index 10, skipping index 31 just ahead of the footer at 32.
			text = text.Substring(header.Length, text.Length - header.Length - footer.Length - 1);
			text = text.Trim().Trim('\n').Trim();
			// An optional comment header must be the first body line; its value runs to the first
			// line break and that line is removed before base64 decoding.
			if (text.StartsWith(fb.fq(16936)))
			{
				int lineEnd = text.IndexOf('\n');
				comment = text.Substring(fb.fq(16936).Length, lineEnd - fb.fq(16936).Length).Trim();
				// A value wrapped in double quotes loses the quotes and has an escape sequence
				// replaced; SavePublicKey applies the reverse replacement when writing.
				if (comment.Length >= 2 && comment[0] == '"' && comment[comment.Length - 1] == '"')
				{
					comment = comment.Substring(1, comment.Length - 2).Replace(fb.fq(16915), fb.fq(16924));
				}
				text = text.Substring(lineEnd + 1);
				text = text.Trim().Trim('\n').Trim();
			}
			else
			{
				comment = null;
			}
			try
			{
				// Base64 errors are rethrown as CryptographicException, the type that
				// LoadPublicKeys and FromOpenSsh catch and wrap.
				return Convert.FromBase64String(text);
			}
			catch (FormatException innerException)
			{
				throw new CryptographicException(fb.fq(16926), innerException);
			}
		}

		internal static HashingAlgorithmId GetHashAlgorithm(string algorithmName)
		{
			// Maps an algorithm name to the hash its signatures use; any unlisted name, including
			// null, falls through to MD5, which Verify treats as unsupported and rejects.
			if (algorithmName == fb.fq(27474) || algorithmName == fb.fq(27498)
				|| algorithmName == fb.fq(29778) || algorithmName == fb.fq(29794))
			{
				return HashingAlgorithmId.SHA1;
			}
			if (algorithmName == fb.fq(27443) || algorithmName == fb.fq(29894)
				|| algorithmName == fb.fq(27482) || algorithmName == fb.fq(29850)
				|| algorithmName == fb.fq(29812) || algorithmName == fb.fq(29731)
				|| algorithmName == fb.fq(29762))
			{
				return HashingAlgorithmId.SHA256;
			}
			if (algorithmName == fb.fq(29874) || algorithmName == fb.fq(17147)
				|| algorithmName == fb.fq(29700))
			{
				return HashingAlgorithmId.SHA384;
			}
			if (algorithmName == fb.fq(27430) || algorithmName == fb.fq(29870)
				|| algorithmName == fb.fq(17104) || algorithmName == fb.fq(29906)
				|| algorithmName == fb.fq(29945))
			{
				return HashingAlgorithmId.SHA512;
			}
			return HashingAlgorithmId.MD5;
		}

		internal static SshHostKeyAlgorithm GetHostKeyAlgorithm(string algorithmName)
		{
			// Classifies a name for the public HostKeyAlgorithm property; names not listed give
			// None rather than throwing.
			if (algorithmName == fb.fq(27498) || algorithmName == fb.fq(27443)
				|| algorithmName == fb.fq(27430) || algorithmName == fb.fq(27482))
			{
				return SshHostKeyAlgorithm.RSA;
			}
			if (algorithmName == fb.fq(27474))
			{
				return SshHostKeyAlgorithm.DSS;
			}
			if (algorithmName == fb.fq(29778) || algorithmName == fb.fq(29794)
				|| algorithmName == fb.fq(29812) || algorithmName == fb.fq(29731)
				|| algorithmName == fb.fq(29700) || algorithmName == fb.fq(29945)
				|| algorithmName == fb.fq(29762))
			{
				return SshHostKeyAlgorithm.Certificate;
			}
			if (algorithmName == fb.fq(29906))
			{
				return SshHostKeyAlgorithm.ED25519;
			}
			if (algorithmName == fb.fq(29894))
			{
				return SshHostKeyAlgorithm.ECDsaNistP256;
			}
			if (algorithmName == fb.fq(29874))
			{
				return SshHostKeyAlgorithm.ECDsaNistP384;
			}
			if (algorithmName == fb.fq(29870))
			{
				return SshHostKeyAlgorithm.ECDsaNistP521;
			}
			if (algorithmName == fb.fq(29850))
			{
				return SshHostKeyAlgorithm.ECDsaSecp256k1;
			}
			return SshHostKeyAlgorithm.None;
		}

		internal string GetKeyAlgorithmName(hkvvq key)
		{
			// Chooses the SSH name for a bare key by its algorithm type; for ECDsa the curve of
			// the public key info decides, and only three curves are accepted, others throwing
			// InvalidOperationException.
			switch (key.hblqt)
			{
			case AsymmetricKeyAlgorithmId.RSA:
				return fb.fq(27498);
			case AsymmetricKeyAlgorithmId.DSA:
				return fb.fq(27474);
			case AsymmetricKeyAlgorithmId.EdDsa:
				return fb.fq(29906);
			case AsymmetricKeyAlgorithmId.ECDsa:
			{
				string curve = knmqu.gzocp(key.qvbmo().tcmst);
				if (curve == fb.fq(17085))
				{
					return fb.fq(29894);
				}
				if (curve == fb.fq(17060))
				{
					return fb.fq(29874);
				}
				if (curve == fb.fq(17071))
				{
					return fb.fq(29870);
				}
				throw new InvalidOperationException(abihk.qarlp(fb.fq(17046), curve));
			}
			// Key types other than RSA, DSA, EdDsa and ECDsa throw ArgumentException.
			default:
				throw new ArgumentException(fb.fq(845), fb.fq(17097));
			}
		}

		internal static string GetCertificateKeyAlgorithmName(wtlvl certificate)
		{
			// Mirrors GetKeyAlgorithmName for certificates, mapping RSA, DSA and three ECDsa
			// curves to certificate names; any other certificate key type throws, so such
			// certificates cannot be wrapped.
			switch (certificate.finru)
			{
			case KeyAlgorithm.RSA:
				return fb.fq(29794);
			case KeyAlgorithm.DSA:
				return fb.fq(29778);
			case KeyAlgorithm.ECDsa:
			{
				string curve = knmqu.gzocp(certificate.wgbmv().tcmst);
				if (curve == fb.fq(17085))
				{
					return fb.fq(29731);
				}
				if (curve == fb.fq(17060))
				{
					return fb.fq(29700);
				}
				if (curve == fb.fq(17071))
				{
					return fb.fq(29945);
				}
				throw new InvalidOperationException(abihk.qarlp(fb.fq(17046), curve));
			}
			default:
				throw new InvalidOperationException(abihk.qarlp(fb.fq(32643), certificate.finru));
			}
		}

		/// <summary>Returns the public key type.</summary>
		/// <returns>The public key type.</returns>
		public SshHostKeyAlgorithm HostKeyAlgorithm
		{
			// Recomputed on every read from KeyAlgorithmName; it has no backing field.
			get
			{
				return SshPublicKey.GetHostKeyAlgorithm(this.KeyAlgorithmName);
			}
		}

		/// <summary>Returns the public key type.</summary>
		/// <returns>The public key type.</returns>
		public string KeyAlgorithmName
		{
			get
			{
				return this.keyAlgorithmName;
			}
			internal set
			{
				this.keyAlgorithmName = value;
			}
		}

		/// <summary>Returns the public key bit length.</summary>
		/// <returns>the public key bit length.</returns>
		public int KeyLength
		{
			get
			{
				// A bare key reports its own size; otherwise the certificate's bit length is used;
				// with neither, it throws.
				hkvvq key = this.asymmetricKey;
				if (key != null)
				{
					return this.asymmetricKey.yfjyg;
				}
				if (this.certificate != null)
				{
					return this.certificate.vzbct();
				}
				throw new InvalidOperationException(fb.fq(17033));
			}
		}

		/// <summary>Gets or sets the value of the comment affiliated with the public key.</summary>
		/// <returns>The comment string.</returns>
		public string Comment
		{
			get
			{
				return this.comment;
			}
			set
			{
				this.comment = value;
			}
		}

		/// <summary>Returns the fingerprint of this public key.</summary>
		/// <returns>SSH security fingerprint of this public key.</returns>
		public foerj Fingerprint
		{
			get
			{
				// Computed from GetPublicKey on first read and then reused for the life of the
				// object.
				foerj keyFingerprint = this.fingerprint;
				if (keyFingerprint == null)
				{
					byte[] array = this.GetPublicKey();
					this.fingerprint = foerj.jjpsg(array);
				}
				return this.fingerprint;
			}
		}

		/// <summary>Returns the associated certificate. </summary>
		public wtlvl GetCertificate()
		{
			return this.certificate;
		}

		/// <summary>Returns the associated certificate chain.</summary>
		public fewdl GetCertificateChain()
		{
			// Without a certificate there is no chain; a stored chain is returned as is, otherwise
			// one is built from the leaf on each call and not cached.
			wtlvl leaf = this.certificate;
			if (leaf == null)
			{
				return null;
			}
			fewdl chain = this.certificateChain;
			if (chain == null)
			{
				chain = fewdl.rhfuf(this.certificate);
			}
			return chain;
		}

		/// <summary>Gets a set of DSA parameters associated with this public key.</summary>
		/// <returns>DSA parameters</returns>
		public System.Security.Cryptography.DSAParameters GetDSAParameters()
		{
			return this.GetDSAParameters(false);
		}

		/// <summary>Gets a set of RSA parameters associated with this public key.</summary>
		/// <returns>RSA parameters.</returns>
		public System.Security.Cryptography.RSAParameters GetRSAParameters()
		{
			return this.GetRSAParameters(false);
		}

		internal virtual System.Security.Cryptography.RSAParameters GetRSAParameters(bool includePrivateParameters)
		{
			// A certificate takes precedence over asymmetricKey and is asked with the same
			// private-parameter flag. For a bare key the type must be RSA, and private parameters
			// are always refused.
			wtlvl leaf = this.certificate;
			if (leaf != null)
			{
				return this.certificate.wszsh(includePrivateParameters, true);
			}
			if (this.asymmetricKey.hblqt != AsymmetricKeyAlgorithmId.RSA)
			{
				throw new CryptographicException(fb.fq(16734));
			}
			if (includePrivateParameters)
			{
				throw new CryptographicException(fb.fq(17220));
			}
			return this.asymmetricKey.qvbmo().vgsfo();
		}

		internal virtual System.Security.Cryptography.DSAParameters GetDSAParameters(bool includePrivateParameters)
		{
			// Same precedence and checks as GetRSAParameters, for DSA keys.
			wtlvl leaf = this.certificate;
			if (leaf != null)
			{
				return this.certificate.eocea(includePrivateParameters, true);
			}
			if (this.asymmetricKey.hblqt != AsymmetricKeyAlgorithmId.DSA)
			{
				throw new CryptographicException(fb.fq(16576));
			}
			if (includePrivateParameters)
			{
				throw new CryptographicException(fb.fq(17220));
			}
			return this.asymmetricKey.qvbmo().ihzuz();
		}

		/// <summary>Gets raw public key data.</summary>
		/// <returns>Raw public key data.</returns>
		public wzlub GetPublicKeyInfo()
		{
			// Returns the certificate's key info when present, otherwise the bare key's.
			wtlvl leaf = this.certificate;
			if (leaf != null)
			{
				return this.certificate.wgbmv();
			}
			return this.asymmetricKey.qvbmo();
		}

		/// <summary>
		/// Derived types can override this to make every SavePublicKey overload throw
		/// InvalidOperationException.
		/// </summary>
		internal virtual bool CannotBeSaved
		{
			get
			{
				return false;
			}
		}

		/// <summary>Saves content of this object to the specified file.</summary>
		/// <param name="path">File where to save the public key.</param>
		public void SavePublicKey(string path)
		{
			this.SavePublicKey(path, cldhn.ugkbi);
		}

		/// <summary>Saves content of this object to the specified file in the specified format.</summary>
		/// <param name="path">File where to save the public key.</param>
		/// <param name="format">Format, in which the public key should be saved.</param>
		public void SavePublicKey(string path, cldhn format)
		{
			if (path == null)
			{
				throw new ArgumentNullException(fb.fq(32562));
			}
			if (this.CannotBeSaved)
			{
				throw new InvalidOperationException(fb.fq(16536));
			}
			// The stream is disposed in finally so the file is closed when encoding or writing
			// fails.
			Stream stream = zhmrk.kpuxi(path);
			try
			{
				this.SavePublicKey(stream, format);
			}
			finally
			{
				if (stream != null)
				{
					((IDisposable)stream).Dispose();
				}
			}
		}

		/// <summary>Saves content of this object to a stream.</summary>
		/// <param name="output">Stream where to save the public key.</param>
		public void SavePublicKey(Stream output)
		{
			this.SavePublicKey(output, cldhn.ugkbi);
		}

		/// <summary>Saves content of this object to a stream in the specified format.</summary>
		/// <param name="output">Stream where to save the public key.</param>
		/// <param name="format">Format, in which the public key should be saved.</param>
		public void SavePublicKey(Stream output, cldhn format)
		{
			if (output == null)
			{
				throw new ArgumentNullException(fb.fq(16475));
			}
			if (this.CannotBeSaved)
			{
				throw new InvalidOperationException(fb.fq(16536));
			}
			// A null or empty comment is replaced by a default text, so the text format always
			// carries a comment line.
			string text = this.Comment;
			if (string.IsNullOrEmpty(text))
			{
				text = fb.fq(17209);
			}
			switch (format)
			{
			// Text form: header, quoted comment with the DecodeText escape reversed, base64 body,
			// footer; the header and footer are the first pair DecodeText checks, the one with
			// isPublicKeyInfo false.
			case cldhn.ugkbi:
			{
				byte[] array = this.GetPublicKey();
				StringBuilder stringBuilder = new StringBuilder();
				lmkbz.timbc(stringBuilder, fb.fq(17194), fb.fq(16798));
				lmkbz.timbc(stringBuilder, fb.fq(17168) + text.Replace(fb.fq(16924), fb.fq(16915)) + fb.fq(17182), fb.fq(16936));
				// The body is cut into 48-byte slices, each giving 64 base64 characters; a
				// 100-byte key gives lines of 64, 64 and 8 characters.
				for (int i = 0; i < array.Length; i += 48)
				{
					string value = Convert.ToBase64String(array, i, Math.Min(48, array.Length - i));
					lmkbz.timbc(stringBuilder, fb.fq(17194), value);
				}
				lmkbz.timbc(stringBuilder, fb.fq(17194), fb.fq(17022));
				byte[] bytes = ucfsu.dirym.GetBytes(stringBuilder.ToString());
				output.Write(bytes, 0, bytes.Length);
				return;
			}
			case cldhn.ngywu:
			{
				// Binary form is the raw SSH key bytes, the same ones Fingerprint and Equals use.
				byte[] array2 = this.GetPublicKey();
				output.Write(array2, 0, array2.Length);
				return;
			}
			case cldhn.iydws:
				// This form writes the public key info encoding, taken from the certificate when
				// one is present.
				this.GetPublicKeyInfo().tzhiq(output);
				return;
			default:
				// Any other enum value throws before anything is written.
				throw new ArgumentOutOfRangeException(fb.fq(17178), abihk.qarlp(fb.fq(17155), format));
			}
		}

		/// <summary>Returns a RAW representation of this object.</summary>
		/// <returns>RAW representation of this object.</returns>
		public byte[] GetPublicKey()
		{
			// Goes through the virtual GetRawKey so derived types can supply the bytes.
			return this.GetRawKey();
		}

		internal byte[] GetEncodedKey(string algorithmName)
		{
			// Names with either prefix send the whole certificate chain: the name, the certificate
			// count, each certificate's encoding, then a trailing zero count; FromEncodedKey reads
			// this layout back. Every other name sends the raw key.
			if (algorithmName.StartsWith(fb.fq(17377), StringComparison.Ordinal)
				|| algorithmName.StartsWith(fb.fq(17367), StringComparison.Ordinal))
			{
				fewdl chain = this.GetCertificateChain();
				if (chain == null || chain.dyvsm == null)
				{
					// A missing chain or leaf means this key has no certificate to send.
					throw new CryptographicException(fb.fq(17351));
				}
				int count = chain.kaawp;
				cjcve writer = new cjcve(ucfsu.dirym);
				nzljr.xgnxd(writer, algorithmName);
				nzljr.aoxcb(writer, (uint)count);
				for (int i = 0; i < count; i++)
				{
					byte[] value = chain[i].pzppz();
					nzljr.jgrjt(writer, value, false);
				}
				nzljr.aoxcb(writer, 0U);
				// writer is a MemoryStream, so its buffer holds the finished encoding.
				return ((MemoryStream)writer).ToArray();
			}
			return this.GetPublicKey();
		}

		/// <summary>Loads public keys from the file specified.</summary>
		/// <param name="path">Where to find the public keys.</param>
		public static SshPublicKey[] LoadPublicKeys(string path)
		{
			// The file stream is disposed after parsing, even when a line fails.
			using (FileStream fileStream = zhmrk.mtcba(path))
			{
				return SshPublicKey.LoadPublicKeys(fileStream);
			}
		}

		/// <summary>Loads public keys from the specified stream.</summary>
		/// <param name="input">Stream containing the public keys.</param>
		public static SshPublicKey[] LoadPublicKeys(Stream input)
		{
			List<SshPublicKey> list = new List<SshPublicKey>();
			int lineNumber = 0;
			// Disposing the StreamReader also closes the caller's stream.
			using (StreamReader streamReader = new StreamReader(input, ucfsu.mpcku))
			{
				while (true)
				{
					string line = streamReader.ReadLine();
					if (line == null)
					{
						break;
					}
					// The counter advances before blank lines are skipped, so reported numbers
					// match physical lines.
					lineNumber++;
					line = line.Trim();
					if (line.Length == 0)
					{
						continue;
					}
					// The text before the first space is skipped and the next field is base64 key
					// data; later text is ignored. The end search starts five characters past the
					// first space. Example: for "t AAAAB3NzaC comment", start is 1, the search
					// resumes at 6, end is 12, and characters 2 to 11 are decoded.
					int start = line.IndexOf(' ');
					if (start < 0)
					{
						throw new CryptographicException(fb.fq(17302) + lineNumber.ToString() + fb.fq(6581));
					}
					int end = line.IndexOf(' ', start + 5);
					if (end < 0)
					{
						end = line.Length;
					}
					byte[] buffer;
					try
					{
						// A field that is not base64 throws with the line number and keeps the
						// FormatException as inner exception.
						buffer = Convert.FromBase64String(line.Substring(start + 1, end - start - 1).Trim());
					}
					catch (FormatException innerException)
					{
						throw new CryptographicException(fb.fq(17521) + lineNumber.ToString() + fb.fq(6581), innerException);
					}
					try
					{
						// Each blob goes through the byte-array constructor, so its first byte
						// picks the parser; its failures are rewrapped with the line number.
						list.Add(new SshPublicKey(buffer));
					}
					catch (CryptographicException innerException2)
					{
						throw new CryptographicException(fb.fq(17495) + lineNumber.ToString() + fb.fq(6581), innerException2);
					}
				}
			}
			// Input with no key lines, even one with only blank lines, is an error rather than an
			// empty array.
			if (list.Count == 0)
			{
				throw new CryptographicException(fb.fq(17336));
			}
			return list.ToArray();
		}

		/// <summary>Loads the public key from a string encoded in OpenSSH format.</summary>
		/// <param name="opensshPublicKey">Public key in OpenSSH format.</param>
		public static SshPublicKey FromOpenSsh(string opensshPublicKey)
		{
			// Accepts a full line with a leading field or a bare base64 string; after Trim a space
			// cannot be at index 0, so start is either positive or -1.
			string text = opensshPublicKey.Trim();
			if (text.Length == 0)
			{
				throw new CryptographicException(fb.fq(17483));
			}
			int start = text.IndexOf(' ');
			if (start > 0)
			{
				// Field extraction matches LoadPublicKeys, searching for the end from five
				// characters past the first space.
				int end = text.IndexOf(' ', start + 5);
				if (end < 0)
				{
					end = text.Length;
				}
				text = text.Substring(start + 1, end - start - 1).Trim();
			}
			byte[] array;
			try
			{
				array = Convert.FromBase64String(text);
			}
			catch (FormatException)
			{
				// The FormatException is not kept as inner exception here, unlike in
				// LoadPublicKeys.
				throw new CryptographicException(fb.fq(17443));
			}
			SshPublicKey result;
			try
			{
				result = new SshPublicKey(array);
			}
			catch (CryptographicException innerException)
			{
				throw new CryptographicException(fb.fq(17413), innerException);
			}
			return result;
		}

		/// <summary>Returns RAW public data in the standard format.</summary>
		/// <returns>RAW public data in the standard format.</returns>
		private byte[] GetStandardPublicKey()
		{
			// Only bare ECDsa or EdDsa keys have this encoding; certificate-backed keys and RSA or
			// DSA keys throw.
			if (this.certificate != null)
			{
				throw new InvalidOperationException(fb.fq(16536));
			}
			AsymmetricKeyAlgorithmId algorithmId = this.asymmetricKey.hblqt;
			if (algorithmId != AsymmetricKeyAlgorithmId.ECDsa && algorithmId != AsymmetricKeyAlgorithmId.EdDsa)
			{
				throw new CryptographicException(fb.fq(17648));
			}
			return this.asymmetricKey.ccnlq();
		}

		/// <summary>
		/// Returns the stored array itself, so callers share it with Fingerprint and Equals.
		/// </summary>
		internal virtual byte[] GetRawKey()
		{
			return this.rawKey;
		}

		internal byte[] EncodeRawKey()
		{
			// Writes the SSH raw form: the name first, then the type-specific fields in the order
			// ParseRawKey reads them back.
			cjcve writer = new cjcve(ucfsu.dirym);
			nzljr.xgnxd(writer, this.KeyAlgorithmName);
			string name = this.KeyAlgorithmName;
			if (name == fb.fq(27498))
			{
				// RSA writes the exponent before the modulus, matching ParseRawKey.
				System.Security.Cryptography.RSAParameters rsaParameters = this.GetRSAParameters(false);
				nzljr.ycofx(writer, rsaParameters.Exponent);
				nzljr.ycofx(writer, rsaParameters.Modulus);
			}
			else if (name == fb.fq(27474))
			{
				System.Security.Cryptography.DSAParameters dsaParameters = this.GetDSAParameters(false);
				nzljr.ycofx(writer, dsaParameters.P);
				nzljr.ycofx(writer, dsaParameters.Q);
				nzljr.ycofx(writer, dsaParameters.G);
				nzljr.ycofx(writer, dsaParameters.Y);
			}
			else if (name == fb.fq(29894) || name == fb.fq(29874) || name == fb.fq(29870) || name == fb.fq(29850))
			{
				// ECDSA adds the part of the name after its first 11 characters as a curve field,
				// then the encoded public key.
				byte[] value = this.GetStandardPublicKey();
				nzljr.xgnxd(writer, this.KeyAlgorithmName.Substring(11));
				nzljr.jgrjt(writer, value, false);
			}
			else if (name == fb.fq(29906))
			{
				byte[] value = this.GetStandardPublicKey();
				nzljr.jgrjt(writer, value, false);
			}
			else if (name == fb.fq(29794) || name == fb.fq(29778) || name == fb.fq(29731) || name == fb.fq(29700) || name == fb.fq(29945))
			{
				// Certificate names skip the writer and return the certificate's own encoding.
				return this.certificate.pzppz();
			}
			else
			{
				throw new InvalidOperationException(fb.fq(16482));
			}
			return ((MemoryStream)writer).ToArray();
		}

		/// <summary>
		/// Verifies a DSS signature built from two 20-byte halves, 40 bytes in all; shorter
		/// signatures are retried with the missing bytes restored as leading zeros.
		/// </summary>
		private static bool VerifyDssSignature(hkvvq key, byte[] hash, byte[] signature)
		{
			int length = signature.Length;
			if (length > 40)
			{
				return false;
			}
			if (length == 40)
			{
				return key.koxcq(hash, SignatureHashAlgorithm.SHA1, signature);
			}
			if (length >= 20)
			{
				// For 20 to 39 bytes, the 40 - length missing zero bytes are split between the
				// halves, offset going to the first. Example: 38 bytes try 20+18, 19+19 and 18+20
				// bytes, each half right-aligned in its 20 bytes.
				int maxOffset = 40 - length;
				for (int offset = 0; offset <= maxOffset; offset++)
				{
					byte[] padded = new byte[40];
					Array.Copy(signature, 0, padded, offset, 20 - offset);
					Array.Copy(signature, 20 - offset, padded, 60 - length - offset, length - 20 + offset);
					if (key.koxcq(hash, SignatureHashAlgorithm.SHA1, padded))
					{
						return true;
					}
				}
			}
			// This fallback treats the input as a short first half plus `split` trailing bytes. It
			// runs for every length up to 20, including 0, where it verifies an all-zero buffer.
			for (int split = 0; split <= length && length <= 20; split++)
			{
				// Example: 10 bytes with split 3 put the first 7 bytes at indices 13 to 19 and the
				// last 3 at indices 37 to 39, leaving zeros elsewhere.
				byte[] padded = new byte[40];
				Array.Copy(signature, 0, padded, 20 - length + split, length - split);
				Array.Copy(signature, length - split, padded, 40 - split, split);
				if (key.koxcq(hash, SignatureHashAlgorithm.SHA1, padded))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads the leading name and then that type's fields, returning the name for
		/// KeyAlgorithmName; certificate names fall into the unknown branch and throw.
		/// InvalidOperationException from the reader is rewrapped as CryptographicException, so
		/// callers need only catch that type.
		/// </summary>
		private static string ParseRawKey(byte[] data, out hkvvq key, out wtlvl certificate)
		{
			try
			{
				kvpiu reader = new kvpiu(data, 0, data.Length, ucfsu.dirym);
				string name = reader.bkckc();
				if (name == fb.fq(27498))
				{
					System.Security.Cryptography.RSAParameters rsaParameters = default(System.Security.Cryptography.RSAParameters);
					rsaParameters.Exponent = reader.cmikp(true);
					rsaParameters.Modulus = reader.cmikp(true);
					key = new hkvvq();
					key.adbiy(rsaParameters);
					certificate = null;
				}
				else if (name == fb.fq(27474))
				{
					System.Security.Cryptography.DSAParameters dsaParameters = default(System.Security.Cryptography.DSAParameters);
					dsaParameters.P = reader.cmikp(true);
					dsaParameters.Q = reader.cmikp(true);
					dsaParameters.G = reader.cmikp(true);
					dsaParameters.Y = reader.cmikp(true);
					key = new hkvvq();
					key.nahuk(dsaParameters);
					certificate = null;
				}
				else if (name == fb.fq(29894) || name == fb.fq(29874) || name == fb.fq(29870) || name == fb.fq(29850))
				{
					// The curve is looked up from the name, and srtsk.kzaqu reads the rest of the
					// ECDSA fields from the same reader.
					string curve = knmqu.cuiuh(name);
					key = srtsk.kzaqu(AsymmetricKeyAlgorithmId.ECDsa, curve, reader);
					certificate = null;
				}
				else if (name == fb.fq(29906))
				{
					byte[] array = reader.cmikp(false);
					key = new hkvvq();
					key.zoyrf(AsymmetricKeyAlgorithmId.EdDsa, fb.fq(32004), array, (gsicx)2);
					certificate = null;
				}
				else
				{
					throw new CryptographicException(fb.fq(17620));
				}
				return name;
			}
			catch (InvalidOperationException exception)
			{
				throw new CryptographicException(fb.fq(17588), exception);
			}
		}

		/// <summary>
		/// Marked obsolete with error set, so calls fail to compile; the body only throws.
		/// </summary>
		[Obsolete("This method is no longer supported.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public bool VerifySignature(byte[] data, byte[] signature, SignatureHashAlgorithm signatureHashAlgorithm)
		{
			throw new NotImplementedException(fb.fq(16718));
		}

		/// <summary>
		/// Parses the signature blob as a name followed by the signature bytes, settles which name
		/// and hash apply, then dispatches to the bare key or the certificate; a stored key of the
		/// wrong kind returns false rather than throwing.
		/// </summary>
		internal bool Verify(byte[] data, byte[] signature, string algorithmName)
		{
			kvpiu reader = new kvpiu(signature, 0, signature.Length, ucfsu.dirym);
			string signatureName = reader.bkckc();
			signature = reader.zebfd();
			// A differing inner name is checked in two cases only: for one certificate name the
			// signature name must equal algorithmName minus a fixed prefix, and for the plain RSA
			// name a signature name with a given prefix replaces algorithmName, so its hash is
			// used. Other mismatches are not rejected here.
			if (algorithmName != signatureName)
			{
				if (algorithmName == fb.fq(29812))
				{
					string expectedName = algorithmName.Substring(fb.fq(16871).Length);
					if (signatureName != expectedName)
					{
						return false;
					}
				}
				else if (algorithmName == fb.fq(27498) && signatureName.StartsWith(fb.fq(17582), StringComparison.InvariantCulture))
				{
					algorithmName = signatureName;
				}
			}
			// Names GetHashAlgorithm does not recognise come back as MD5 and are rejected with an
			// exception, not false.
			HashingAlgorithmId hashingAlgorithmId = SshPublicKey.GetHashAlgorithm(algorithmName);
			if (hashingAlgorithmId == HashingAlgorithmId.MD5)
			{
				throw fitsm.fdsho(fb.fq(16658), algorithmName, fb.fq(16643));
			}
			// Signatures are checked in SSH2 format with the hash chosen above.
			eqlpc signatureParameters = new eqlpc();
			signatureParameters.angij = SignatureFormat.Ssh2;
			signatureParameters.oubjn = hashingAlgorithmId;
			if (algorithmName == null)
			{
				return false;
			}
			if (algorithmName == fb.fq(27498) || algorithmName == fb.fq(27443)
				|| algorithmName == fb.fq(27430) || algorithmName == fb.fq(27482))
			{
				// RSA names need a bare RSA key; certificate-backed RSA keys use the certificate
				// branches further down.
				if (this.asymmetricKey == null || this.asymmetricKey.hblqt != AsymmetricKeyAlgorithmId.RSA)
				{
					return false;
				}
				return this.asymmetricKey.hdmxn(data, signature, signatureParameters);
			}
			if (algorithmName == fb.fq(27474))
			{
				if (this.asymmetricKey == null || this.asymmetricKey.hblqt != AsymmetricKeyAlgorithmId.DSA)
				{
					return false;
				}
				// DSS hashes with SHA-1 here and passes the hash to VerifyDssSignature, which
				// accepts signatures shorter than 40 bytes.
				byte[] hash = qxkey.zpcff(HashingAlgorithmId.SHA1, data);
				return SshPublicKey.VerifyDssSignature(this.asymmetricKey, hash, signature);
			}
			if (algorithmName == fb.fq(29894) || algorithmName == fb.fq(29874)
				|| algorithmName == fb.fq(29870) || algorithmName == fb.fq(29850))
			{
				if (this.asymmetricKey == null || this.asymmetricKey.hblqt != AsymmetricKeyAlgorithmId.ECDsa)
				{
					return false;
				}
				// ECDSA signatures are converted by srtsk.zunme using a value from the key before
				// verification; the certificate ECDSA branch does the same with the certificate's
				// value.
				signature = srtsk.zunme(signature, this.asymmetricKey.jrknl());
				return this.asymmetricKey.hdmxn(data, signature, signatureParameters);
			}
			if (algorithmName == fb.fq(29731) || algorithmName == fb.fq(29700) || algorithmName == fb.fq(29945))
			{
				if (this.certificate == null || this.certificate.finru != KeyAlgorithm.ECDsa)
				{
					return false;
				}
				signature = srtsk.zunme(signature, this.certificate.yvlpf());
				return this.certificate.cflzw(data, signature, signatureParameters);
			}
			if (algorithmName == fb.fq(29812))
			{
				// This certificate name also needs an RSA key of at least 2048 bits, measured by
				// vzbct as in KeyLength; smaller keys return false.
				if (this.certificate == null || this.certificate.finru != KeyAlgorithm.RSA || this.certificate.vzbct() < 2048)
				{
					return false;
				}
				return this.certificate.cflzw(data, signature, signatureParameters);
			}
			if (algorithmName == fb.fq(29906))
			{
				if (this.asymmetricKey == null || this.asymmetricKey.hblqt != AsymmetricKeyAlgorithmId.EdDsa)
				{
					return false;
				}
				return this.asymmetricKey.hdmxn(data, signature, signatureParameters);
			}
			if (algorithmName == fb.fq(29794) || algorithmName == fb.fq(29762))
			{
				if (this.certificate == null || this.certificate.finru != KeyAlgorithm.RSA)
				{
					return false;
				}
				return this.certificate.cflzw(data, signature, signatureParameters);
			}
			if (algorithmName == fb.fq(29778))
			{
				if (this.certificate == null || this.certificate.finru != KeyAlgorithm.DSA)
				{
					return false;
				}
				return this.certificate.cflzw(data, signature, signatureParameters);
			}
			// Names with no branch return false.
			return false;
		}

		/// <summary>
		/// Builds a key from what a peer sent for algorithmName. Prefixed names carry a chain in
		/// the GetEncodedKey layout and other names carry one certificate. Mismatches between the
		/// name and the certificate's key type or curve return null, while an empty chain throws.
		/// </summary>
		internal static SshPublicKey FromEncodedKey(byte[] data, string algorithmName)
		{
			if (algorithmName.StartsWith(fb.fq(17377), StringComparison.Ordinal)
				|| algorithmName.StartsWith(fb.fq(17367), StringComparison.Ordinal))
			{
				kvpiu reader = new kvpiu(data, 0, data.Length, ucfsu.dirym);
				// The embedded name is read and discarded, so algorithmName alone decides the
				// checks; the trailing zero count written by GetEncodedKey is not read.
				reader.bkckc();
				int count = reader.yacxh();
				if (count == 0)
				{
					throw new nzaay(cefog.muzvd, fb.fq(17552));
				}
				fewdl chain = new fewdl();
				// Certificates are added in the order received; chain.dyvsm then supplies the
				// leaf.
				while (count > 0)
				{
					wtlvl publicKeyCertificate = new wtlvl(reader.zebfd());
					chain.ejavk(publicKeyCertificate);
					count--;
				}
				wtlvl leaf = chain.dyvsm;
				// The leaf's key type must equal what GetCertificateKeyAlgorithm derives from the
				// name.
				if (leaf.finru != SshPublicKey.GetCertificateKeyAlgorithm(algorithmName))
				{
					return null;
				}
				if (leaf.finru == KeyAlgorithm.ECDsa)
				{
					// For ECDSA the leaf's curve name must pair with exactly one certificate name;
					// an unknown curve returns null.
					string curve = leaf.kcwhp();
					if (curve == fb.fq(29647))
					{
						if (algorithmName != fb.fq(29731))
						{
							return null;
						}
					}
					else if (curve == fb.fq(29627))
					{
						if (algorithmName != fb.fq(29700))
						{
							return null;
						}
					}
					else if (curve == fb.fq(29614))
					{
						if (algorithmName != fb.fq(29945))
						{
							return null;
						}
					}
					else
					{
						return null;
					}
				}
				return new SshPublicKey(chain);
			}
			// Without a prefix the data is parsed as one certificate before the name is checked;
			// names starting with the name GetCertificateKeyAlgorithmName gives RSA certificates,
			// or equal to the DSA one, are accepted, and ECDSA names return null on this path.
			wtlvl certificate = new wtlvl(data);
			if (algorithmName.StartsWith(fb.fq(29794), StringComparison.Ordinal))
			{
				if (certificate.finru != KeyAlgorithm.RSA)
				{
					return null;
				}
			}
			else if (algorithmName == fb.fq(29778))
			{
				if (certificate.finru != KeyAlgorithm.DSA)
				{
					return null;
				}
			}
			else
			{
				return null;
			}
			return new SshPublicKey(certificate);
		}

		/// <summary>
		/// Maps certificate names to the key type FromEncodedKey expects in the leaf; anything else
		/// is Unsupported.
		/// </summary>
		private static KeyAlgorithm GetCertificateKeyAlgorithm(string algorithmName)
		{
			if (algorithmName == fb.fq(29778))
			{
				return KeyAlgorithm.DSA;
			}
			if (algorithmName == fb.fq(29794) || algorithmName == fb.fq(29812) || algorithmName == fb.fq(29762))
			{
				return KeyAlgorithm.RSA;
			}
			if (algorithmName == fb.fq(29731) || algorithmName == fb.fq(29700) || algorithmName == fb.fq(29945))
			{
				return KeyAlgorithm.ECDsa;
			}
			return KeyAlgorithm.Unsupported;
		}

		/// <summary>Returns a value indicating whether two instances of the <see cref="SshPublicKey" /> are equal.</summary>
		/// <param name="obj">The <see cref="SshPublicKey" /> to compare with the current instance of <see cref="SshPublicKey" />.</param>
		public override bool Equals(object obj)
		{
			// Same reference is equal at once; null and objects of other types are unequal.
			if (obj == (object)this)
			{
				return true;
			}
			SshPublicKey other = obj as SshPublicKey;
			return other != null && this.Equals(other);
		}

		/// <summary>Returns a value indicating whether this instance of the <see cref="SshPublicKey" /> is equal to the specified <see cref="SshPublicKey" />.</summary>
		/// <param name="other">The <see cref="SshPublicKey" /> to compare with the current instance of <see cref="SshPublicKey" />.</param>
		public bool Equals(SshPublicKey other)
		{
			// Two keys are equal when their raw SSH bytes match, whatever their comment, chain or
			// construction path.
			byte[] array = this.GetPublicKey();
			byte[] array2 = other.GetPublicKey();
			return bfnni.ljfih(array, array2);
		}

		/// <summary>Returns the hash code for this instance of the  <see cref="SshPublicKey" />.</summary>
		/// <returns>Hash code for this instance of the  <see cref="SshPublicKey" />.</returns>
		public override int GetHashCode()
		{
			// Uses the first four raw bytes, read by BitConverter in machine byte order; shorter
			// or missing keys hash to 0, and keys sharing their first four bytes collide.
			byte[] array = this.rawKey;
			if (array != null && array.Length >= 4)
			{
				return BitConverter.ToInt32(array, 0);
			}
			return 0;
		}

		/// <summary>
		/// Set from a text file's comment header or through Comment; it does not affect equality or
		/// the raw key.
		/// </summary>
		private string comment;

		/// <summary>
		/// Cache for Fingerprint, filled on first read.
		/// </summary>
		private foerj fingerprint;

		/// <summary>
		/// SSH raw encoding set by every public constructor; the source for GetPublicKey,
		/// Fingerprint, Equals and GetHashCode.
		/// </summary>
		private byte[] rawKey;

		/// <summary>
		/// Bare key; null for keys built from a certificate or chain.
		/// </summary>
		internal hkvvq asymmetricKey;

		/// <summary>
		/// Null for bare keys; when set, it takes precedence in KeyLength, the parameter getters
		/// and GetPublicKeyInfo.
		/// </summary>
		internal wtlvl certificate;

		/// <summary>
		/// Set only by the certificate constructors; GetCertificateChain builds one when it is
		/// null.
		/// </summary>
		internal fewdl certificateChain;

		private const string Ssh2PublicKeyBegin = "---- BEGIN SSH2 PUBLIC KEY ----";

		private const string Ssh2PublicKeyEnd = "---- END SSH2 PUBLIC KEY ----";

		private const string PemPublicKeyBegin = "-----BEGIN PUBLIC KEY-----";

		private const string PemPublicKeyEnd = "-----END PUBLIC KEY-----";

		private const string CommentHeader = "Comment:";

		/// <summary>
		/// Backing field for KeyAlgorithmName; the name drives encoding, verification and the
		/// choice of hash.
		/// </summary>
		private string keyAlgorithmName;
	}
}
