using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using mqnbr;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
using emwfc = przdo.vvfjp;
using CertificateChain = Rebex.Security.Certificates.CertificateChain;
using PublicKeyInfo = Rebex.Security.Cryptography.Pkcs.PublicKeyInfo;
using SignatureParameters = przdo.SignatureParameters;
using CertificateKeyAlgorithm = Rebex.Security.Certificates.KeyAlgorithm;
using SignatureHashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm;

#pragma warning disable 1591

#region namespace Rebex.Net
namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH public key.
	/// </summary>
	public class SshPublicKey
	{
		private string comment;
		private SshFingerprint fingerprint;
		private byte[] keyData;
		internal AsymmetricKeyAlgorithm asymmetricKey;
		internal emwfc certificate;
		internal CertificateChain certificateChain;

		private const string Ssh2Begin = "---- BEGIN SSH2 PUBLIC KEY ----";
		private const string Ssh2End = "---- END SSH2 PUBLIC KEY ----";
		private const string PemBegin = "-----BEGIN PUBLIC KEY-----";
		private const string PemEnd = "-----END PUBLIC KEY-----";
		private const string CommentTag = "Comment:";

		private string keyAlgorithmName;

		internal SshPublicKey() { }

		/// <summary>
		/// Initializes a new instance of the <b>SshPublicKey</b> class from byte array.
		/// </summary>
		/// <param name="data">Public key in binary or text format.</param>
		/// <exception cref="ArgumentNullException"><paramref name="data"/> is null.</exception>
		/// <exception cref="CryptographicException">Invalid public key format.</exception>
		public SshPublicKey(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException("data");
			}

			// Dispatches on the first byte: '-' (45) means armored text, an ASN.1 SEQUENCE tag
			// (48) means DER SubjectPublicKeyInfo, and anything else is taken as an SSH wire blob.
			// An empty array throws IndexOutOfRangeException here.
			byte first = data[0];
			if (first == 45)
			{
				this.UseSshFormat(new MemoryStream(data, false));
				return;
			}

			this.UsePublicKeyInfo(data, first == 48);
		}

		/// <summary>
		/// Initializes a new instance of the <b>SshPublicKey</b> class from file.
		/// </summary>
		/// <param name="path">Path and name of the file to load.</param>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is null.</exception>
		/// <exception cref="CryptographicException">Invalid public key format.</exception>
		public SshPublicKey(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			using (Stream stream = File.OpenRead(path))
			{
				this.UseSshFormat(stream);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <b>SshPublicKey</b> class from <see cref="Stream"/>.
		/// </summary>
		/// <param name="input">Stream with public key.</param>
		/// <exception cref="ArgumentNullException"><paramref name="input"/> is null.</exception>
		/// <exception cref="CryptographicException">Invalid public key format.</exception>
		public SshPublicKey(Stream input)
		{
			if (input == null)
			{
				throw new ArgumentNullException("input");
			}
			this.UseSshFormat(input);
		}

		/// <summary>
		/// Initializes a new instance of the <b>SshPublicKey</b> class from a certificate.
		/// </summary>
		/// <param name="certificate">Certificate containing the public key.</param>
		/// <exception cref="ArgumentNullException"><paramref name="certificate"/> is null.</exception>
		public SshPublicKey(emwfc certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException("certificate");
			}

			this.KeyAlgorithmName = GetKeyAlgorithmName(certificate);
			this.certificate = certificate;
			this.certificateChain = CertificateChain.BuildFrom(certificate);
			this.keyData = certificate.cdrgx();
		}

		/// <summary>
		/// Initializes a new instance of the <b>SshPublicKey</b> class from a certificate chain.
		/// </summary>
		/// <param name="chain">Certificate chain containing the public key.</param>
		/// <exception cref="ArgumentNullException"><paramref name="chain"/> is null.</exception>
		public SshPublicKey(CertificateChain chain)
		{
			if (chain == null)
			{
				throw new ArgumentNullException("chain");
			}
			var first = chain.LeafCertificate;
			if (first == null)
			{
				throw new System.InvalidOperationException("Given certificate chain has certificate chain depth 0.");
			}
			this.KeyAlgorithmName = GetKeyAlgorithmName(first);
			this.certificate = first;
			this.certificateChain = chain;
			this.keyData = first.cdrgx();
		}

		/// <summary>
		/// Initializes a new instance of the <b>SshPublicKey</b> class from <see cref="PublicKeyInfo"/>.
		/// </summary>
		/// <param name="publicKeyInfo">Public key info.</param>
		/// <exception cref="ArgumentNullException"><paramref name="publicKeyInfo"/> is null.</exception>
		public SshPublicKey(PublicKeyInfo publicKeyInfo)
		{
			if (publicKeyInfo == null)
			{
				throw new ArgumentNullException("publicKeyInfo");
			}

			var algorithm = new AsymmetricKeyAlgorithm();
			algorithm.ImportKey(publicKeyInfo);
			this.ConvertAndAssign(algorithm);
		}

		/// <summary>
		/// Initializes a new instance of the <b>SshPublicKey</b> class with the specified algorithm.
		/// </summary>
		/// <param name="algorithm">The algorithm holding the key.</param>
		public SshPublicKey(AsymmetricAlgorithm algorithm)
		{
			if (algorithm == null)
			{
				throw new ArgumentNullException("algorithm");
			}
			this.ConvertAndAssign(AsymmetricKeyAlgorithm.Wrap(algorithm, false));
		}

		/// <summary>
		/// Initializes a new instance of the <b>SshPublicKey</b> class with the specified algorithm.
		/// </summary>
		/// <param name="algorithm">The algorithm holding the key.</param>
		public SshPublicKey(AsymmetricKeyAlgorithm algorithm)
		{
			if (algorithm == null)
			{
				throw new ArgumentNullException("algorithm");
			}
			// A key that fails this check is rebuilt from its public key info, so this object
			// never holds the caller's instance in that case.
			if (algorithm.HasPrivateKey)
			{
				var temp = algorithm.GetPublicKey();
				algorithm = new AsymmetricKeyAlgorithm();
				algorithm.ImportKey(temp);
			}

			this.ConvertAndAssign(algorithm);
		}

		/// <summary>
		/// The algorithm name must be set before encoding, because EncodeSshPublicKey switches on
		/// KeyAlgorithmName.
		/// </summary>
		void ConvertAndAssign(AsymmetricKeyAlgorithm algorithm)
		{
			var algorithmName = this.ConvertPublicKeyInfo(algorithm);
			this.KeyAlgorithmName = algorithmName;
			this.asymmetricKey = algorithm;
			this.keyData = this.EncodeSshPublicKey();
		}

		void UsePublicKeyInfo(byte[] buffer, bool publicKeyInfoFormat)
		{
			if (publicKeyInfoFormat)
			{
				var asn = new PublicKeyInfo();
				asn.Load(new MemoryStream(buffer, false));
				var algorithm = new AsymmetricKeyAlgorithm();

				algorithm.ImportKey(asn);
				this.ConvertAndAssign(algorithm);
			}
			else
			{
				this.keyData = buffer;
				this.KeyAlgorithmName = DecodeSshPublicKey(buffer, out this.asymmetricKey, out this.certificate);
			}
		}

		/// <summary>
		/// Reads at most 32767 bytes. A read that fills the whole buffer is treated as oversized,
		/// because the true length can't be told apart from truncation.
		/// </summary>
		void UseSshFormat(Stream stream)
		{
			var cb = new byte[32767];
			byte[] data = cb;
			int count = stream.ReadAtLeast(data, data.Length, false);
			if (count >= 32767)
			{
				throw new CryptographicException("Public key is too big.");
			}

			if (count == 0)
			{
				throw new CryptographicException("Public key is empty or in an unsupported format.");
			}

			var text = EncodingTools.ASCII.GetString(data, 0, count);
			// Line endings are normalized to '\n' before the armor markers are matched, so CRLF
			// files parse the same as LF files.
			text = text.Replace("\r", "").Trim().Trim('\n').Trim();

			bool publicKeyInfoFormat = false;
			byte[] buffer;
			if (text.StartsWith("----"))
			{
				// The byte check runs on the raw bytes rather than the decoded text, so any byte
				// of 127 or above fails even if the decoder replaced it.
				for (int i = 0; i < count; i++)
				{
					if (data[i] >= 127)
					{
						throw new CryptographicException("Public key contains non-ASCII characters.");
					}
				}
				buffer = ParseArmoredKey(text, out this.comment, out publicKeyInfoFormat);
			}
			else
			{
				buffer = new byte[count];
				Array.Copy(data, buffer, count);
			}

			this.UsePublicKeyInfo(buffer, publicKeyInfoFormat);
		}

		private static byte[] ParseArmoredKey(string text, out string commentString, out bool publicKeyInfoFormat)
		{
			bool ssh2 = text.StartsWith(Ssh2Begin, StringComparison.Ordinal);
			string begin, end;
			if (ssh2)
			{
				begin = Ssh2Begin;
				end = Ssh2End;
				publicKeyInfoFormat = false;
			}
			else if (text.StartsWith(PemBegin, StringComparison.Ordinal))
			{
				begin = PemBegin;
				end = PemEnd;
				publicKeyInfoFormat = true;
			}
			else
			{
				throw new CryptographicException("Public key contains non-ASCII characters.");
			}

			if (!text.EndsWith(end, StringComparison.Ordinal))
			{
				throw new CryptographicException("Public key contains non-ASCII characters.");
			}

			// The extra -1 drops the newline that must come before the end marker. If that newline
			// is missing, the last base64 character is lost.
			text = text.Substring(begin.Length, text.Length - begin.Length - end.Length - 1);
			text = text.Trim().Trim('\n').Trim();

			// check comment
			if (text.StartsWith(CommentTag))
			{
				// Assumes a line break follows the comment line. When there is none, IndexOf
				// returns -1 and Substring throws an ArgumentOutOfRangeException instead of a
				// CryptographicException.
				int linebreak = text.IndexOf('\n');
				commentString = text.Substring(CommentTag.Length, linebreak - CommentTag.Length).Trim();

				if (commentString.Length >= 2 && commentString[0] == '"' && commentString[commentString.Length - 1] == '"')
				{
					// Surrounding quotes are removed and \" is unescaped back to a plain quote.
					// This mirrors the escaping Save applies when writing.
					commentString = commentString.Substring(1, commentString.Length - 2).Replace("\\\"", "\"");
				}

				text = text.Substring(linebreak + 1);
				text = text.Trim().Trim('\n').Trim();
			}
			else
			{
				commentString = null;
			}

			try
			{
				return Convert.FromBase64String(text);
			}
			catch (FormatException e)
			{
				throw new CryptographicException("Invalid public key format.", e);
			}
		}

		internal static HashingAlgorithmId GetHashingAlgorithm(string algorithmName)
		{
			switch (algorithmName)
			{
				case "ssh-rsa":
				case "ssh-dss":
				case "X509v3-sign-rsa":
				case "X509v3-sign-dss":
					return HashingAlgorithmId.SHA1;

				case "rsa-sha2-256":
				case "ssh-rsa-sha256@ssh.com":
				case "ecdsa-sha2-nistp256":
				case "ecdsa-sha2-secp256k1":
				case "X509v3-rsa2048-sha256":
				case "X509v3-ecdsa-sha2-nistp256":
				case "X509v3-sign-rsa-sha256@ssh.com":
					return HashingAlgorithmId.SHA256;

				case "ssh-rsa-sha384@ssh.com":
				case "ecdsa-sha2-nistp384":
				case "X509v3-ecdsa-sha2-nistp384":
					return HashingAlgorithmId.SHA384;

				case "ssh-ed25519":
				case "rsa-sha2-512":
				case "ssh-rsa-sha512@ssh.com":
				case "ecdsa-sha2-nistp521":
				case "X509v3-ecdsa-sha2-nistp521":
					return HashingAlgorithmId.SHA512;

				default:
					return HashingAlgorithmId.MD5;
			}
		}

		internal static SshHostKeyAlgorithm GetHostKeyAlgorithm(string algorithmName)
		{
			switch (algorithmName)
			{
				case "ssh-rsa":
				case "rsa-sha2-256":
				case "rsa-sha2-512":
				case "ssh-rsa-sha256@ssh.com":
					return SshHostKeyAlgorithm.RSA;

				case "ssh-dss":
					return SshHostKeyAlgorithm.DSS;

				case "X509v3-sign-rsa":
				case "X509v3-sign-dss":
				case "X509v3-rsa2048-sha256":
				case "X509v3-sign-rsa-sha256@ssh.com":
				case "X509v3-ecdsa-sha2-nistp256":
				case "X509v3-ecdsa-sha2-nistp384":
				case "X509v3-ecdsa-sha2-nistp521":
					return SshHostKeyAlgorithm.Certificate;

				case "ssh-ed25519":
					return SshHostKeyAlgorithm.ED25519;

				case "ecdsa-sha2-nistp256":
					return SshHostKeyAlgorithm.ECDsaNistP256;

				case "ecdsa-sha2-nistp384":
					return SshHostKeyAlgorithm.ECDsaNistP384;

				case "ecdsa-sha2-nistp521":
					return SshHostKeyAlgorithm.ECDsaNistP521;

				case "ecdsa-sha2-secp256k1":
					return SshHostKeyAlgorithm.ECDsaSecp256k1;

				default:
					return SshHostKeyAlgorithm.None;
			}
		}

		internal string ConvertPublicKeyInfo(AsymmetricKeyAlgorithm key)
		{
			switch (key.Algorithm)
			{
				case AsymmetricKeyAlgorithmId.RSA:
					return "ssh-rsa";

				case AsymmetricKeyAlgorithmId.DSA:
					return "ssh-dss";

				case AsymmetricKeyAlgorithmId.EdDsa:
					return "ssh-ed25519";

				case AsymmetricKeyAlgorithmId.ECDsa:
				{
					var curveName = wolem.gwgtm(key.GetPublicKey().KeyAlgorithm.Parameters);
					switch (curveName)
					{
						case "nistp256":
							return "ecdsa-sha2-nistp256";
						case "nistp384":
							return "ecdsa-sha2-nistp384";
						case "nistp521":
							return "ecdsa-sha2-nistp521";
						default:
							throw new System.InvalidOperationException(StringUtil.Format("Unsupported elliptic curve name: '{0}'.", curveName));
					}
				}

				default:
					throw new ArgumentException("Unsupported key type.", "type");
			}
		}

		internal static string GetKeyAlgorithmName(emwfc certificate)
		{
			switch (certificate.voalp)
			{
				case CertificateKeyAlgorithm.RSA:
					return "X509v3-sign-rsa";

				case CertificateKeyAlgorithm.DSA:
					return "X509v3-sign-dss";

				case CertificateKeyAlgorithm.ECDsa:
				{
					var curveName = wolem.gwgtm(certificate.omuhe());
					switch (curveName)
					{
						case "nistp256":
							return "X509v3-ecdsa-sha2-nistp256";
						case "nistp384":
							return "X509v3-ecdsa-sha2-nistp384";
						case "nistp521":
							return "X509v3-ecdsa-sha2-nistp521";
						default:
							throw new System.InvalidOperationException(StringUtil.Format("Unsupported elliptic curve name: '{0}'.", curveName));
					}
				}

				default:
					throw new System.InvalidOperationException(StringUtil.Format("Unsupported key type: {0}.", certificate.voalp));
			}
		}

		/// <summary> 
		/// Gets a <see cref="SshHostKeyAlgorithm"/> constant which identifies the type of public key.
		/// </summary> 
		/// <value>One of the <see cref="SshHostKeyAlgorithm"/> constants.</value>
		public SshHostKeyAlgorithm KeyAlgorithm => GetHostKeyAlgorithm(this.KeyAlgorithmName);

		/// <summary>
		/// Gets the SSH name of the key algorithm of this public key.
		/// </summary>
		public string KeyAlgorithmName
		{
			get { return this.keyAlgorithmName; }
			internal set { this.keyAlgorithmName = value; }
		}

		/// <summary>
		/// Gets the size of the key.
		/// </summary>
		public int KeySize
		{
			get
			{
				if (this.asymmetricKey != null)
				{
					return this.asymmetricKey.KeySize;
				}
				else if (this.certificate != null)
				{
					return this.certificate.gbeoe();
				}
				throw new System.InvalidOperationException("This operation is not supported on this type of objects.");
			}
		}

		/// <summary>
		/// Gets or sets comment.
		/// </summary>
		public string Comment
		{
			get { return this.comment; }
			set { this.comment = value; }
		}

		/// <summary>
		/// Gets the fingerprint of the key.
		/// </summary>
		public SshFingerprint Fingerprint
		{
			get {
				// The fingerprint is computed once from the key bytes and cached. Later changes to
				// the comment do not affect it.
				if (this.fingerprint == null)
				{
					byte[] fingerprintBytes;
					fingerprintBytes = this.GetBytes();
					this.fingerprint = SshFingerprint.FromBytes(fingerprintBytes);
				}

				return this.fingerprint;
			}
		}

		/// <summary>
		/// Gets underlying <see cref="emwfc"/>.
		/// </summary>
		public emwfc GetCertificate()
		{
			return this.certificate;
		}

		/// <summary>
		/// Gets underlying <see cref="CertificateChain"/>.
		/// </summary>
		public CertificateChain GetCertificateChain()
		{
			// Returns null for keys that were not built from a certificate. Otherwise it returns
			// the stored chain, or builds one from the single certificate.
			if (this.certificate == null)
			{
				return null;
			}
			if (this.certificateChain != null)
			{
				return this.certificateChain;
			}
			return CertificateChain.BuildFrom(this.certificate);
		}

		/// <summary>
		/// Returns the <see cref="DSAParameters"/> for this key.
		/// </summary>
		/// <returns>The <see cref="DSAParameters"/> for this key.</returns>
		public DSAParameters GetDSAParameters()
		{
			return this.GetDSAParameters(false);
		}

		/// <summary>
		/// Returns the <see cref="RSAParameters"/> for this key.
		/// </summary>
		/// <returns>The <see cref="RSAParameters"/> for this key.</returns>
		public RSAParameters GetRSAParameters()
		{
			return this.GetRSAParameters(false);
		}

		internal virtual RSAParameters GetRSAParameters(bool includePrivate)
		{
			if (this.certificate != null)
			{
				return this.certificate.boyqs(includePrivate, true);
			}
			else
			{
				// Without a certificate this assumes asymmetricKey is set; a null key would raise
				// NullReferenceException.
				if (this.asymmetricKey.Algorithm != AsymmetricKeyAlgorithmId.RSA)
				{
					throw new CryptographicException("Public key is not an RSA key.");
				}
				if (includePrivate)
				{
					throw new CryptographicException("Can not extract private key from public key.");
				}
				return this.asymmetricKey.GetPublicKey().GetRSAParameters();
			}
		}

		internal virtual DSAParameters GetDSAParameters(bool includePrivate)
		{
			if (this.certificate != null)
			{
				return this.certificate.eydal(includePrivate, true);
			}
			else
			{
				if (this.asymmetricKey.Algorithm != AsymmetricKeyAlgorithmId.DSA)
				{
					throw new CryptographicException("Public key is not a DSA key.");
				}
				if (includePrivate)
				{
					throw new CryptographicException("Can not extract private key from public key.");
				}
				return this.asymmetricKey.GetPublicKey().GetDSAParameters();
			}
		}

		/// <summary>
		/// Returns the public key info of this key.
		/// </summary>
		public PublicKeyInfo GetPublicKeyInfo()
		{
			if (this.certificate != null)
			{
				return PublicKeyInfo.Decode(przdo.qiytt.dznqq(this.certificate.deegy()));
			}
			else
			{
				return this.asymmetricKey.GetPublicKey();
			}
		}

		internal virtual bool IsPrivateKey => false;

		/// <summary>
		/// Saves the public key to a file in SSH2 text format.
		/// </summary>
		/// <param name="path">Destination file path.</param>
		/// <exception cref="ArgumentNullException"><em>path</em> is null.</exception>
		public void SaveToFile(string path)
		{
			this.SaveToFile(path, sgjbp.tiowj);
		}

		/// <summary>
		/// Saves the public key to a file.
		/// </summary>
		/// <param name="path">Destination file path.</param>
		/// <param name="format">Destination format.</param>
		/// <exception cref="ArgumentNullException"><em>path</em> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Unknown destination <em>format</em>.</exception>
		public void SaveToFile(string path, sgjbp format)
		{
			// argument check
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}
			if (this.IsPrivateKey)
			{
				throw new System.InvalidOperationException("Encryption/decryption error or password not specified. Use Password property to specify password.");
			}

			// write to stream
			Stream stream = File.Create(path);
			try
			{
				this.Save(stream, format);
			}
			finally
			{
				if (stream != null)
				{
					stream.Dispose();
				}
			}
		}

		/// <summary>
		/// Saves the public key to a stream in SSH2 text format.
		/// </summary>
		/// <param name="stream">Destination <see cref="Stream"/> object.</param>
		/// <exception cref="ArgumentNullException"><em>stream</em> is null.</exception>
		public void Save(Stream stream)
		{
			this.Save(stream, sgjbp.tiowj);
		}

		/// <summary>
		/// Saves the public key to a stream.
		/// </summary>
		/// <param name="stream">Destination <see cref="Stream"/> object.</param>
		/// <param name="format">Destination format.</param>
		/// <exception cref="ArgumentNullException"><em>stream</em> is null.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Unknown destination <em>format</em>.</exception>
		public void Save(Stream stream, sgjbp format)
		{
			// argument check
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			// Subclasses that hold private keys report true here and cannot be saved through this
			// public-key writer.
			if (this.IsPrivateKey)
			{
				throw new System.InvalidOperationException("Encryption/decryption error or password not specified. Use Password property to specify password.");
			}

			string commentString = this.Comment;
			if (string.IsNullOrEmpty(commentString))
			{
				commentString = "Public key";
			}

			byte[] temp;
			switch (format)
			{
				case sgjbp.tiowj:
				{
					var data = this.GetBytes();
					var sb = new StringBuilder();

					// print header
					sb.AppendFormat("{0}\n", Ssh2Begin);

					// print comment
					sb.AppendFormat("{0} \"{1}\"\n", CommentTag, commentString.Replace("\"", "\\\""));

					// print key in base64
					int rowSize = 48;
					for (int i = 0; i < data.Length; i += rowSize)
					{
						string base64Row = Convert.ToBase64String(data, i, Math.Min(rowSize, data.Length - i));

						// print row
						sb.AppendFormat("{0}\n", base64Row);
					}

					// print footer
					sb.AppendFormat("{0}\n", Ssh2End);

					temp = EncodingTools.UTF8.GetBytes(sb.ToString());
					break;
				}

				case sgjbp.dibac:
					temp = this.GetBytes();
					break;

				// The public key info format writes straight to the stream and skips the common
				// write at the end.
				case sgjbp.vhyaa:
					this.GetPublicKeyInfo().Save(stream);
					return;

				default:
					throw new ArgumentOutOfRangeException("format", StringUtil.Format("Unknown format: {0}.", format));
			}

			stream.Write(temp, 0, temp.Length);
		}

		/// <summary>
		/// Gets the public key as a byte array in SSH format.
		/// </summary>
		public byte[] GetBytes()
		{
			return this.GetKeyData();
		}

		internal byte[] GetCertificateBytes(string signAlgName)
		{
			byte[] buf;
			// Only the ECDSA and rsa2048 certificate names use the chain encoding; every other
			// name returns the plain key bytes.
			if (!signAlgName.StartsWith("X509v3-ecdsa-sha2-", StringComparison.Ordinal) &&
				!signAlgName.StartsWith("X509v3-rsa2048-sha256", StringComparison.Ordinal))
			{
				return this.GetBytes();
			}

			var chain = this.GetCertificateChain();
			if (chain == null || chain.LeafCertificate == null)
			{
				throw new CryptographicException("Invalid public key parameters.");
			}

			var subjectCount = chain.Count;
			var output = new PacketStream();

			// Writes the name, the certificate count, each certificate as a length-prefixed
			// string, and finally a zero count.
			output.Write(signAlgName);               // cert sign algorithm
			output.Write((uint)subjectCount);        // number of certificates in chain
			for (int i = 0; i < subjectCount; i++)
			{
				buf = chain[i].cdrgx();
				output.WriteBlock(buf);
			}

			output.Write(0);

			return output.ToArray();
		}

		/// <summary>
		/// Loads public keys from a file in OpenSSH <b>authorized keys</b> format.
		/// </summary>
		/// <param name="path">Path and name of the file to load.</param>
		/// <returns>Returns an array of keys.</returns>
		/// <exception cref="CryptographicException">Public key can not be loaded.</exception>
		/// <remarks>
		/// Each non-empty line holds one key as an algorithm name followed by Base64-encoded key data and an optional comment.
		/// </remarks>
		public static SshPublicKey[] LoadAuthorizedKeys(string path)
		{
			using (var stream = File.OpenRead(path))
			{
				return LoadAuthorizedKeys(stream);
			}
		}

		/// <summary>
		/// Loads public keys from a stream in OpenSSH <b>authorized keys</b> format.
		/// </summary>
		/// <param name="stream">Stream to load keys from.</param>
		/// <returns>Returns an array of keys.</returns>
		/// <exception cref="CryptographicException">Public key can not be loaded.</exception>
		/// <remarks>
		/// Each non-empty line holds one key as an algorithm name followed by Base64-encoded key data and an optional comment.
		/// </remarks>
		public static SshPublicKey[] LoadAuthorizedKeys(Stream stream)
		{
			var publicKeys = new System.Collections.Generic.List<SshPublicKey>();

			int lineNumber = 0;
			using (var reader = new StreamReader(stream, EncodingTools.UTF8))
			{
				for (;;)
				{
					var line = reader.ReadLine();
					if (line == null)
					{
						// An empty or blank-only input counts as an error rather than returning an
						// empty array.
						if (publicKeys.Count == 0)
						{
							throw new CryptographicException("No public keys found.");
						}

						return publicKeys.ToArray();
					}

					lineNumber++;

					// trim
					line = line.Trim();
					if (line.Length == 0)
					{
						continue;
					}

					// get algorithm token
					int position = line.IndexOf(' ');

					if (position < 0)
					{
						throw new CryptographicException("Invalid content at line " + lineNumber.ToString() + ".");
					}

					// extract key from the end of line
					int position2 = line.IndexOf(' ', position + 5);

					if (position2 < 0)
					{
						position2 = line.Length;
					}

					byte[] buf;
					try
					{
						buf = Convert.FromBase64String(line.Substring(position + 1, position2 - position - 1).Trim());
					}
					catch (FormatException e)
					{
						throw new CryptographicException("Invalid key data at line " + lineNumber.ToString() + ".", e);
					}

					try
					{
						publicKeys.Add(new SshPublicKey(buf));
					}
					catch (CryptographicException e)
					{
						throw new CryptographicException("Malformed public key data at line " + lineNumber.ToString() + ".", e);
					}
				}
			}
		}

		/// <summary>
		/// Loads a public key from a string in OpenSSH <b>authorized keys</b> format.
		/// </summary>
		/// <param name="value">String to load the key from.</param>
		/// <returns>Returns public key.</returns>
		/// <exception cref="CryptographicException">Public key can not be loaded.</exception>
		public static SshPublicKey ParseAuthorizedKey(string value)
		{
			var text = value.Trim();

			if (text.Length == 0)
			{
				throw new CryptographicException("Invalid public key content.");
			}

			// get algorithm token
			int position = text.IndexOf(' ');

			// A value with no space is taken to be bare base64 key data with no algorithm token in
			// front.
			if (position > 0)
			{
				// extract key from the end of line
				int position2 = text.IndexOf(' ', position + 5);

				if (position2 < 0)
				{
					position2 = text.Length;
				}

				text = text.Substring(position + 1, position2 - position - 1).Trim();
			}

			byte[] buf;
			try
			{
				buf = Convert.FromBase64String(text);
			}
			catch (FormatException)
			{
				throw new CryptographicException("Invalid public key content after decoding.");
			}

			try
			{
				return new SshPublicKey(buf);
			}
			catch (CryptographicException e)
			{
				throw new CryptographicException("Malformed public key data.", e);
			}
		}

		private byte[] GetRawPublicKey()
		{
			if (this.certificate != null)
			{
				throw new System.InvalidOperationException("Encryption/decryption error or password not specified. Use Password property to specify password.");
			}

			switch (this.asymmetricKey.Algorithm)
			{
				case AsymmetricKeyAlgorithmId.ECDsa:
				case AsymmetricKeyAlgorithmId.EdDsa:
					return this.asymmetricKey.GetRawPublicKey();

				default:
					throw new CryptographicException("Unsupported algorithm.");
			}
		}

		internal virtual byte[] GetKeyData()
		{
			return this.keyData;
		}

		internal byte[] EncodeSshPublicKey()
		{
			// return key in SSH-2 format
			var output = new PacketStream();
			output.Write(this.KeyAlgorithmName);

			switch (this.KeyAlgorithmName)
			{
				case "ssh-rsa":
				{
					var key = this.GetRSAParameters(false);
					output.WriteBigInt(key.Exponent);
					output.WriteBigInt(key.Modulus);
					return output.ToArray();
				}

				case "ssh-dss":
				{
					var key = this.GetDSAParameters(false);
					output.WriteBigInt(key.P);
					output.WriteBigInt(key.Q);
					output.WriteBigInt(key.G);
					output.WriteBigInt(key.Y);
					return output.ToArray();
				}

				case "ecdsa-sha2-nistp256":
				case "ecdsa-sha2-nistp384":
				case "ecdsa-sha2-nistp521":
				case "ecdsa-sha2-secp256k1":
				{
					var curve = this.GetRawPublicKey();
					// Substring(11) strips "ecdsa-sha2-", leaving the curve identifier, for
					// example "nistp256".
					output.Write(this.KeyAlgorithmName.Substring(11));
					output.WriteBlock(curve);
					return output.ToArray();
				}

				case "ssh-ed25519":
				{
					var publicKey = this.GetRawPublicKey();
					output.WriteBlock(publicKey);
					return output.ToArray();
				}

				case "X509v3-sign-rsa":
				case "X509v3-sign-dss":
				case "X509v3-ecdsa-sha2-nistp256":
				case "X509v3-ecdsa-sha2-nistp384":
				case "X509v3-ecdsa-sha2-nistp521":
					return this.certificate.cdrgx();
			}

			throw new System.InvalidOperationException("Cannot extract public key from an unknown key.");
		}

		/// <summary>
		/// Accepts a DSA signature of at most 40 bytes and rebuilds it into a fixed 40-byte buffer
		/// before verifying with SHA-1, so r and s each take 20 bytes. Anything longer than 40
		/// bytes is rejected outright.
		/// </summary>
		static bool VerifyDsaSignature(AsymmetricKeyAlgorithm key, byte[] value, byte[] signature)
		{
			int signatureSize = signature.Length;
			if (signatureSize > 40)
			{
				return false;
			}

			if (signatureSize == 40)
			{
				return key.VerifyHash(value, SignatureHashAlgorithm.SHA1, signature);
			}

			// When the signature is shorter than 40 bytes, each candidate split puts the missing
			// leading zero bytes in front of r or s. For example, 38 bytes gives size 2, so i runs
			// 0..2 and tries three placements of the two missing zeros.
			if (signatureSize >= 20)
			{
				int size = 40 - signatureSize;
				for (int i = 0; i <= size; i++)
				{
					var buffer = new byte[40];
					// The first 20 - i bytes go at offset i, which zero-fills the front of r; the
					// rest fill s, ending exactly at byte 40.
					Array.Copy(signature, 0, buffer, i, 20 - i);
					Array.Copy(signature, 20 - i, buffer, 60 - signatureSize - i, signatureSize - 20 + i);
					if (key.VerifyHash(value, SignatureHashAlgorithm.SHA1, buffer))
					{
						return true;
					}
				}
			}
			// Further candidates pad only in front of r, copying the last i bytes to the end of
			// the buffer. This loop runs only when the signature is at most 20 bytes.
			for (int i = 0; i <= signatureSize && signatureSize <= 20; i++)
			{
				var buffer = new byte[40];
				Array.Copy(signature, 0, buffer, 20 - signatureSize + i, signatureSize - i);
				Array.Copy(signature, signatureSize - i, buffer, 40 - i, i);
				if (key.VerifyHash(value, SignatureHashAlgorithm.SHA1, buffer))
				{
					return true;
				}
			}
			return false;
		}

		private static string DecodeSshPublicKey(byte[] buf, out AsymmetricKeyAlgorithm key, out emwfc certificate)
		{
			try
			{
				// Reading past the end of the blob surfaces as InvalidOperationException, which is
				// rethrown below as a CryptographicException.
				var input = new PacketStream(buf);

				var header = input.ReadString();

				switch (header)
				{
					case "ssh-rsa":
					{
						var publicKey = new RSAParameters
						{
							Exponent = input.ReadBigInt(),
							Modulus = input.ReadBigInt()
						};
						key = new AsymmetricKeyAlgorithm();
						key.ImportKey(publicKey);
						certificate = null;
						return header;
					}

					case "ssh-dss":
					{
						var publicKey = new DSAParameters
						{
							P = input.ReadBigInt(),
							Q = input.ReadBigInt(),
							G = input.ReadBigInt(),
							Y = input.ReadBigInt()
						};
						key = new AsymmetricKeyAlgorithm();
						key.ImportKey(publicKey);
						certificate = null;
						return header;
					}

					case "ecdsa-sha2-nistp256":
					case "ecdsa-sha2-nistp384":
					case "ecdsa-sha2-nistp521":
					case "ecdsa-sha2-secp256k1":
					{
						var curveName = wolem.vqmmu(header);
						key = wibel.ReadPublicKey(AsymmetricKeyAlgorithmId.ECDsa, curveName, input);
						certificate = null;
						return header;
					}

					case "ssh-ed25519":
					{
						var publicKey = input.ReadBlock();
						key = new AsymmetricKeyAlgorithm();
						// Ed25519 reads the raw key string without the mpint handling that RSA and
						// DSA use.
						key.ImportKey(AsymmetricKeyAlgorithmId.EdDsa, "Ed25519", publicKey, AsymmetricKeyFormat.RawPublicKey);
						certificate = null;
						return header;
					}

					default:
						throw new CryptographicException("Unknown public key algorithm.");
				}
			}
			catch (System.InvalidOperationException e)
			{
				throw new CryptographicException("Public key is in invalid format.", e);
			}
		}

