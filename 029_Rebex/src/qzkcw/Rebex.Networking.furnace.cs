using System;

namespace qzkcw
{
	/// <summary>
	/// An OpenSSH formatted public key used for SSH client or server authentication.
	/// </summary>
	public class biiou
	{
		/// <summary>
		/// Initializes a new (empty) instance of the <see cref="T:qzkcw.biiou" /> class.
		/// This constructor is intended to be used from inheriting classes. 
		/// </summary>
		internal biiou()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:qzkcw.biiou" /> class from OpenSSH key file bytes.
		/// </summary>
		/// <param name="data">OpenSSH key file bytes.</param>
		/// <exception cref="T:System.ArgumentNullException">The <paramref name="data" /> is null.</exception>
		/// <exception cref="T:System.Security.Cryptography.CryptographicException">The key is invalid or damaged.</exception>
		public biiou(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException(global::fs.gh(5789));
			}
			// A first byte of 45 (the ASCII hyphen) marks a text key file with a dashed header;
			// any other first byte is treated as a binary key blob. An empty array throws
			// IndexOutOfRangeException here, not ArgumentNullException.
			if (data[0] == 45)
			{
				this.LoadKeyFile(new global::System.IO.MemoryStream(data, false));
				return;
			}
			this.LoadKeyBytes(data);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:qzkcw.biiou" /> class by loading the OpenSSH public key from a file.
		/// </summary>
		/// <param name="path">Path to a file storing a single key in OpenSSH file format. </param>
		/// <exception cref="T:System.ArgumentNullException">The <paramref name="path" /> is null.</exception>
		/// <exception cref="T:System.Security.Cryptography.CryptographicException">The key is invalid or damaged.</exception>
		public biiou(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException(global::fs.gh(5155));
			}
			using (global::System.IO.Stream stream = mzfqf.ulyqp(path))
			{
				this.LoadKeyFile(stream);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:qzkcw.biiou" /> class by loading the OpenSSH public key from an input stream.
		/// </summary>
		/// <param name="input">Public key data stream.</param>
		/// <exception cref="T:System.ArgumentNullException">The <paramref name="input" /> is null.</exception>
		/// <exception cref="T:System.Security.Cryptography.CryptographicException">The key is invalid or damaged.</exception>
		public biiou(global::System.IO.Stream input)
		{
			if (input == null)
			{
				throw new ArgumentNullException(global::fs.gh(5158));
			}
			this.LoadKeyFile(input);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:qzkcw.biiou" /> class from a certificate.
		/// </summary>
		/// <param name="certificate">A certificate.</param>
		/// <exception cref="T:System.ArgumentNullException">The <paramref name="certificate" /> parameter is null.</exception>
		public biiou(fmttg certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(global::fs.gh(7154));
			}
			this.evxly = biiou.daiwp(certificate);
			this.jouqh = certificate;
			this.qbfkk = ycxdm.fdcpu(certificate);
			this.keyBytes = certificate.ddyyy();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:qzkcw.biiou" /> class from a certificate chain.
		/// </summary>
		/// <param name="chain">A certificate chain.</param>
		/// <exception cref="T:System.ArgumentNullException">The <paramref name="chain" /> parameter is null.</exception>
		/// <exception cref="T:System.InvalidOperationException">The certificate chain does not contain any certificate.</exception>
		public biiou(ycxdm chain)
		{
			if (chain == null)
			{
				throw new ArgumentNullException(global::fs.gh(5134));
			}
			fmttg certificate = chain.ywiuv;
			if (chain.ywiuv == null)
			{
				throw new global::System.InvalidOperationException(global::fs.gh(5120));
			}
			this.evxly = biiou.daiwp(certificate);
			this.jouqh = certificate;
			this.qbfkk = chain;
			this.keyBytes = certificate.ddyyy();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:qzkcw.biiou" /> class from the structure containing the public key.
		/// </summary>
		/// <param name="publicKeyInfo">The public key info structure.</param>
		/// <exception cref="T:System.ArgumentNullException">The <paramref name="publicKeyInfo" /> parameter is null.</exception>
		public biiou(qdcgs publicKeyInfo)
		{
			if (publicKeyInfo == null)
			{
				throw new ArgumentNullException(global::fs.gh(5776));
			}
			srijd key = new srijd();
			key.hmxgt(publicKeyInfo);
			this.InitializeFromKey(key);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:qzkcw.biiou" /> class from the instance of .NET <see cref="T:System.Security.Cryptography.AsymmetricAlgorithm" /> class containing the public key from asymmetric key pair.
		/// </summary>
		/// <param name="algorithm">The .NET asymmetric key pair.</param>
		/// <exception cref="T:System.ArgumentNullException">The <paramref name="algorithm" /> parameter is null.</exception>
		public biiou(global::System.Security.Cryptography.AsymmetricAlgorithm algorithm)
		{
			if (algorithm == null)
			{
				throw new ArgumentNullException(global::fs.gh(5198));
			}
			this.InitializeFromKey(srijd.quuvo(algorithm, false));
		}

		/// <summary>
		/// The algorithm name must be set before isqlx runs, because isqlx serializes by that name.
		/// </summary>
		private void InitializeFromKey(srijd key)
		{
			string algorithmName = biiou.rujef(key.xumzl);
			this.evxly = algorithmName;
			this.fyzkk = key;
			this.keyBytes = this.isqlx();
		}

		/// <summary>
		/// The blob is stored as given; ParseKeyBlob throws on a bad blob, leaving keyBytes already
		/// assigned.
		/// </summary>
		private void LoadKeyBytes(byte[] data)
		{
			this.keyBytes = data;
			this.evxly = biiou.ParseKeyBlob(data, out this.fyzkk, out this.jouqh);
		}

		/// <summary>
		/// Reads at most 32766 bytes; a read that fills the whole 32767-byte buffer is taken as an
		/// oversize file and rejected rather than parsed truncated.
		/// </summary>
		private void LoadKeyFile(global::System.IO.Stream input)
		{
			byte[] buffer = new byte[32767];
			int length = lkmkb.iinot(input, buffer, 0, buffer.Length);
			if (length >= 32767)
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(5176));
			}
			// An empty stream is rejected here, before any text decoding.
			if (length == 0)
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(5794));
			}
			string text = sivgl.kwnsk.GetString(buffer, 0, length);
			// Line-ending cleanup and trimming must precede the header check, or a leading blank
			// line or CR would make the prefix test fail.
			text = text.Replace(global::fs.gh(5808), "").Trim().Trim('\n').Trim();
			byte[] data;
			if (text.StartsWith(global::fs.gh(31076)))
			{
				// The text form is checked for bytes of 127 or above over the raw buffer, so
				// non-ASCII content fails before Base64 decoding.
				for (int i = 0; i < length; i++)
				{
					if (buffer[i] >= 127)
					{
						throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(5814));
					}
				}
				data = biiou.DecodeSsh2PublicKey(text);
			}
			else
			{
				data = new byte[length];
				Array.Copy(buffer, data, length);
			}
			this.LoadKeyBytes(data);
		}

