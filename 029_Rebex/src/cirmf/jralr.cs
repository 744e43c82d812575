using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace cirmf
{
	/// <summary>
	/// Represents a public key.
	/// </summary>
	public class jralr
	{
		private const string begin = "---- BEGIN SSH2 PUBLIC KEY ----";
		private const string end = "---- END SSH2 PUBLIC KEY ----";
		private const string beginPem = "-----BEGIN PUBLIC KEY-----";
		private const string endPem = "-----END PUBLIC KEY-----";
		private const string comment = "Comment:";

		private string m_comment;
		private qpgkn m_fingerprint;
		private byte[] m_rawKey;
		internal dweux m_key;
		internal jxknj m_cert;
		internal dnbtu m_chain;
		private string m_algorithm;

		/// <summary>Initializes an empty instance of the <see cref="jralr"></see> class.</summary>
		internal jralr()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="jralr"></see> class and loads the specified public key from a byte array.
		/// </summary>
		/// <param name="key">The byte array that contains the public key.</param>
		public jralr(byte[] key)
		{
			if (key == null)
				throw new ArgumentNullException(nameof(key));

			// A leading '-' marks SSH2 or PEM text, which goes through the stream parser. A
			// leading '0' (0x30, the DER SEQUENCE tag) is read as a DER public key info. Anything
			// else is taken as a binary SSH key blob.
			if (key[0] != '-')
			{
				var comFormat = key[0] == '0';
				Parse(key, comFormat);
				return;
			}

			Parse(new MemoryStream(key, false));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="jralr"></see> class and loads the specified public key from a file.
		/// </summary>
		/// <param name="path">Path to a file that needs to be loaded.</param>
		public jralr(string path)
		{
			if (path == null)
				throw new ArgumentNullException(nameof(path));

			using (Stream stream = hvvur.nyilh(path))
			{
				Parse(stream);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="jralr"></see> class and loads the specified public key from a stream.
		/// </summary>
		/// <param name="stream">Stream that needs to be loaded.</param>
		public jralr(Stream stream)
		{
			if (stream == null)
				throw new ArgumentNullException(nameof(stream));

			Parse(stream);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="jralr"></see> class that will contain the specified certificate.
		/// </summary>
		/// <param name="certificate">Certificate.</param>
		public jralr(jxknj certificate)
		{
			if (certificate == null)
				throw new ArgumentNullException(nameof(certificate));

			AlgorithmName = GetSshPublicKeyAlgorithmName(certificate);
			m_cert = certificate;
			m_chain = dnbtu.asgbd(certificate);
			m_rawKey = certificate.zzwry();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="jralr"></see> class that will contain the specified certificate chain.
		/// </summary>
		/// <param name="chain">Certificate chain.</param>
		public jralr(dnbtu chain)
		{
			if (chain == null)
				throw new ArgumentNullException(nameof(chain));

			jxknj certificate = chain.mqjhq;
			if (chain.mqjhq == null)
				throw new InvalidOperationException("The certificate chain is empty.");

			AlgorithmName = GetSshPublicKeyAlgorithmName(certificate);
			m_cert = certificate;
			m_chain = chain;
			m_rawKey = certificate.zzwry();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="jralr"></see> class that will contain the specified public key info.
		/// </summary>
		/// <param name="publicKeyInfo">Public key info.</param>
		public jralr(njbjm publicKeyInfo)
		{
			if (publicKeyInfo == null)
				throw new ArgumentNullException(nameof(publicKeyInfo));

			var key = new dweux();
			key.uemze(publicKeyInfo);
			Load(key);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="jralr"></see> class that will contain the specified key.
		/// </summary>
		/// <param name="key">Key.</param>
		public jralr(System.Security.Cryptography.AsymmetricAlgorithm key)
		{
			if (key == null)
				throw new ArgumentNullException(nameof(key));

			Load(dweux.padvr(key, false));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="jralr"></see> class that will contain the specified key.
		/// </summary>
		/// <param name="key">Key.</param>
		public jralr(dweux key)
		{
			if (key == null)
				throw new ArgumentNullException(nameof(key));

			// we need just the public key, while the key can also hold the private key
			if (key.sjmvb)
			{
				var pub = key.lrosc();
				key = new dweux();
				key.uemze(pub);
			}

			Load(key);
		}

		void Load(dweux key)
		{
			var algorithm = GetSshPublicKeyAlgorithmName(key);
			AlgorithmName = algorithm;
			m_key = key;
			m_rawKey = CreateRawPublicKey();
		}

		void Parse(byte[] bytePublicKey, bool comFormat)
		{
			if (comFormat)
			{
				var info = new njbjm();
				info.rbcnc(new MemoryStream(bytePublicKey, false));
				var key = new dweux();
				key.uemze(info);
				Load(key);
				return;
			}

			m_rawKey = bytePublicKey;
			AlgorithmName = ParseSshPublicKey(bytePublicKey, out m_key, out m_cert);
		}

		void Parse(Stream stream)
		{
			// The buffer holds at most 32767 bytes. A read that fills it cannot be told apart from
			// truncated input, so it is rejected below.
			byte[] buffer = new byte[0x7fff];

			int bytesRead = bbzmb.yrsck(stream, buffer, 0, buffer.Length);
			if (bytesRead >= 0x7fff)
				throw new CryptographicException("Key data is too long.");

			if (bytesRead == 0)
				throw new CryptographicException("Key data is empty.");

			string keyData = rrtkz.lddof.GetString(buffer, 0, bytesRead);
			// Removing CR first leaves LF as the only line break, so the header, footer and
			// comment logic only has to handle '\n'.
			keyData = keyData.Replace("\r", "").Trim().Trim('\n').Trim();

			bool comFormat = false;
			byte[] key;
			// Determine whether the key is in base-64 format and load
			if (keyData.StartsWith("----"))
			{
				// The bytes are checked here rather than the decoded string, because a non-ASCII
				// byte may already have been replaced during decoding.
				for (int i = 0; i < bytesRead; ++i)
				{
					// Too large byte indicates, that ASCII conversion was wrong. It means that not an ASCII text was given.
					if (buffer[i] >= 127)
						throw new CryptographicException("Invalid key format.");
				}

				// Remove the header and footer, and convert from base-64.
				key = DecodeSshKey(keyData, out m_comment, out comFormat);
			}
			else
			{
				// The input does not start with "----", so it is taken to be binary. Only the
				// bytes actually read are copied, so the blob length is exact.
				key = new byte[bytesRead];
				Array.Copy(buffer, key, bytesRead);
			}

			Parse(key, comFormat);
		}

		/// <summary>
		/// Strips the SSH2 or PEM armour and returns the base-64 payload. comFormat is true only
		/// for PEM, whose payload is DER public key info rather than an SSH blob.
		/// </summary>
		private static byte[] DecodeSshKey(string keyData, out string formatComment, out bool comFormat)
		{
			bool hasBegin = keyData.StartsWith(begin, StringComparison.Ordinal);
			string headerStr;
			string footerStr;
			if (hasBegin)
			{
				// SSH2 Public key: ---- BEGIN SSH2 PUBLIC KEY ----
				headerStr = begin;
				footerStr = end;
				comFormat = false;
			}
			else if (keyData.StartsWith(beginPem, StringComparison.Ordinal))
			{
				// PEM Public key: -----BEGIN PUBLIC KEY-----
				headerStr = beginPem;
				footerStr = endPem;
				comFormat = true;
			}
			else
			{
				// Neither SSH2, nor PEM public key format.
				throw new CryptographicException("Invalid key format.");
			}

			if (!keyData.EndsWith(footerStr, StringComparison.Ordinal))
				throw new CryptographicException("Invalid key format.");

			// The extra -1 also drops the line break just before the footer. For example, 40
			// characters with a 31-character header and 29-character footer leave nothing after
			// that break is removed.
			keyData = keyData.Substring(headerStr.Length,
				keyData.Length - headerStr.Length - footerStr.Length - 1);
			keyData = keyData.Trim().Trim('\n').Trim();
			// An SSH2 "Comment:" header runs to the first line break. Only the first such header
			// line is consumed.
			if (keyData.StartsWith(comment))
			{
				int endOfLine = keyData.IndexOf('\n');

				formatComment = keyData.Substring(comment.Length, endOfLine - comment.Length).Trim();
				// A quoted comment has its outer quotes removed and each doubled quote turned back
				// into one. This is the reverse of the escaping done in Save.
				if (formatComment.Length >= 2 && formatComment[0] == '"' && formatComment[formatComment.Length - 1] == '"')
				{
					// unwrap & unquote string
					formatComment = formatComment.Substring(1, formatComment.Length - 2).Replace("\"\"", "\"");
				}

				keyData = keyData.Substring(endOfLine + 1);
				keyData = keyData.Trim().Trim('\n').Trim();
			}
			else
			{
				formatComment = null;
			}

			byte[] key;
			try
			{
				key = Convert.FromBase64String(keyData);
			}
			catch (FormatException ex)
			{
				throw new CryptographicException(
					"Invalid Base64 key data.", ex);
			}
			return key;
		}

		/// <summary>
		/// MD5 is never returned for a known name. It serves as the "unknown algorithm" result that
		/// VerifyRfc4253 rejects.
		/// </summary>
		internal static HashingAlgorithmId GetHashingAlgorithmId(string sshAlgorithmName)
		{
			switch (sshAlgorithmName)
			{
				case "ssh-rsa":
				case "ssh-dss":
				case "x509v3-sign-rsa":
				case "x509v3-sign-dss":
					return HashingAlgorithmId.SHA1;

				case "rsa-sha2-256":
				case "ssh-rsa-sha256@ssh.com":
				case "ecdsa-sha2-nistp256":
				case "ecdsa-sha2-1.3.132.0.10":
				case "x509v3-rsa2048-sha256":
				case "x509v3-ecdsa-sha2-nistp256":
				case "x509v3-sign-rsa-sha256@ssh.com":
					return HashingAlgorithmId.SHA256;

				case "ssh-rsa-sha384@ssh.com":
				case "ecdsa-sha2-nistp384":
				case "x509v3-ecdsa-sha2-nistp384":
					return HashingAlgorithmId.SHA384;

				case "rsa-sha2-512":
				case "ssh-rsa-sha512@ssh.com":
				case "ecdsa-sha2-nistp521":
				case "x509v3-ecdsa-sha2-nistp521":
				case "ssh-ed25519":
					return HashingAlgorithmId.SHA512;
			}
			return HashingAlgorithmId.MD5;
		}

		/// <summary>
		/// Every x509v3-* name maps to Certificate regardless of the key type inside. Unknown names
		/// give None rather than throwing.
		/// </summary>
		internal static SshHostKeyAlgorithm GetHostKeyAlgorithm(string sshAlgorithmName)
		{
			switch (sshAlgorithmName)
			{
				case "ssh-rsa":
				case "rsa-sha2-256":
				case "rsa-sha2-512":
				case "ssh-rsa-sha256@ssh.com":
					return SshHostKeyAlgorithm.RSA;

				case "ssh-dss":
					return SshHostKeyAlgorithm.DSS;

				case "x509v3-sign-rsa":
				case "x509v3-sign-dss":
				case "x509v3-rsa2048-sha256":
				case "x509v3-sign-rsa-sha256@ssh.com":
				case "x509v3-ecdsa-sha2-nistp256":
				case "x509v3-ecdsa-sha2-nistp384":
				case "x509v3-ecdsa-sha2-nistp521":
					return SshHostKeyAlgorithm.Certificate;

				case "ssh-ed25519":
					return SshHostKeyAlgorithm.ED25519;

				case "ecdsa-sha2-nistp256":
					return SshHostKeyAlgorithm.ECDsaNistP256;

				case "ecdsa-sha2-nistp384":
					return SshHostKeyAlgorithm.ECDsaNistP384;

				case "ecdsa-sha2-nistp521":
					return SshHostKeyAlgorithm.ECDsaNistP521;

				case "ecdsa-sha2-1.3.132.0.10":
					return SshHostKeyAlgorithm.ECDsaSecp256k1;
			}

			return SshHostKeyAlgorithm.None;
		}

		/// <summary>
		/// Gets the name of the SSH public key algorithm for the specified key.
		/// </summary>
		/// <returns>Name of the public key algorithm.</returns>
		internal string GetSshPublicKeyAlgorithmName(dweux key)
		{
			switch (key.ulpiz)
			{
				case AsymmetricKeyAlgorithmId.RSA:
					return "ssh-rsa";
				case AsymmetricKeyAlgorithmId.DSA:
					return "ssh-dss";
				case AsymmetricKeyAlgorithmId.EdDsa:
					return "ssh-ed25519";
				case AsymmetricKeyAlgorithmId.ECDsa:
					var curve = tvblm.oexdo(key.lrosc().cigqp);
					switch (curve)
					{
						case "nistp256":
							return "ecdsa-sha2-nistp256";
						case "nistp384":
							return "ecdsa-sha2-nistp384";
						case "nistp521":
							return "ecdsa-sha2-nistp521";
					}

					throw new InvalidOperationException(cvhrb.xyvnq("Unsupported curve: {0}.", curve));
				default:
					throw new ArgumentException("Algorithm is not supported.", nameof(key));
			}
		}

		/// <summary>
		/// Gets the name of the SSH certificate algorithm for the specified certificate.
		/// </summary>
		/// <returns>Name of the certificate algorithm.</returns>
		internal static string GetSshPublicKeyAlgorithmName(jxknj certificate)
		{
			// Always returns the legacy single-certificate names, never x509v3-rsa2048-sha256. The
			// chain formats are chosen per call through GetBlob(string).
			switch (certificate.rxjhb)
			{
				case KeyAlgorithm.RSA:
					return "x509v3-sign-rsa";
				case KeyAlgorithm.DSA:
					return "x509v3-sign-dss";
				case KeyAlgorithm.ECDsa:
					var curve = tvblm.oexdo(certificate.kgmhs().cigqp);
					switch (curve)
					{
						case "nistp256":
							return "x509v3-ecdsa-sha2-nistp256";
						case "nistp384":
							return "x509v3-ecdsa-sha2-nistp384";
						case "nistp521":
							return "x509v3-ecdsa-sha2-nistp521";
					}

					throw new InvalidOperationException(cvhrb.xyvnq("Unsupported curve: {0}.", curve));
				default:
					throw new InvalidOperationException(cvhrb.xyvnq("Unsupported key algorithm: {0}.", certificate.rxjhb));
			}
		}

		/// <summary>
		/// Gets the host key algorithm of this public key.
		/// </summary>
		public SshHostKeyAlgorithm HostKeyAlgorithm
		{
			get { return GetHostKeyAlgorithm(AlgorithmName); }
		}

		/// <summary>
		/// Gets the name of the SSH public key algorithm.
		/// </summary>
		public string AlgorithmName
		{
			get { return m_algorithm; }
			internal set { m_algorithm = value; }
		}

		/// <summary>
		/// Gets key size in bits.
		/// </summary>
		/// <exception cref="InvalidOperationException"><see cref="jralr"></see> instance does not contain any key.</exception>
		/// <returns>Key size in bits.</returns>
		public int KeySize
		{
			get
			{
				if (m_key != null)
					return m_key.qfvgj;

				if (m_cert != null)
					return m_cert.mrhbv();

				throw new InvalidOperationException("No key is loaded.");
			}
		}

		/// <summary>
		/// Gets or sets the comment of the key.
		/// </summary>
		/// <returns>Comment of the key.</returns>
		public string Comment
		{
			get { return m_comment; }
			set { m_comment = value; }
		}

		/// <summary>
		/// Gets the fingerprint of the key.
		/// </summary>
		/// <returns>The key fingerprint.</returns>
		public qpgkn Fingerprint
		{
			get
			{
				// The fingerprint is computed once from the blob and cached. Later changes to the
				// key are not reflected in it.
				if (m_fingerprint == null)
				{
					byte[] blobBytes = GetBlob();
					m_fingerprint = qpgkn.zqlzp(blobBytes);
				}

				return m_fingerprint;
			}
		}

		/// <summary>
		/// Gets the underlying certificate.
		/// </summary>
		/// <returns>The underlying certificate or null.</returns>
		public jxknj GetCertificate()
		{
			return m_cert;
		}

		/// <summary>
		/// Gets the underlying certificate chain.
		/// </summary>
		/// <returns>The underlying certificate chain or null.</returns>
		public dnbtu GetCertificateChain()
		{
			// If no chain was given, a one-certificate chain is built on each call and is not
			// stored.
			if (m_cert == null)
				return null;

			if (m_chain == null)
				return dnbtu.asgbd(m_cert);

			return m_chain;
		}

		/// <summary>
		/// Gets the <see cref="DSAParameters"></see> parameters of the key.
		/// </summary>
		/// <returns>Parameters of the DSA key.</returns>
		public DSAParameters GetDsaKey()
		{
			return GetDsaPublicKey(false);
		}

		/// <summary>
		/// Gets the <see cref="RSAParameters"></see> parameters of the key.
		/// </summary>
		/// <returns>Parameters of the RSA key.</returns>
		public RSAParameters GetRsaKey()
		{
			return GetRsaPublicKey(false);
		}

		/// <summary>
		/// A certificate takes precedence over m_key. Without a certificate, private parameters can
		/// never be extracted, because this class holds only the public part.
		/// </summary>
		internal virtual RSAParameters GetRsaPublicKey(bool extractParameters)
		{
			if (m_cert != null)
			{
				return m_cert.vhbbg(extractParameters, true);
			}

			// Without a certificate, m_key must be set here, otherwise this line throws a null
			// reference.
			if (m_key.ulpiz != AsymmetricKeyAlgorithmId.RSA)
				throw new CryptographicException("The key is not an RSA key.");

			if (extractParameters)
				throw new CryptographicException("Private key is not available.");

			return m_key.lrosc().zmizd();
		}

		internal virtual DSAParameters GetDsaPublicKey(bool extractParameters)
		{
			if (m_cert != null)
			{
				return m_cert.plsyq(extractParameters, true);
			}

			if (m_key.ulpiz != AsymmetricKeyAlgorithmId.DSA)
				throw new CryptographicException("The key is not a DSA key.");

			if (extractParameters)
				throw new CryptographicException("Private key is not available.");

			return m_key.lrosc().wqfuv();
		}

		/// <summary>
		/// Gets the public key info of the underlying key or certificate.
		/// </summary>
		/// <returns>The public key info.</returns>
		public njbjm GetPublicKeyInfo()
		{
			if (m_cert != null)
				return m_cert.kgmhs();

			return m_key.lrosc();
		}

		internal virtual bool IsPrivateKeyIndependent
		{
			get { return false; }
		}

		/// <summary>
		/// Saves this public key to a file.
		/// </summary>
		/// <param name="path">Public key file path.</param>
		public void Save(string path)
		{
			Save(path, jtxiq.wlboc);
		}

		/// <summary>
		/// Saves this public key to a file.
		/// </summary>
		/// <param name="path">Public key file path.</param>
		/// <param name="format">Public key file format.</param>
		public void Save(string path, jtxiq format)
		{
			if (path == null)
				throw new ArgumentNullException(nameof(path));

			// IsPrivateKeyIndependent is false here. A derived type that returns true cannot be
			// saved at all.
			if (IsPrivateKeyIndependent)
				throw new InvalidOperationException("This operation is not supported.");

			Stream stream = hvvur.izjlf(path);

			try
			{
				Save(stream, format);
			}
			finally
			{
				if (stream != null)
					stream.Dispose();
			}
		}

		/// <summary>
		/// Saves this public key to a stream.
		/// </summary>
		/// <param name="stream">Public key stream.</param>
		public void Save(Stream stream)
		{
			Save(stream, jtxiq.wlboc);
		}

		/// <summary>
		/// Saves this public key to a stream.
		/// </summary>
		/// <param name="stream">Public key stream.</param>
		/// <param name="format">Public key file format.</param>
		public void Save(Stream stream, jtxiq format)
		{
			if (stream == null)
				throw new ArgumentNullException(nameof(stream));

			if (IsPrivateKeyIndependent)
				throw new InvalidOperationException("This operation is not supported.");

			// An empty or null comment is written as "Rebex", so every SSH2 file has a Comment
			// line.
			string name = Comment;
			if (string.IsNullOrEmpty(name))
				name = "Rebex";

			byte[] buffer;
			switch (format)
			{
				case jtxiq.wlboc:
					buffer = GetBlob();

					var sb = new StringBuilder();
					rxhiw.obkbw(sb, "{0}\r\n", begin);
					rxhiw.obkbw(sb, "{0} \"" + name.Replace("\"", "\"\"")
						.Replace("{", "{{").Replace("}", "}}") + "\"\r\n", comment);
					// Each 48-byte chunk encodes to exactly 64 base-64 characters without padding.
					// Only the last line may be shorter or padded. For example, a 279-byte blob
					// gives five full lines and one line from 39 bytes (52 chars).
					for (int i = 0; i < buffer.Length; i += 48)
					{
						var b64 = Convert.ToBase64String(buffer, i, Math.Min(48, buffer.Length - i));
						rxhiw.obkbw(sb, "{0}\r\n", b64);
					}
					rxhiw.obkbw(sb, "{0}\r\n", end);

					buffer = rrtkz.xrrwf.GetBytes(sb.ToString());
					break;
				case jtxiq.ksmze:
					buffer = GetBlob();
					break;
				// The DER public key info is written by its own serializer, which returns directly
				// and skips the shared Write below.
				case jtxiq.cwoei:
					GetPublicKeyInfo().qekzy(stream);
					return;
				default:
					throw new ArgumentOutOfRangeException(
						nameof(format),
						cvhrb.xyvnq("Unsupported format: {0}.", format));
			}

			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Returns the raw public key blob.
		/// </summary>
		/// <returns>Raw public key blob.</returns>
		public byte[] GetBlob()
		{
			return GetRawPublicKey();
		}

		/// <summary>
		/// Only the x509v3-ecdsa-* and x509v3-rsa2048-* names use the chain layout. Every other
		/// name gets the plain stored blob.
		/// </summary>
		internal byte[] GetBlob(string format)
		{
			if (!format.StartsWith("x509v3-ecdsa-", StringComparison.Ordinal)
				&& !format.StartsWith("x509v3-rsa2048-", StringComparison.Ordinal))
			{
				return GetBlob();
			}

			dnbtu chain = GetCertificateChain();
			if (chain == null || chain.mqjhq == null)
				throw new CryptographicException("No certificate is available.");

			int count = chain.xeyfh;
			var writer = new wwhmk(rrtkz.xrrwf);
			// The layout is the algorithm name, the certificate count, each DER certificate as a
			// length-prefixed string, and a final zero count for an empty trailing list.
			amwco.ysuae(writer, format);
			amwco.yqziu(writer, (uint)count);
			for (int i = 0; i < count; i++)
			{
				byte[] certificateBytes = chain[i].zzwry();
				amwco.uvsnl(writer, certificateBytes, false);
			}

			amwco.yqziu(writer, 0u);
			return writer.ToArray();
		}

		/// <summary>
		/// Loads all public keys from a file with one key per line.
		/// </summary>
		/// <param name="path">Path to the file.</param>
		/// <returns>Loaded public keys.</returns>
		public static jralr[] LoadPublicKeys(string path)
		{
			using (FileStream stream = hvvur.nyilh(path))
			{
				return LoadPublicKeys(stream);
			}
		}

		/// <summary>
		/// Loads all public keys from a stream with one key per line.
		/// </summary>
		/// <param name="stream">Stream to read.</param>
		/// <returns>Loaded public keys.</returns>
		public static jralr[] LoadPublicKeys(Stream stream)
		{
			var keys = new List<jralr>();
			int lineNumber = 0;
			using (var reader = new StreamReader(stream, rrtkz.iarhf))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					lineNumber++;
					line = line.Trim();
					if (line.Length == 0)
						continue;

					// Each line has the form "algorithm base64 [comment]". The first space ends
					// the algorithm name.
					int keyStart = line.IndexOf(' ');
					if (keyStart < 0)
						throw new CryptographicException("Invalid public key format at line " + lineNumber.ToString() + ".");

					string keyComment;
					// The search for the next space starts 5 characters past the first one. A
					// base-64 key is never that short, so the comment is everything after the key.
					int keyEnd = line.IndexOf(' ', keyStart + 5);
					if (keyEnd < 0)
					{
						keyEnd = line.Length;
						keyComment = null;
					}
					else
					{
						keyComment = line.Substring(keyEnd + 1).Trim();
					}

					byte[] keyBytes;
					try
					{
						keyBytes = Convert.FromBase64String(line.Substring(keyStart + 1, keyEnd - keyStart - 1).Trim());
					}
					catch (FormatException ex)
					{
						throw new CryptographicException("Invalid Base64 key data at line " + lineNumber.ToString() + ".", ex);
					}

					try
					{
						// The decoded bytes go through the byte[] constructor, so a DER key (first
						// byte '0') on a line is accepted as well as an SSH blob.
						var key = new jralr(keyBytes);
						key.Comment = keyComment;
						keys.Add(key);
					}
					catch (CryptographicException ex)
					{
						throw new CryptographicException("Invalid public key at line " + lineNumber.ToString() + ".", ex);
					}
				}
			}

			return keys.ToArray();
		}

		/// <summary>
		/// Creates a public key from its one-line text form.
		/// </summary>
		/// <param name="value">Key text, optionally prefixed with the algorithm name.</param>
		/// <returns>Parsed public key.</returns>
		public static jralr FromString(string value)
		{
			value = value.Trim();
			if (value.Length == 0)
				throw new CryptographicException("Key string is empty.");

			// A string without a space is treated as bare base-64. keyStart > 0 also means a
			// leading space never counts, because the value was already trimmed.
			int keyStart = value.IndexOf(' ');
			if (keyStart > 0)
			{
				int keyEnd = value.IndexOf(' ', keyStart + 5);
				if (keyEnd < 0)
					keyEnd = value.Length;

				value = value.Substring(keyStart + 1, keyEnd - keyStart - 1).Trim();
			}

			byte[] keyBytes;
			try
			{
				keyBytes = Convert.FromBase64String(value);
			}
			catch (FormatException)
			{
				throw new CryptographicException("Invalid Base64 key data.");
			}

			try
			{
				return new jralr(keyBytes);
			}
			catch (CryptographicException ex)
			{
				throw new CryptographicException("Invalid public key.", ex);
			}
		}

		private byte[] GetKeyData()
		{
			if (m_cert != null)
				throw new InvalidOperationException("This operation is not supported.");

			AsymmetricKeyAlgorithmId id = m_key.ulpiz;
			// Only EC and Ed25519 keys store their point as a single byte string. RSA and DSA are
			// written from their parameters instead.
			if (id != AsymmetricKeyAlgorithmId.ECDsa && id != AsymmetricKeyAlgorithmId.EdDsa)
				throw new CryptographicException("Unsupported key algorithm.");

			return m_key.ynlqm();
		}

		internal virtual byte[] GetRawPublicKey()
		{
			return m_rawKey;
		}

		/// <summary>
		/// Builds the SSH wire blob: the algorithm name, then fields specific to the algorithm. For
		/// RSA the exponent comes before the modulus, and for DSA the order is P, Q, G, Y. This
		/// must match the read order in ParseSshPublicKey.
		/// </summary>
		internal byte[] CreateRawPublicKey()
		{
			var ws = new wwhmk(rrtkz.xrrwf);
			amwco.ysuae(ws, AlgorithmName);

			switch (AlgorithmName)
			{
				case "ssh-rsa":
					var rsaParameters = GetRsaPublicKey(false);
					amwco.vhpcg(ws, rsaParameters.Exponent);
					amwco.vhpcg(ws, rsaParameters.Modulus);
					break;

				case "ssh-dss":
					var dsaParameters = GetDsaPublicKey(false);
					amwco.vhpcg(ws, dsaParameters.P);
					amwco.vhpcg(ws, dsaParameters.Q);
					amwco.vhpcg(ws, dsaParameters.G);
					amwco.vhpcg(ws, dsaParameters.Y);
					break;

				case "ecdsa-sha2-nistp256":
				case "ecdsa-sha2-nistp384":
				case "ecdsa-sha2-nistp521":
				case "ecdsa-sha2-1.3.132.0.10":
					var ecKey = GetKeyData();
					// The curve identifier is the algorithm name with "ecdsa-sha2-" removed, for
					// example "nistp256".
					amwco.ysuae(ws, AlgorithmName.Substring("ecdsa-sha2-".Length));
					amwco.uvsnl(ws, ecKey, false);
					break;

				case "ssh-ed25519":
					var edKey = GetKeyData();
					amwco.uvsnl(ws, edKey, false);
					break;

				case "x509v3-sign-rsa":
				case "x509v3-sign-dss":
				case "x509v3-ecdsa-sha2-nistp256":
				case "x509v3-ecdsa-sha2-nistp384":
				case "x509v3-ecdsa-sha2-nistp521":
					// Certificate algorithms return the DER certificate itself instead of the blob
					// being built.
					return m_cert.zzwry();

				default:
					throw new InvalidOperationException("Unsupported key algorithm.");
			}

			return ws.ToArray();
		}

		/// <summary>
		/// An SSH DSA signature is r and s, 20 bytes each. A shorter signature is taken to have
		/// lost leading zero bytes, so each possible zero-padded layout is tried. Anything over 40
		/// bytes fails outright.
		/// </summary>
		private static bool VerifyDsaSignature(dweux key, byte[] hash, byte[] signature)
		{
			int n = signature.Length;
			if (n > 40)
				return false;

			if (n == 40)
				return key.wfiqo(hash, SignatureHashAlgorithm.SHA1, signature);

			if (n >= 20)
			{
				// For 20..39 bytes, r keeps at least its tail. For example, n=38 and d1=2 puts 18
				// bytes at offset 2 and 20 bytes at offset 20.
				for (int d1 = 0; d1 <= 40 - n; d1++)
				{
					var extended = new byte[40];
					Array.Copy(signature, 0, extended, d1, 20 - d1);
					Array.Copy(signature, 20 - d1, extended, 60 - n - d1, n - 20 + d1);
					if (key.wfiqo(hash, SignatureHashAlgorithm.SHA1, extended))
						return true;
				}
			}

			// This tries splitting the bytes between r and s, each part right-aligned in its half.
			// For example, n=18 and d2=3 puts 15 bytes ending at offset 20 and 3 bytes at offsets
			// 37..39.
			for (int d2 = 0; d2 <= n && n <= 20; d2++)
			{
				var extended = new byte[40];
				Array.Copy(signature, 0, extended, 20 - n + d2, n - d2);
				Array.Copy(signature, n - d2, extended, 40 - d2, d2);
				if (key.wfiqo(hash, SignatureHashAlgorithm.SHA1, extended))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Imports a public key from the SSH public key blob format.
		/// </summary>
		/// <param name="bytePk">Public key blob.</param>
		/// <param name="key">Parsed key.</param>
		/// <param name="cert">Parsed certificate; always null for plain keys.</param>
		/// <returns>Name of the key algorithm.</returns>
		/// <exception cref="CryptographicException">The public key format is unknown or is corrupted.</exception>
		static string ParseSshPublicKey(byte[] bytePk, out dweux key, out jxknj cert)
		{
			try
			{
				// Reader failures surface as InvalidOperationException and are rewrapped below, so
				// callers only see CryptographicException.
				var reader = new xneph(bytePk, 0, bytePk.Length, rrtkz.xrrwf);

				string algorithm = reader.ratzz();
				switch (algorithm)
				{
					case "ssh-rsa":
						var rsaParameters = default(RSAParameters);
						rsaParameters.Exponent = reader.kzlou(true);
						rsaParameters.Modulus = reader.kzlou(true);
						key = new dweux();
						key.phbdf(rsaParameters);
						cert = null;
						break;

					case "ssh-dss":
						var dsaParameters = default(DSAParameters);
						dsaParameters.P = reader.kzlou(true);
						dsaParameters.Q = reader.kzlou(true);
						dsaParameters.G = reader.kzlou(true);
						dsaParameters.Y = reader.kzlou(true);
						key = new dweux();
						key.edzle(dsaParameters);
						cert = null;
						break;

					case "ecdsa-sha2-nistp256":
					case "ecdsa-sha2-nistp384":
					case "ecdsa-sha2-nistp521":
					case "ecdsa-sha2-1.3.132.0.10":
						// The reader is passed on with its position after the name, so the EC
						// parser reads the curve name and point itself.
						string curve = tvblm.yrddr(algorithm);
						key = ourym.ifzbx(AsymmetricKeyAlgorithmId.ECDsa, curve, reader);
						cert = null;
						break;

					case "ssh-ed25519":
						byte[] edKey = reader.kzlou(false);
						key = new dweux();
						key.dcylw(AsymmetricKeyAlgorithmId.EdDsa, "ed25519", edKey, lyprq.Public);
						cert = null;
						break;

					default:
						throw new CryptographicException("Unsupported key algorithm.");
				}

				return algorithm;
			}
			catch (InvalidOperationException ex)
			{
				throw new CryptographicException("Invalid public key.", ex);
			}
		}

		/// <summary>
		/// Verifies a specified signature using the specified data and the specified hash function.
		/// </summary>
		/// <param name="message">Message to compare.</param>
		/// <param name="signatureBytes">Signature to compare.</param>
		/// <param name="hashAlgorithmName">Hash function applied to the data.</param>
		/// <returns>This method is no longer supported and always throws.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method is no longer supported.", true)]
		public bool VerifySignature(byte[] message, byte[] signatureBytes, SignatureHashAlgorithm hashAlgorithmName)
		{
			throw new NotSupportedException("This method is no longer supported.");
		}

		internal bool VerifyRfc4253(byte[] message, byte[] signatureBytes, string hashAlgorithmName)
		{
			var reader = new xneph(signatureBytes, 0, signatureBytes.Length, rrtkz.xrrwf);
			var signatureType = reader.ratzz();
			// The signature blob is a type name followed by the raw signature bytes.
			var signatureHash = reader.ybzyd();

			// A mismatch between the negotiated name and the blob type is tolerated in two cases.
			// For x509v3-rsa2048-sha256 the blob type must be "rsa2048-sha256". For ssh-rsa, an
			// rsa-sha2-* blob switches to that hash. Any other mismatch still goes on to
			// verification under the negotiated name.
			if (hashAlgorithmName != signatureType)
			{
				if (hashAlgorithmName == "x509v3-rsa2048-sha256")
				{
					string expectedType = hashAlgorithmName.Substring("x509v3-".Length);
					if (signatureType != expectedType)
						return false;
				}
				else if (hashAlgorithmName == "ssh-rsa" && signatureType.StartsWith("rsa-sha2", StringComparison.InvariantCulture))
				{
					hashAlgorithmName = signatureType;
				}
			}

			HashingAlgorithmId hashAlg = GetHashingAlgorithmId(hashAlgorithmName);
			if (hashAlg == HashingAlgorithmId.MD5)
				throw itkyj.fwwee(nameof(hashAlgorithmName), hashAlgorithmName, "Unknown algorithm.");

			var signature = new pgroq();
			signature.hcxpk = SignatureFormat.Ssh;
			signature.tyjlc = hashAlg;

			switch (hashAlgorithmName)
			{
				case "ssh-rsa":
				case "rsa-sha2-256":
				case "rsa-sha2-512":
				case "ssh-rsa-sha256@ssh.com":
					if (m_key == null || m_key.ulpiz != AsymmetricKeyAlgorithmId.RSA)
						return false;

					return m_key.sgzaa(message, signatureHash, signature);

				case "ssh-dss":
					if (m_key == null || m_key.ulpiz != AsymmetricKeyAlgorithmId.DSA)
						return false;

					// DSA is checked against a SHA-1 digest that is computed here, because
					// VerifyDsaSignature works on a hash rather than the message.
					var messageHash = cdiqt.xphod(HashingAlgorithmId.SHA1, message);
					return VerifyDsaSignature(m_key, messageHash, signatureHash);

				case "ecdsa-sha2-nistp256":
				case "ecdsa-sha2-nistp384":
				case "ecdsa-sha2-nistp521":
				case "ecdsa-sha2-1.3.132.0.10":
					if (m_key == null || m_key.ulpiz != AsymmetricKeyAlgorithmId.ECDsa)
						return false;

					// The SSH-form ECDSA signature is converted for the key's size before
					// verification.
					signatureHash = ourym.fbnxo(signatureHash, m_key.khxvw());
					return m_key.sgzaa(message, signatureHash, signature);

				case "x509v3-ecdsa-sha2-nistp256":
				case "x509v3-ecdsa-sha2-nistp384":
				case "x509v3-ecdsa-sha2-nistp521":
					if (m_cert == null || m_cert.rxjhb != KeyAlgorithm.ECDsa)
						return false;

					signatureHash = ourym.fbnxo(signatureHash, m_cert.iiagj());
					return m_cert.tcmzr(message, signatureHash, signature);

				case "x509v3-rsa2048-sha256":
					// This name requires an RSA key of at least 2048 bits. Smaller keys fail
					// without any attempt to verify.
					if (m_cert == null || m_cert.rxjhb != KeyAlgorithm.RSA || m_cert.mrhbv() < 2048)
						return false;

					return m_cert.tcmzr(message, signatureHash, signature);

				case "ssh-ed25519":
					if (m_key == null || m_key.ulpiz != AsymmetricKeyAlgorithmId.EdDsa)
						return false;

					return m_key.sgzaa(message, signatureHash, signature);

				case "x509v3-sign-rsa":
				case "x509v3-sign-rsa-sha256@ssh.com":
					if (m_cert == null || m_cert.rxjhb != KeyAlgorithm.RSA)
						return false;

					return m_cert.tcmzr(message, signatureHash, signature);

				case "x509v3-sign-dss":
					if (m_cert == null || m_cert.rxjhb != KeyAlgorithm.DSA)
						return false;

					return m_cert.tcmzr(message, signatureHash, signature);

				default:
					return false;
			}
		}

		/// <summary>
		/// Returns null when the certificate's key type or curve does not match the requested name.
		/// It throws only for malformed data or an empty chain.
		/// </summary>
		internal static jralr TryCreateCertificate(byte[] publicKeyBytes, string algorithmName)
		{
			if (!algorithmName.StartsWith("x509v3-ecdsa-", StringComparison.Ordinal)
				&& !algorithmName.StartsWith("x509v3-rsa2048-", StringComparison.Ordinal))
			{
				// single certificate
				var certificate = new jxknj(publicKeyBytes);
				if (algorithmName.StartsWith("x509v3-sign-rsa", StringComparison.Ordinal))
				{
					if (certificate.rxjhb != KeyAlgorithm.RSA)
						return null;
				}
				else if (algorithmName == "x509v3-sign-dss")
				{
					if (certificate.rxjhb != KeyAlgorithm.DSA)
						return null;
				}
				else
				{
					return null;
				}

				return new jralr(certificate);
			}

			var reader = new xneph(publicKeyBytes, 0, publicKeyBytes.Length, rrtkz.xrrwf);
			// The name inside the blob is read and discarded. The caller's algorithmName is what
			// gets checked.
			reader.ratzz();
			var certCount = reader.tzwte();
			if (certCount == 0)
				throw new nalrw(toalx.hpamv, "No certificates were received.");

			var chain = new dnbtu();
			for (; certCount > 0; certCount--)
			{
				var cert = new jxknj(reader.ybzyd());
				chain.fjrml(cert);
			}

			// is the parsed key and the desired one the same kind of key?
			var leaf = chain.mqjhq;
			if (leaf.rxjhb != GetKeyAlgorithm(algorithmName))
				return null;

			if (leaf.rxjhb == KeyAlgorithm.ECDsa)
			{
				string curve = leaf.xndzs();
				if (curve == "ECDSA_P256")
				{
					if (algorithmName != "x509v3-ecdsa-sha2-nistp256")
						return null;
				}
				else if (curve == "ECDSA_P384")
				{
					if (algorithmName != "x509v3-ecdsa-sha2-nistp384")
						return null;
				}
				else if (curve == "ECDSA_P521")
				{
					if (algorithmName != "x509v3-ecdsa-sha2-nistp521")
						return null;
				}
				else
				{
					return null;
				}
			}

			return new jralr(chain);
		}

		private static KeyAlgorithm GetKeyAlgorithm(string sshAlgorithmName)
		{
			switch (sshAlgorithmName)
			{
				case "x509v3-sign-rsa":
				case "x509v3-rsa2048-sha256":
				case "x509v3-sign-rsa-sha256@ssh.com":
					return KeyAlgorithm.RSA;

				case "x509v3-sign-dss":
					return KeyAlgorithm.DSA;

				case "x509v3-ecdsa-sha2-nistp256":
				case "x509v3-ecdsa-sha2-nistp384":
				case "x509v3-ecdsa-sha2-nistp521":
					return KeyAlgorithm.ECDsa;
			}

			// -1 matches no KeyAlgorithm value, so an unknown name makes the leaf comparison fail.
			return (KeyAlgorithm)(-1);
		}

		/// <summary>
		/// Determines whether the specified <see cref="Object"></see> is equal to the current <see cref="jralr"></see>.
		/// </summary>
		/// <param name="obj">The <see cref="Object"></see> to compare with the current <see cref="jralr"></see>.</param>
		/// <returns><b>true</b> if the specified <see cref="Object"></see> is equal to the current <see cref="jralr"></see>; otherwise, <b>false</b>.</returns>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
				return true;

			var pubKey = obj as jralr;
			if (pubKey == null)
				return false;

			return Equals(pubKey);
		}

		/// <summary>
		/// Determines whether the specified <see cref="jralr"></see> is equal to the current <see cref="jralr"></see>.
		/// </summary>
		/// <param name="key">The <see cref="jralr"></see> to compare with the current <see cref="jralr"></see>.</param>
		/// <returns><b>true</b> if the specified <see cref="jralr"></see> is equal to the current <see cref="jralr"></see>; otherwise, <b>false</b>.</returns>
		public bool Equals(jralr key)
		{
			if (key == null)
				return false;

			// Equality compares whole blobs, so a certificate and a plain key with the same public
			// key are not equal.
			var firstKey = GetBlob();
			var secondKey = key.GetBlob();
			return dkrfp.omffw(firstKey, secondKey);
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public override int GetHashCode()
		{
			var key = m_rawKey;
			if (key == null || key.Length < sizeof(int))
				return 0;

			// The hash is built from the first four bytes of the raw blob, which are the length
			// prefix of the algorithm name. Blobs that are equal get the same value.
			return BitConverter.ToInt32(key, 0);
		}
	}
}