#pragma warning restore 1591

		/// <exclude/>
		[Obsolete("This method is no longer supported.", true)]
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public bool VerifyMessage(byte[] data, byte[] signature, SignatureHashAlgorithm algorithm)
		{
			throw new NotImplementedException("This method is no longer supported.");
		}

		internal bool VerifySignature(byte[] message, byte[] signatureData, string signatureAlgorithm)
		{
			var reader = new PacketStream(signatureData);
			var header = reader.ReadString();
			var signature = reader.ReadBlock();

			// Allows two mismatches. "X509v3-rsa2048-sha256" accepts a signature header of
			// "rsa2048-sha256". "ssh-rsa" accepts any "rsa-" header and then uses that header's
			// hash. Any other mismatch goes on with the requested algorithm.
			if (signatureAlgorithm != header)
			{
				if (signatureAlgorithm == "X509v3-rsa2048-sha256")
				{
					string sigHeader = signatureAlgorithm.Substring("X509v3-".Length);
					if (header != sigHeader)
					{
						return false;
					}
				}
				else if (signatureAlgorithm == "ssh-rsa" && header.StartsWith("rsa-", StringComparison.InvariantCulture))
				{
					signatureAlgorithm = header;
				}
			}

			HashingAlgorithmId algorithmId = GetHashingAlgorithm(signatureAlgorithm);
			// MD5 is the fallback for unknown names, so an unrecognized algorithm throws here
			// instead of being verified.
			if (algorithmId == HashingAlgorithmId.MD5)
			{
				throw ubalp.vbvzl.CreateArgumentException("Unsupported signature hash algorithm", signatureAlgorithm, "signatureAlgorithm");
			}

			var format = new SignatureParameters
			{
				Format = SignatureFormat.Raw,
				HashAlgorithm = algorithmId
			};

			switch (signatureAlgorithm)
			{
				case "ssh-rsa":
				case "rsa-sha2-256":
				case "rsa-sha2-512":
				case "ssh-rsa-sha256@ssh.com":
				{
					if (this.asymmetricKey == null || this.asymmetricKey.Algorithm != AsymmetricKeyAlgorithmId.RSA)
					{
						return false;
					}
					return this.asymmetricKey.VerifyMessage(message, signature, format);
				}

				case "ssh-dss":
				{
					if (this.asymmetricKey == null || this.asymmetricKey.Algorithm != AsymmetricKeyAlgorithmId.DSA)
					{
						return false;
					}

					// The SHA-1 digest is computed here, so VerifyDsaSignature is given a hash
					// rather than the message.
					var digest = new HashingAlgorithm(HashingAlgorithmId.SHA1).ComputeHash(message);
					return VerifyDsaSignature(this.asymmetricKey, digest, signature);
				}

				case "ecdsa-sha2-nistp256":
				case "ecdsa-sha2-nistp384":
				case "ecdsa-sha2-nistp521":
				case "ecdsa-sha2-secp256k1":
				{
					if (this.asymmetricKey == null || this.asymmetricKey.Algorithm != AsymmetricKeyAlgorithmId.ECDsa)
					{
						return false;
					}

					// The SSH signature blob is converted using the key size before raw
					// verification.
					signature = wibel.DecodeSignature(signature, this.asymmetricKey.KeySize);
					return this.asymmetricKey.VerifyMessage(message, signature, format);
				}

				case "X509v3-ecdsa-sha2-nistp256":
				case "X509v3-ecdsa-sha2-nistp384":
				case "X509v3-ecdsa-sha2-nistp521":
				{
					if (this.certificate == null || this.certificate.voalp != CertificateKeyAlgorithm.ECDsa)
					{
						return false;
					}

					signature = wibel.DecodeSignature(signature, this.certificate.gbeoe());
					return this.certificate.snsho(message, signature, format);
				}

				case "X509v3-rsa2048-sha256":
				{
					// RSA certificate signatures under the rsa2048 name need a key of at least
					// 2048 bits.
					if (this.certificate == null || this.certificate.voalp != CertificateKeyAlgorithm.RSA || this.certificate.gbeoe() < 2048)
					{
						return false;
					}
					return this.certificate.snsho(message, signature, format);
				}

				case "ssh-ed25519":
				{
					if (this.asymmetricKey == null || this.asymmetricKey.Algorithm != AsymmetricKeyAlgorithmId.EdDsa)
					{
						return false;
					}
					return this.asymmetricKey.VerifyMessage(message, signature, format);
				}

				case "X509v3-sign-rsa":
				case "X509v3-sign-rsa-sha256@ssh.com":
				{
					if (this.certificate == null || this.certificate.voalp != CertificateKeyAlgorithm.RSA)
					{
						return false;
					}
					return this.certificate.snsho(message, signature, format);
				}

				case "X509v3-sign-dss":
				{
					if (this.certificate == null || this.certificate.voalp != CertificateKeyAlgorithm.DSA)
					{
						return false;
					}
					return this.certificate.snsho(message, signature, format);
				}
			}

			return false;
		}

		internal static SshPublicKey CreateFromCertificateData(byte[] key, string algorithm)
		{
			// The ECDSA and rsa2048 names carry a chain in the form of a name, a certificate count
			// and length-prefixed certificates. Other X509v3 names carry a single DER certificate.
			if (algorithm.StartsWith("X509v3-ecdsa-sha2-", StringComparison.Ordinal) ||
				algorithm.StartsWith("X509v3-rsa2048-sha256", StringComparison.Ordinal))
			{
				var input = new PacketStream(key);
				input.ReadString();

				int count = input.ReadInt32();
				if (count == 0)
				{
					throw new SshException(SshExceptionStatus.ProtocolError, "Invalid public key content.");
				}

				// Read collection of X.509 certificates
				var chain = new CertificateChain();
				for (; count > 0; count--)
				{
					var cert = new emwfc(input.ReadBlock());
					chain.Add(cert);
				}
				var first = chain.LeafCertificate;

				// Returns null, not an exception, when the leaf certificate's key type or curve
				// does not match the negotiated name.
				if (first.voalp != GetCertificateKeyAlgorithm(algorithm))
				{
					return null;
				}

				if (first.voalp == CertificateKeyAlgorithm.ECDsa)
				{
					var curveName = first.yiusb();
					switch (curveName)
					{
						// Curve OIDs: 1.2.840.10045.3.1.7 is P-256, 1.3.132.0.34 is P-384 and
						// 1.3.132.0.35 is P-521.
						case "1.2.840.10045.3.1.7":
							if (algorithm != "X509v3-ecdsa-sha2-nistp256")
							{
								return null;
							}
							break;
						case "1.3.132.0.34":
							if (algorithm != "X509v3-ecdsa-sha2-nistp384")
							{
								return null;
							}
							break;
						case "1.3.132.0.35":
							if (algorithm != "X509v3-ecdsa-sha2-nistp521")
							{
								return null;
							}
							break;
						default:
							return null;
					}
				}
				return new SshPublicKey(chain);
			}

			var publicKey = new emwfc(key);
			if (algorithm.StartsWith("X509v3-sign-rsa", StringComparison.Ordinal))
			{
				if (publicKey.voalp != CertificateKeyAlgorithm.RSA)
				{
					return null;
				}
			}
			else if (algorithm == "X509v3-sign-dss")
			{
				if (publicKey.voalp != CertificateKeyAlgorithm.DSA)
				{
					return null;
				}
			}
			else
			{
				return null;
			}
			return new SshPublicKey(publicKey);
		}

		static CertificateKeyAlgorithm GetCertificateKeyAlgorithm(string prefix)
		{
			switch (prefix)
			{
				case "X509v3-rsa2048-sha256":
				case "X509v3-sign-rsa-sha256@ssh.com":
				case "X509v3-sign-rsa":
					return CertificateKeyAlgorithm.RSA;
				case "X509v3-sign-dss":
					return CertificateKeyAlgorithm.DSA;
				case "X509v3-ecdsa-sha2-nistp256":
				case "X509v3-ecdsa-sha2-nistp384":
				case "X509v3-ecdsa-sha2-nistp521":
					return CertificateKeyAlgorithm.ECDsa;
				default:
					return (CertificateKeyAlgorithm)(-1);
			}
		}

		/// <summary>
		/// Indicates whether an object is equal to the key.
		/// </summary>
		/// <param name="value">Object to compare with.</param>
		/// <returns>Returns <b>true</b> if both objects represent the same key; otherwise, <b>false</b>.</returns>
		public override bool Equals(object value)
		{
			if (this == value)
			{
				return true;
			}
			var other = value as SshPublicKey;
			if (other == null)
			{
				return false;
			}
			return this.Equals(other);
		}

		/// <summary>
		/// Indicates whether the key is equal to another key.
		/// </summary>
		public bool Equals(SshPublicKey value)
		{
			if ((object)value == null)
			{
				return false;
			}
			var o1 = this.GetBytes();
			var o2 = value.GetBytes();
			return Rebex.Helpers.ArrayUtils.Compare(o1, o2);
		}

		/// <summary>
		/// Gets a hash code for the key.
		/// </summary>
		/// <returns>Returns a hash code.</returns>
		public override int GetHashCode()
		{
			// Taking the first four bytes of the SSH blob makes this the length prefix of the
			// algorithm name, so keys of the same type often share a hash code. It stays
			// consistent with Equals because both use the key bytes.
			var data = this.keyData;
			if (data != null && data.Length >= 4)
			{
				return BitConverter.ToInt32(data, 0);
			}
			return 0;
		}
	}
}
#endregion