		/// <summary>
		/// Accepts only text that starts with the header and ends with the footer, both compared
		/// ordinally; the header line may be followed by one comment line.
		/// </summary>
		private static byte[] DecodeSsh2PublicKey(string text)
		{
			if (!text.StartsWith(global::fs.gh(5850), global::System.StringComparison.Ordinal))
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(5814));
			}
			if (!text.EndsWith(global::fs.gh(5882), global::System.StringComparison.Ordinal))
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(5814));
			}
			// The extra 1 also strips the character just before the footer, normally the line
			// break that precedes it.
			text = text.Substring(global::fs.gh(5850).Length, text.Length - global::fs.gh(5850).Length - global::fs.gh(5882).Length - 1);
			text = text.Trim().Trim('\n').Trim();
			// Only the first line after the header is dropped as a comment; a multi-line comment
			// would reach the Base64 decoder and fail.
			if (text.StartsWith(global::fs.gh(5892)))
			{
				int index = text.IndexOf('\n');
				text = text.Substring(index + 1);
				text = text.Trim().Trim('\n').Trim();
			}
			try
			{
				return Convert.FromBase64String(text);
			}
			catch (FormatException ex)
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(5907), ex);
			}
		}

		/// <summary>
		/// Maps an SSH algorithm name to its signature hash. Unknown names fall through to MD5,
		/// which dfvgv treats as "unsupported" and rejects.
		/// </summary>
		internal static Rebex.Security.Cryptography.HashingAlgorithmId vrcmr(string algorithm)
		{
			if (algorithm == global::fs.gh(227) || algorithm == global::fs.gh(2668) || algorithm == global::fs.gh(316) || algorithm == global::fs.gh(332))
			{
				return Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
			}
			if (algorithm == global::fs.gh(251) || algorithm == global::fs.gh(257) || algorithm == global::fs.gh(472) || algorithm == global::fs.gh(298) || algorithm == global::fs.gh(348) || algorithm == global::fs.gh(381))
			{
				return Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
			}
			if (algorithm == global::fs.gh(492) || algorithm == global::fs.gh(410) || algorithm == global::fs.gh(5936))
			{
				return Rebex.Security.Cryptography.HashingAlgorithmId.SHA384;
			}
			if (algorithm == global::fs.gh(496) || algorithm == global::fs.gh(460) || algorithm == global::fs.gh(5977) || algorithm == global::fs.gh(246) || algorithm == global::fs.gh(423))
			{
				return Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
			}
			return Rebex.Security.Cryptography.HashingAlgorithmId.MD5;
		}

		/// <summary>
		/// Maps an SSH algorithm name to the public key-type enum; unknown names give None rather
		/// than throwing.
		/// </summary>
		internal static global::Rebex.Net.SshHostKeyAlgorithm mpkzo(string algorithm)
		{
			if (algorithm == global::fs.gh(251) || algorithm == global::fs.gh(257) || algorithm == global::fs.gh(227) || algorithm == global::fs.gh(246))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.RSA;
			}
			if (algorithm == global::fs.gh(2668))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.DSS;
			}
			if (algorithm == global::fs.gh(332) || algorithm == global::fs.gh(381) || algorithm == global::fs.gh(410) || algorithm == global::fs.gh(298) || algorithm == global::fs.gh(316) || algorithm == global::fs.gh(348) || algorithm == global::fs.gh(423))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.Certificate;
			}
			if (algorithm == global::fs.gh(460))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.ED25519;
			}
			if (algorithm == global::fs.gh(472))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256;
			}
			if (algorithm == global::fs.gh(492))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384;
			}
			if (algorithm == global::fs.gh(496))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521;
			}
			return global::Rebex.Net.SshHostKeyAlgorithm.None;
		}

		/// <summary>
		/// Only RSA and DSA keys can be named this way; other algorithms throw ArgumentException,
		/// so ECDSA and EdDSA keys cannot come through InitializeFromKey.
		/// </summary>
		internal static string rujef(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId keyAlgorithm)
		{
			switch (keyAlgorithm)
			{
			case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA:
				return global::fs.gh(227);
			case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA:
				return global::fs.gh(2668);
			default:
				throw new ArgumentException(global::fs.gh(26690), global::fs.gh(5986));
			}
		}

		/// <summary>
		/// Chooses the certificate-based algorithm name from the certificate key type; for ECDSA
		/// the curve decides among three names, and any other curve or key type throws.
		/// </summary>
		internal static string daiwp(fmttg certificate)
		{
			switch (certificate.kmtps)
			{
			case Rebex.Security.Certificates.KeyAlgorithm.RSA:
				return global::fs.gh(316);
			case Rebex.Security.Certificates.KeyAlgorithm.DSA:
				return global::fs.gh(332);
			case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
			{
				string curve = wouyx.bjggt(certificate.ksweu().jzqvu);
				if (curve == global::fs.gh(6014))
				{
					return global::fs.gh(381);
				}
				if (curve == global::fs.gh(6005))
				{
					return global::fs.gh(410);
				}
				if (curve == global::fs.gh(6028))
				{
					return global::fs.gh(423);
				}
				throw new global::System.InvalidOperationException(bracl.sazvu(global::fs.gh(6043), new object[]
				{
					curve
				}));
			}
			default:
				throw new global::System.InvalidOperationException(bracl.sazvu(global::fs.gh(5340), new object[]
				{
					certificate.kmtps
				}));
			}
		}

		/// <summary>
		/// Gets SSH public key algorithm (or key type).
		/// </summary>
		/// <value>Key algorithm (key type).</value>
		public global::Rebex.Net.SshHostKeyAlgorithm lnpcs
		{
			get
			{
				return biiou.mpkzo(this.evxly);
			}
		}

		/// <summary>
		/// Gets or sets an internal name of the SSH public key algorithm as it appears in the OpenSSH key file.
		/// </summary>
		/// <value>The SSH algorithm name.</value>
		public string evxly
		{
			get
			{
				return this.algorithmName;
			}
			internal set
			{
				this.algorithmName = value;
			}
		}

		/// <summary>
		/// Gets the size (in bits) of the SSH key.
		/// </summary>
		/// <value>Size of the key.</value>
		/// <exception cref="T:System.InvalidOperationException">The public key is neither a key nor supplied by a certificate.</exception>
		public int ywsvl
		{
			get
			{
				bool flag = this.fyzkk != null;
				if (flag)
				{
					return this.fyzkk.lkcyt;
				}
				bool flag2 = this.jouqh != null;
				if (flag2)
				{
					return this.jouqh.jcghv();
				}
				throw new global::System.InvalidOperationException(global::fs.gh(6050));
			}
		}

		/// <summary>
		/// Gets or sets a comment applied to the public key.
		/// </summary>
		/// <value>The public key comment.</value>
		public string mjuyp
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

		/// <summary>
		/// Gets an OpenSSH fingerprint.
		/// </summary>
		/// <value>The OpenSSH fingerprint as an instance of the <see cref="T:qzkcw.iwqig" /> class.</value>
		public iwqig cozpe
		{
			// The fingerprint is computed once and cached; it is not reset if the key bytes change
			// afterward.
			get
			{
				bool flag = this.fingerprint == null;
				if (flag)
				{
					byte[] array = this.dumsf();
					this.fingerprint = iwqig.tlnva(array);
				}
				return this.fingerprint;
			}
		}

		/// <summary>
		/// Gets a certificate (or the end-entity certificate if the key is supplied by a certificate chain).
		/// </summary>
		/// <returns>The certificate or null.</returns>
		public fmttg dmqop()
		{
			return this.jouqh;
		}

		/// <summary>
		/// Gets the certificate chain or null.
		/// </summary>
		/// <returns>The certificate chain or null.</returns>
		public ycxdm bdszh()
		{
			bool flag = this.jouqh == null;
			ycxdm result;
			if (flag)
			{
				result = null;
			}
			else
			{
				bool flag2 = this.qbfkk == null;
				if (flag2)
				{
					result = ycxdm.fdcpu(this.jouqh);
				}
				else
				{
					result = this.qbfkk;
				}
			}
			return result;
		}

		/// <summary>
		/// Gets the public key as an instance of the <see cref="T:System.Security.Cryptography.DSAParameters" /> structure.
		/// </summary>
		/// <returns>The <see cref="T:System.Security.Cryptography.DSAParameters" /> key.</returns>
		/// <exception cref="T:System.Security.Cryptography.CryptographicException">The <see cref="M:qzkcw.biiou.qrsdt" /> cannot be applied to this type of key. It can be only used for DSA.</exception>
		public global::System.Security.Cryptography.DSAParameters qrsdt()
		{
			return this.riqda(false);
		}

		/// <summary>
		/// Gets the public key as an instance of the <see cref="T:System.Security.Cryptography.RSAParameters" /> structure.
		/// </summary>
		/// <returns>The <see cref="T:System.Security.Cryptography.RSAParameters" /> key.</returns>
		/// <exception cref="T:System.Security.Cryptography.CryptographicException">The <see cref="M:qzkcw.biiou.omfxo" /> cannot be applied to this type of key. It can be only used for RSA.</exception>
		public global::System.Security.Cryptography.RSAParameters omfxo()
		{
			return this.aiept(false);
		}

		/// <summary>
		/// A certificate takes precedence; otherwise only a public RSA key is accepted, and a
		/// request for private parameters always throws.
		/// </summary>
		internal virtual global::System.Security.Cryptography.RSAParameters aiept(bool includePrivateParameters)
		{
			bool flag = this.jouqh != null;
			if (flag)
			{
				return this.jouqh.kvhof(includePrivateParameters, true);
			}
			if (this.fyzkk.xumzl != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA)
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(5639));
			}
			if (includePrivateParameters)
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(6101));
			}
			return this.fyzkk.wvmfd().ebvso();
		}

		/// <summary>
		/// Same rules as aiept, applied to DSA keys.
		/// </summary>
		internal virtual global::System.Security.Cryptography.DSAParameters riqda(bool includePrivateParameters)
		{
			bool flag = this.jouqh != null;
			if (flag)
			{
				return this.jouqh.xamcs(includePrivateParameters, true);
			}
			if (this.fyzkk.xumzl != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA)
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(5533));
			}
			if (includePrivateParameters)
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(6101));
			}
			return this.fyzkk.wvmfd().soesi();
		}

		/// <summary>
		/// Gets the public key info structure.
		/// </summary>
		/// <returns>The public key info structure.</returns>
		public qdcgs rdygm()
		{
			bool flag = this.jouqh != null;
			qdcgs result;
			if (flag)
			{
				result = this.jouqh.ksweu();
			}
			else
			{
				result = this.fyzkk.wvmfd();
			}
			return result;
		}

		/// <summary>
		/// Derived classes return true to block saving through the public-key writers below.
		/// </summary>
		internal virtual bool hftrw
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Saves the public key into the file using the default file format.
		/// </summary>
		/// <param name="path">Path to the file.</param>
		public void yidxo(string path)
		{
			this.uqocl(path, bopcg.voebu);
		}

		/// <summary>
		/// Saves the public key into the file using the specified file format.
		/// </summary>
		/// <param name="path">Path to the file.</param>
		/// <param name="format">The file format.</param>
		public void uqocl(string path, bopcg format)
		{
			bool flag = path == null;
			if (flag)
			{
				throw new ArgumentNullException(global::fs.gh(5155));
			}
			bool flag2 = this.hftrw;
			if (flag2)
			{
				throw new global::System.InvalidOperationException(global::fs.gh(5573));
			}
			global::System.IO.Stream stream = mzfqf.sdkgz(path);
			try
			{
				this.xsemv(stream, format);
			}
			finally
			{
				bool flag3 = stream != null;
				if (flag3)
				{
					stream.Dispose();
				}
			}
		}

		/// <summary>
		/// Saves the public key into the stream using the default file format.
		/// </summary>
		/// <param name="stream">The stream in which to write the key.</param>
		public void opzyz(global::System.IO.Stream stream)
		{
			this.xsemv(stream, bopcg.voebu);
		}

		/// <summary>
		/// Saves the public key into the stream using the specified file format.
		/// </summary>
		/// <param name="stream">The stream in which to write the key.</param>
		/// <param name="format">The file format.</param>
		public void xsemv(global::System.IO.Stream stream, bopcg format)
		{
			bool flag = stream == null;
			if (flag)
			{
				throw new ArgumentNullException(global::fs.gh(5380));
			}
			bool flag2 = this.hftrw;
			if (flag2)
			{
				throw new global::System.InvalidOperationException(global::fs.gh(5573));
			}
			// An empty or null comment is replaced with a default before any format is written.
			string text3 = this.mjuyp;
			bool flag3 = string.IsNullOrEmpty(text3);
			if (flag3)
			{
				text3 = global::fs.gh(6130);
			}
			switch (format)
			{
			case bopcg.voebu:
			{
				byte[] pksfw = this.dumsf();
				global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
				bbfey.ojnmu(stringBuilder, global::fs.gh(4103), global::fs.gh(5850));
				bbfey.ojnmu(stringBuilder, global::fs.gh(4121) + text3 + global::fs.gh(4115), global::fs.gh(5892));
				// The blob is written as Base64 in 48-byte chunks, giving 64-character lines.
				// Example: a 100-byte blob yields lines of 48, 48 and 4 input bytes.
				for (int i = 0; i < pksfw.Length; i += 48)
				{
					string obj = Convert.ToBase64String(pksfw, i, Math.Min(48, pksfw.Length - i));
					bbfey.ojnmu(stringBuilder, global::fs.gh(4103), obj);
				}
				bbfey.ojnmu(stringBuilder, global::fs.gh(4103), global::fs.gh(5882));
				// The text form is encoded with the same encoding used for wire strings elsewhere
				// in this class.
				byte[] bytes = sivgl.fgigv.GetBytes(stringBuilder.ToString());
				stream.Write(bytes, 0, bytes.Length);
				return;
			}
			case bopcg.jydbn:
			{
				byte[] pksfw = this.dumsf();
				stream.Write(pksfw, 0, pksfw.Length);
				return;
			}
			// This format writes the public key info structure, not the SSH blob.
			case bopcg.eaglo:
			{
				qdcgs qdcgs = this.rdygm();
				qdcgs.jvhuw(stream);
				return;
			}
			default:
				throw new ArgumentOutOfRangeException(global::fs.gh(4119), bracl.sazvu(global::fs.gh(4136), new object[]
				{
					format
				}));
			}
		}

		/// <summary>
		/// Gets the public key in a byte representation.
		/// </summary>
		/// <value>The binary data in an OpenSSH format.</value>
		public byte[] dumsf()
		{
			return this.fnssp();
		}

		/// <summary>
		/// For algorithm names with either of the two chain prefixes, the blob is rebuilt as: name,
		/// certificate count, each certificate as a length-prefixed string, then a trailing zero
		/// count. Other names reuse the stored blob.
		/// </summary>
		internal byte[] axsfl(string algorithm)
		{
			bool flag = algorithm.StartsWith(global::fs.gh(4170), StringComparison.Ordinal);
			if (!flag)
			{
				flag = algorithm.StartsWith(global::fs.gh(4164), StringComparison.Ordinal);
			}
			if (!flag)
			{
				return this.dumsf();
			}
			ycxdm ycxdm = this.bdszh();
			// A chain prefix with no certificate available cannot be encoded and throws.
			bool flag2 = ycxdm == null || ycxdm.ywiuv == null;
			if (flag2)
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(4180));
			}
			int wvjxm = ycxdm.wvjxm;
			ppqbe ppqbe = new ppqbe(sivgl.fgigv);
			xvgmd.rmsfr(ppqbe, algorithm);
			xvgmd.euyxw(ppqbe, (uint)wvjxm);
			for (int i = 0; i < wvjxm; i++)
			{
				byte[] v = ycxdm[i].ddyyy();
				xvgmd.yfxhp(ppqbe, v, false);
			}
			xvgmd.euyxw(ppqbe, 0U);
			return ppqbe.ToArray();
		}

		/// <summary>
		/// Reads all SSH public keys from one OpenSSH keyset file.
		/// </summary>
		/// <param name="path">Path to OpenSSH keyset file.</param>
		/// <returns>A list of all keys stored in this file in OpenSSH keyset format.</returns>
		/// <exception cref="T:System.Security.Cryptography.CryptographicException">Invalid file format or key is damaged.</exception>
		public static biiou[] nrwyq(string path)
		{
			global::System.Collections.Generic.List<biiou> list = new global::System.Collections.Generic.List<biiou>();
			int num = 0;
			using (global::System.IO.StreamReader streamReader = new global::System.IO.StreamReader(mzfqf.ulyqp(path), sivgl.cosho))
			{
				for (;;)
				{
					string text2 = streamReader.ReadLine();
					bool flag = text2 == null;
					if (flag)
					{
						break;
					}
					num++;
					text2 = text2.Trim();
					bool flag2 = text2.Length == 0;
					if (!flag2)
					{
						int num2 = text2.IndexOf(' ');
						bool flag3 = num2 < 0;
						if (flag3)
						{
							throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(4251) + num.ToString() + global::fs.gh(30265));
						}
						// The search for the trailing separator starts 5 characters past the first
						// space so a short key body is not cut off; when absent, the data runs to
						// end of line.
						int num3 = text2.IndexOf(global::fs.gh(26444), num2 + 5);
						bool flag4 = num3 < 0;
						if (flag4)
						{
							num3 = text2.Length;
						}
						byte[] array;
						try
						{
							array = Convert.FromBase64String(text2.Substring(num2 + 1, num3 - num2 - 1).Trim());
						}
						catch (FormatException ex)
						{
							throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(4282) + num.ToString() + global::fs.gh(30265), ex);
						}
						try
						{
							list.Add(new biiou(array));
						}
						catch (global::System.Security.Cryptography.CryptographicException ex2)
						{
							throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(4292) + num.ToString() + global::fs.gh(30265), ex2);
						}
					}
				}
			}
			// A file with no usable lines is an error rather than an empty result.
			bool flag5 = list.Count == 0;
			if (flag5)
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(4209));
			}
			return list.ToArray();
		}

		/// <summary>
		/// Only ECDSA and EdDSA keys have a raw key blob here; certificate-backed instances throw.
		/// </summary>
		private byte[] GetKeyBlob()
		{
			bool flag = this.jouqh != null;
			if (flag)
			{
				throw new global::System.InvalidOperationException(global::fs.gh(5573));
			}
			Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId xumzl = this.fyzkk.xumzl;
			if (xumzl != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa && xumzl != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa)
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(4320));
			}
			return this.fyzkk.sxzyr();
		}

		internal virtual byte[] fnssp()
		{
			return this.keyBytes;
		}

		/// <summary>
		/// Builds the SSH wire blob: algorithm name followed by algorithm-specific fields in
		/// protocol order (RSA: e then n; DSA: p, q, g, y).
		/// </summary>
		internal byte[] isqlx()
		{
			ppqbe ppqbe = new ppqbe(sivgl.fgigv);
			xvgmd.rmsfr(ppqbe, this.evxly);
			string text = this.evxly;
			if (text == global::fs.gh(227))
			{
				global::System.Security.Cryptography.RSAParameters rsa = this.aiept(false);
				xvgmd.ogjca(ppqbe, rsa.Exponent);
				xvgmd.ogjca(ppqbe, rsa.Modulus);
			}
			else if (text == global::fs.gh(2668))
			{
				global::System.Security.Cryptography.DSAParameters dsa = this.riqda(false);
				xvgmd.ogjca(ppqbe, dsa.P);
				xvgmd.ogjca(ppqbe, dsa.Q);
				xvgmd.ogjca(ppqbe, dsa.G);
				xvgmd.ogjca(ppqbe, dsa.Y);
			}
			else if (text == global::fs.gh(472) || text == global::fs.gh(492) || text == global::fs.gh(496))
			{
				byte[] array = this.GetKeyBlob();
				// For ECDSA the curve identifier is the name with its first 11 characters removed,
				// written before the point.
				xvgmd.rmsfr(ppqbe, this.evxly.Substring(11));
				xvgmd.yfxhp(ppqbe, array, false);
			}
			else if (text == global::fs.gh(460))
			{
				byte[] array = this.GetKeyBlob();
				xvgmd.yfxhp(ppqbe, array, false);
			}
			else if (text == global::fs.gh(316) || text == global::fs.gh(332) || text == global::fs.gh(381) || text == global::fs.gh(410) || text == global::fs.gh(423))
			{
				return this.jouqh.ddyyy();
			}
			else
			{
				throw new global::System.InvalidOperationException(global::fs.gh(5363));
			}
			return ppqbe.ToArray();
		}

		/// <summary>
		/// A DSA signature is checked as a fixed 40-byte block: two 20-byte halves, r then s, SHA-1
		/// only. Longer input is rejected outright.
		/// </summary>
		private static bool VerifyDsaSignature(srijd key, byte[] hash, byte[] signature)
		{
			int num = signature.Length;
			if (num > 40)
			{
				return false;
			}
			// An exact 40-byte block is passed through unchanged; shorter input is treated as r
			// and s with leading zero bytes dropped and is re-padded below.
			if (num == 40)
			{
				return key.ewtrh(hash, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1, signature);
			}
			// For 20 to 39 bytes, every split of the missing zero bytes between r and s is tried.
			// Example: 39 bytes gives two tries, s padded to 20 (r at 0, s at 21) or r padded (r
			// at 1, s at 20).
			if (num >= 20)
			{
				// num2 is the number of missing bytes, so num3 is the count of them placed in
				// front of r; the rest go in front of s.
				int num2 = 40 - num;
				for (int num3 = 0; num3 <= num2; num3++)
				{
					byte[] array = new byte[40];
					Array.Copy(signature, 0, array, num3, 20 - num3);
					// The destination offset 60 - num - num3 equals 20 plus the zeros put in front
					// of s, so s always ends at byte 40.
					Array.Copy(signature, 20 - num3, array, 60 - num - num3, num - 20 + num3);
					if (key.ewtrh(hash, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1, array))
					{
						return true;
					}
				}
			}
			// Tries every split where r gets i bytes' worth of the tail shifted to the end; with
			// fewer than 20 bytes each half ends at offsets 20 and 40 respectively.
			for (int i = 0; i <= num && num <= 20; i++)
			{
				byte[] array2 = new byte[40];
				Array.Copy(signature, 0, array2, 20 - num + i, num - i);
				Array.Copy(signature, num - i, array2, 40 - i, i);
				if (key.ewtrh(hash, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1, array2))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads the algorithm name, then the matching fields in the same order isqlx writes them.
		/// InvalidOperationException from parsing is rewrapped as CryptographicException; other
		/// exception types pass through.
		/// </summary>
		private static string ParseKeyBlob(byte[] data, out srijd key, out fmttg certificate)
		{
			try
			{
				aqzbw aqzbw = new aqzbw(data, 0, data.Length, sivgl.fgigv);
				string text = aqzbw.kvzpc();
				if (text == global::fs.gh(227))
				{
					global::System.Security.Cryptography.RSAParameters parameters = default(global::System.Security.Cryptography.RSAParameters);
					parameters.Exponent = aqzbw.gvtxs(true);
					parameters.Modulus = aqzbw.gvtxs(true);
					key = new srijd();
					key.qxjtr(parameters);
					certificate = null;
				}
				else if (text == global::fs.gh(2668))
				{
					global::System.Security.Cryptography.DSAParameters parameters2 = default(global::System.Security.Cryptography.DSAParameters);
					parameters2.P = aqzbw.gvtxs(true);
					parameters2.Q = aqzbw.gvtxs(true);
					parameters2.G = aqzbw.gvtxs(true);
					parameters2.Y = aqzbw.gvtxs(true);
					key = new srijd();
					key.lxtob(parameters2);
					certificate = null;
				}
				else if (text == global::fs.gh(472) || text == global::fs.gh(492) || text == global::fs.gh(496))
				{
					string curve = wouyx.bcsvw(text);
					key = vmgfo.mwien(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, curve, aqzbw);
					certificate = null;
				}
				else if (text == global::fs.gh(460))
				{
					byte[] array = aqzbw.gvtxs(false);
					key = new srijd();
					key.xilob(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa, global::fs.gh(6777), array, suvrk.Raw);
					certificate = null;
				}
				else
				{
					throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(4364));
				}
				return text;
			}
			catch (global::System.InvalidOperationException ex)
			{
				throw new global::System.Security.Cryptography.CryptographicException(global::fs.gh(4396), ex);
			}
		}

		/// <summary>
		/// The signature blob carries its own algorithm name; a mismatch with the expected name
		/// returns false except in the two handled cases.
		/// </summary>
		internal bool dfvgv(byte[] data, byte[] signature, string algorithm)
		{
			aqzbw aqzbw = new aqzbw(signature, 0, signature.Length, sivgl.fgigv);
			string text = aqzbw.kvzpc();
			signature = aqzbw.ogpbk();
			if (algorithm != text)
			{
				if (algorithm == global::fs.gh(298))
				{
					// For this name only the part after a fixed prefix must match the name inside
					// the signature.
					string text2 = algorithm.Substring(global::fs.gh(5752).Length);
					if (text != text2)
					{
						return false;
					}
				}
				else if (algorithm == global::fs.gh(227) && text.StartsWith(global::fs.gh(4426), StringComparison.InvariantCulture))
				{
					algorithm = text;
				}
			}
			Rebex.Security.Cryptography.HashingAlgorithmId hashingAlgorithmId = biiou.vrcmr(algorithm);
			// MD5 here means the name was not recognized, so an exception is thrown instead of
			// returning false.
			if (hashingAlgorithmId == Rebex.Security.Cryptography.HashingAlgorithmId.MD5)
			{
				throw ndtkf.vyepq(global::fs.gh(5699), algorithm, global::fs.gh(5724));
			}
			qlfbc qlfbc = new qlfbc();
			qlfbc.xmunp = Rebex.Security.Cryptography.SignatureFormat.Raw;
			qlfbc.rdjgn = hashingAlgorithmId;
			if (algorithm == global::fs.gh(227) || algorithm == global::fs.gh(251) || algorithm == global::fs.gh(246) || algorithm == global::fs.gh(257))
			{
				if (this.fyzkk == null || this.fyzkk.xumzl != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA)
				{
					return false;
				}
				return this.fyzkk.zrlpt(data, signature, qlfbc);
			}
			if (algorithm == global::fs.gh(2668))
			{
				if (this.fyzkk == null || this.fyzkk.xumzl != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA)
				{
					return false;
				}
				// DSA verification hashes the data with SHA-1 first, then checks the raw signature
				// via VerifyDsaSignature.
				byte[] hash = jucgd.hjlbj(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1, data);
				return biiou.VerifyDsaSignature(this.fyzkk, hash, signature);
			}
			if (algorithm == global::fs.gh(472) || algorithm == global::fs.gh(492) || algorithm == global::fs.gh(496))
			{
				if (this.fyzkk == null || this.fyzkk.xumzl != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa)
				{
					return false;
				}
				// ECDSA signatures are converted to the form the key expects, using the key's
				// size, before verification.
				signature = vmgfo.bzuwi(signature, this.fyzkk.blpdq());
				return this.fyzkk.zrlpt(data, signature, qlfbc);
			}
			if (algorithm == global::fs.gh(381) || algorithm == global::fs.gh(410) || algorithm == global::fs.gh(423))
			{
				if (this.jouqh == null || this.jouqh.kmtps != Rebex.Security.Certificates.KeyAlgorithm.ECDsa)
				{
					return false;
				}
				signature = vmgfo.bzuwi(signature, this.jouqh.rjruk());
				return this.jouqh.tozof(data, signature, qlfbc);
			}
			if (algorithm == global::fs.gh(298))
			{
				// This algorithm accepts only RSA certificates with keys of at least 2048 bits;
				// smaller keys return false.
				if (this.jouqh == null || this.jouqh.kmtps != Rebex.Security.Certificates.KeyAlgorithm.RSA || this.jouqh.jcghv() < 2048)
				{
					return false;
				}
				return this.jouqh.tozof(data, signature, qlfbc);
			}
			if (algorithm == global::fs.gh(460))
			{
				if (this.fyzkk == null || this.fyzkk.xumzl != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa)
				{
					return false;
				}
				return this.fyzkk.zrlpt(data, signature, qlfbc);
			}
			if (algorithm == global::fs.gh(348) || algorithm == global::fs.gh(316))
			{
				if (this.jouqh == null || this.jouqh.kmtps != Rebex.Security.Certificates.KeyAlgorithm.RSA)
				{
					return false;
				}
				return this.jouqh.tozof(data, signature, qlfbc);
			}
			if (algorithm == global::fs.gh(332))
			{
				if (this.jouqh == null || this.jouqh.kmtps != Rebex.Security.Certificates.KeyAlgorithm.DSA)
				{
					return false;
				}
				return this.jouqh.tozof(data, signature, qlfbc);
			}
			return false;
		}

		/// <summary>
		/// Builds a key from a host-key blob: a single certificate for names without a chain
		/// prefix, otherwise a chain. Returns null when the key type or curve does not fit the
		/// algorithm name.
		/// </summary>
		internal static biiou vrvqg(byte[] data, string algorithm)
		{
			bool flag = algorithm.StartsWith(global::fs.gh(4170), StringComparison.Ordinal);
			if (!flag)
			{
				flag = algorithm.StartsWith(global::fs.gh(4164), StringComparison.Ordinal);
			}
			if (!flag)
			{
				fmttg fmttg = new fmttg(data);
				if (algorithm.StartsWith(global::fs.gh(316), StringComparison.Ordinal))
				{
					if (fmttg.kmtps == Rebex.Security.Certificates.KeyAlgorithm.RSA)
					{
						return new biiou(fmttg);
					}
					return null;
				}
				if (algorithm == global::fs.gh(332))
				{
					if (fmttg.kmtps != Rebex.Security.Certificates.KeyAlgorithm.DSA)
					{
						return null;
					}
					return new biiou(fmttg);
				}
				return null;
			}
			aqzbw aqzbw = new aqzbw(data, 0, data.Length, sivgl.fgigv);
			aqzbw.kvzpc();
			// A chain with zero certificates is a protocol error and throws rather than returning
			// null.
			int num = aqzbw.bkviz();
			bool flag9 = num == 0;
			if (flag9)
			{
				throw new nkdhd(weemu.dxvqy, global::fs.gh(4416));
			}
			ycxdm ycxdm = new ycxdm();
			while (num > 0)
			{
				fmttg fmttg2 = new fmttg(aqzbw.ogpbk());
				ycxdm.dgyov(fmttg2);
				num--;
			}
			fmttg ywiuv = ycxdm.ywiuv;
			bool flag10 = ywiuv.kmtps != biiou.GetCertificateKeyAlgorithm(algorithm);
			if (flag10)
			{
				return null;
			}
			// For ECDSA the certificate curve must match the algorithm name exactly; an unknown
			// curve returns null.
			if (ywiuv.kmtps == Rebex.Security.Certificates.KeyAlgorithm.ECDsa)
			{
				string oid = ywiuv.olprf();
				if (oid == global::fs.gh(165))
				{
					if (algorithm != global::fs.gh(381))
					{
						return null;
					}
				}
				else if (oid == global::fs.gh(201))
				{
					if (algorithm != global::fs.gh(410))
					{
						return null;
					}
				}
				else if (oid == global::fs.gh(196))
				{
					if (algorithm != global::fs.gh(423))
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
			return new biiou(ycxdm);
		}

		private static Rebex.Security.Certificates.KeyAlgorithm GetCertificateKeyAlgorithm(string algorithm)
		{
			if (algorithm == global::fs.gh(332))
			{
				return Rebex.Security.Certificates.KeyAlgorithm.DSA;
			}
			if (algorithm == global::fs.gh(410) || algorithm == global::fs.gh(381) || algorithm == global::fs.gh(423))
			{
				return Rebex.Security.Certificates.KeyAlgorithm.ECDsa;
			}
			if (algorithm == global::fs.gh(316) || algorithm == global::fs.gh(348) || algorithm == global::fs.gh(298))
			{
				return Rebex.Security.Certificates.KeyAlgorithm.RSA;
			}
			return Rebex.Security.Certificates.KeyAlgorithm.Unsupported;
		}

		/// <summary>Indicates whether this instance and a specified
		///   <see cref="T:qzkcw.biiou" /> are equal.
		/// </summary>
		/// <param name="obj">Another object to compare.</param>
		/// <returns>
		///   <b>true</b> if <i>obj</i> and this instance are the same type and represent the
		///   same value; otherwise, <b>false</b>.
		/// </returns>
		public override bool Equals(object obj)
		{
			bool flag = obj == this;
			if (flag)
			{
				return true;
			}
			biiou biiou = obj as biiou;
			bool flag2 = biiou != null;
			if (flag2)
			{
				return this.mprbl(biiou);
			}
			return false;
		}

		/// <summary>Indicates whether this instance and a specified
		///   <see cref="T:qzkcw.biiou" /> are equal.
		/// </summary>
		/// <param name="other">Another public key.</param>
		/// <returns>
		///   <b>true</b> if <i>other</i> and this instance are the same type and represent the
		///   same value; otherwise, <b>false</b>.
		/// </returns>
		public bool mprbl(biiou other)
		{
			// Equality compares the serialized key blobs, so a key and a certificate holding the
			// same key are not equal.
			byte[] array = this.dumsf();
			byte[] p = other.dumsf();
			return wigag.oretl(array, p);
		}

		/// <summary>Gets the hash code for this instance of <see cref="T:qzkcw.biiou" />.</summary>
		/// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
		public override int GetHashCode()
		{
			// The hash is the first 4 bytes of the blob read as an int, or 0 if fewer; equal keys
			// have equal blobs and therefore equal hashes.
			byte[] array = this.keyBytes;
			bool flag = array != null;
			int result;
			if (flag)
			{
				flag = (array.Length >= 4);
			}
			if (flag)
			{
				result = BitConverter.ToInt32(array, 0);
			}
			else
			{
				result = 0;
			}
			return result;
		}

		private string comment;

		private iwqig fingerprint;

		private byte[] keyBytes;

		internal srijd fyzkk;

		internal fmttg jouqh;

		internal ycxdm qbfkk;

		private const string Ssh2Header = "---- BEGIN SSH2 PUBLIC KEY ----";

		private const string Ssh2Footer = "---- END SSH2 PUBLIC KEY ----";

		private const string CommentPrefix = "Comment:";

		private string algorithmName;
	}
}
