/*
 * Wraps one SSH public key, held either as a bare key object (tqbds) or as a certificate (fdmkj)
 * with an optional chain (hmimd), along with its algorithm name (sylzj) and its encoded SSH blob
 * (rawKey). Byte input is routed by its first byte: '-' goes to the text loader, 0x30 to
 * SubjectPublicKeyInfo parsing, and anything else to the SSH blob parser. Text input is unwrapped
 * from begin/end tags, an optional Comment header is taken off, and the base64 body is decoded and
 * then parsed as bytes. The object can be saved in three formats, verify SSH signatures by
 * dispatching on the algorithm name, and be read from one-key-per-line files. Equality and hashing
 * work on the encoded blob.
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

namespace ypucw
{
	/// <summary>
	/// After any public constructor, either tqbds or fdmkj is set. Members that can use both prefer
	/// the certificate (fdmkj).
	/// </summary>
	public class kqhji
	{
		/// <summary>
		/// Backing field for dipbj. It is filled from a text key's Comment header or from the
		/// trailing text of a key-list line.
		/// </summary>
		private string comment;

		/// <summary>
		/// Filled on the first read of dpqtx and reused on every later read.
		/// </summary>
		private fwymb fingerprint;

		/// <summary>
		/// The encoded SSH public key that otwup returns. It is set by every public constructor:
		/// the blob as given, a blob rebuilt by xuuww, or the certificate's tpuyw() bytes.
		/// </summary>
		private byte[] rawKey;

		/// <summary>
		/// The bare key. It stays null when the key comes from a certificate.
		/// </summary>
		internal hnlqj tqbds;

		internal zzyfx fdmkj;

		/// <summary>
		/// May be null even when fdmkj is set. In that case smdzk builds a chain when it is asked
		/// for one.
		/// </summary>
		internal piwru hmimd;

		private const string Ssh2BeginTag = "---- BEGIN SSH2 PUBLIC KEY ----";

		private const string Ssh2EndTag = "---- END SSH2 PUBLIC KEY ----";

		private const string PemBeginTag = "-----BEGIN PUBLIC KEY-----";

		private const string PemEndTag = "-----END PUBLIC KEY-----";

		private const string CommentHeader = "Comment:";

		/// <summary>
		/// Maps sylzj through iqupt, so a name iqupt does not list gives SshHostKeyAlgorithm.None.
		/// </summary>
		public SshHostKeyAlgorithm rgsxh
		{
			get
			{
				return iqupt(sylzj);
			}
		}

		public string sylzj
		{
			get;
			internal set;
		}

		/// <summary>
		/// Reads from the bare key first, then from the certificate's pirng(). It throws when
		/// neither is set, as after the parameterless internal constructor.
		/// </summary>
		public int dyafl
		{
			get
			{
				if (tqbds != null)
				{
					return tqbds.srgnk;
				}
				if (fdmkj != null)
				{
					return fdmkj.pirng();
				}
				throw new InvalidOperationException(go.hd(13242));
			}
		}

		public string dipbj
		{
			get
			{
				return comment;
			}
			set
			{
				comment = value;
			}
		}

		/// <summary>
		/// Computed from jfhnc() on the first call and cached from then on.
		/// </summary>
		public fwymb dpqtx
		{
			get
			{
				if (fingerprint == null)
				{
					fingerprint = fwymb.oynbd(jfhnc());
				}
				return fingerprint;
			}
		}

		internal kqhji()
		{
		}

		public kqhji(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException(go.hd(31080));
			}
			// A first byte of 45 ('-') sends the data to the text loader. A first byte of 48
			// (0x30) is parsed as SubjectPublicKeyInfo, and any other first byte as an SSH blob.
			if (data[0] != 45)
			{
				bool isPublicKeyInfo = data[0] == 48;
				LoadFromBytes(data, isPublicKeyInfo);
			}
			else
			{
				LoadFromStream(new MemoryStream(data, writable: false));
			}
		}

		public kqhji(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException(go.hd(13933));
			}
			using Stream input = vavqz.vuduh(path);
			LoadFromStream(input);
		}

		public kqhji(Stream input)
		{
			if (input == null)
			{
				throw new ArgumentNullException(go.hd(13930));
			}
			LoadFromStream(input);
		}

		public kqhji(zzyfx certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(go.hd(14238));
			}
			// zzspt throws for certificate key algorithms it does not map, so nothing is assigned
			// for such certificates.
			sylzj = zzspt(certificate);
			fdmkj = certificate;
			hmimd = piwru.fssaz(certificate);
			// For certificates the stored blob is the certificate's own tpuyw() encoding, not a
			// blob built by xuuww.
			rawKey = certificate.tpuyw();
		}

		public kqhji(piwru chain)
		{
			if (chain == null)
			{
				throw new ArgumentNullException(go.hd(14226));
			}
			// The certificate used is the chain's luhyi. A chain whose luhyi is null is rejected
			// before any field is set.
			zzyfx certificate = chain.luhyi;
			if (chain.luhyi == null)
			{
				throw new InvalidOperationException(go.hd(14216));
			}
			sylzj = zzspt(certificate);
			fdmkj = certificate;
			hmimd = chain;
			rawKey = certificate.tpuyw();
		}

		public kqhji(ugemc parameters)
		{
			if (parameters == null)
			{
				throw new ArgumentNullException(go.hd(13315));
			}
			hnlqj key = new hnlqj();
			key.ukzsh(parameters);
			InitFromKey(key);
		}

		public kqhji(AsymmetricAlgorithm algorithm)
		{
			if (algorithm == null)
			{
				throw new ArgumentNullException(go.hd(13906));
			}
			InitFromKey(hnlqj.xqyak(algorithm, false));
		}

		public kqhji(hnlqj key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(go.hd(13906));
			}
			// When srovc is false, the key is rebuilt from its exported parameters, so this
			// instance holds a new hnlqj rather than the caller's object.
			if (!key.srovc)
			{
				ugemc parameters = key.tovns();
				key = new hnlqj();
				key.ukzsh(parameters);
			}
			InitFromKey(key);
		}

		/// <summary>
		/// The order matters here: xuuww reads sylzj and tqbds, so both must be assigned before
		/// rawKey is built.
		/// </summary>
		private void InitFromKey(hnlqj key)
		{
			string algorithm = xxnra(key);
			sylzj = algorithm;
			tqbds = key;
			rawKey = xuuww();
		}

		private void LoadFromBytes(byte[] data, bool isPublicKeyInfo)
		{
			// The SubjectPublicKeyInfo path parses the data into parameters and then re-encodes it
			// as an SSH blob through InitFromKey. The SSH path keeps the caller's bytes as rawKey
			// unchanged.
			if (isPublicKeyInfo)
			{
				ugemc parameters = new ugemc();
				parameters.yhpwd(new MemoryStream(data, writable: false));
				hnlqj key = new hnlqj();
				key.ukzsh(parameters);
				InitFromKey(key);
				return;
			}
			rawKey = data;
			sylzj = ParseSshKeyBlob(data, out tqbds, out fdmkj);
		}

		private void LoadFromStream(Stream input)
		{
			// The buffer holds 32767 bytes. A read that fills it is treated as too large, so the
			// largest accepted input is 32766 bytes.
			byte[] buffer = new byte[32767];
			int length = qoqeb.qesyk(input, buffer, 0, buffer.Length);
			if (length >= 32767)
			{
				throw new CryptographicException(go.hd(13920));
			}
			if (length == 0)
			{
				throw new CryptographicException(go.hd(13553));
			}
			string text = yqugs.dnvyp.GetString(buffer, 0, length);
			// Removes every occurrence of one string, then trims spaces and newlines from both
			// ends before the tags are checked.
			text = text.Replace(go.hd(13539), "").Trim().Trim('\n')
				.Trim();
			bool isPublicKeyInfo = false;
			byte[] data;
			if (text.StartsWith(go.hd(25319)))
			{
				// Armoured text must be plain 7-bit: any byte of 127 or more in the bytes read
				// rejects the input.
				for (int i = 0; i < length; i++)
				{
					if (buffer[i] >= 127)
					{
						throw new CryptographicException(go.hd(13533));
					}
				}
				data = DecodeTextKey(text, out comment, out isPublicKeyInfo);
			}
			else
			{
				// Non-armoured stream input is copied to an array of the exact length and always
				// goes to the SSH blob parser. Unlike the byte-array constructor, it never checks
				// for 0x30.
				data = new byte[length];
				Array.Copy(buffer, data, length);
			}
			LoadFromBytes(data, isPublicKeyInfo);
		}

		private static byte[] DecodeTextKey(string text, out string keyComment, out bool isPublicKeyInfo)
		{
			string startTag;
			string endTag;
			// Two tag pairs are recognised. Only the second pair marks the body as
			// SubjectPublicKeyInfo.
			if (text.StartsWith(go.hd(13513), StringComparison.Ordinal))
			{
				startTag = go.hd(13513);
				endTag = go.hd(13481);
				isPublicKeyInfo = false;
			}
			else if (text.StartsWith(go.hd(13455), StringComparison.Ordinal))
			{
				startTag = go.hd(13455);
				endTag = go.hd(13170);
				isPublicKeyInfo = true;
			}
			else
			{
				throw new CryptographicException(go.hd(13533));
			}
			if (!text.EndsWith(endTag, StringComparison.Ordinal))
			{
				throw new CryptographicException(go.hd(13533));
			}
			// Removes both tags and also the one character just before the end tag. For example,
			// with a 10-character start tag, an 8-character end tag and a 50-character text, it
			// keeps 31 characters starting at index 10.
			text = text.Substring(startTag.Length, text.Length - startTag.Length - endTag.Length - 1);
			text = text.Trim().Trim('\n').Trim();
			if (text.StartsWith(go.hd(13147)))
			{
				// The header value runs up to the first newline, so the header must be followed by
				// one. The base64 body starts after that newline.
				int num = text.IndexOf('\n');
				keyComment = text.Substring(go.hd(13147).Length, num - go.hd(13147).Length).Trim();
				if (keyComment.Length >= 2 && keyComment[0] == '"' && keyComment[keyComment.Length - 1] == '"')
				{
					// Surrounding quotes are dropped, and the substitution mvcmf applies when
					// writing is reversed.
					keyComment = keyComment.Substring(1, keyComment.Length - 2).Replace(go.hd(13132), go.hd(13135));
				}
				text = text.Substring(num + 1);
				text = text.Trim().Trim('\n').Trim();
			}
			else
			{
				keyComment = null;
			}
			try
			{
				return Convert.FromBase64String(text);
			}
			catch (FormatException innerException)
			{
				throw new CryptographicException(go.hd(13129), innerException);
			}
		}

		/// <summary>
		/// Maps an SSH algorithm name to its signature hash. It switches on length and then on one
		/// telling character before the full string compare. A new name needs a matching length and
		/// character case, or it falls through to None. Null also gives None.
		/// </summary>
		internal static HashingAlgorithmId hkueq(string algorithm)
		{
			string text = algorithm;
			if (text != null)
			{
				switch (text.Length)
				{
				case 7:
					switch (algorithm[4])
					{
					case 'd':
						if (algorithm == go.hd(6766))
						{
							return HashingAlgorithmId.SHA1;
						}
						break;
					case 'r':
						if (algorithm == go.hd(6774))
						{
							return HashingAlgorithmId.SHA1;
						}
						break;
					}
					break;
				case 19:
					switch (algorithm[16])
					{
					case '2':
						if (algorithm == go.hd(384))
						{
							return HashingAlgorithmId.SHA256;
						}
						break;
					case '3':
						if (algorithm == go.hd(108))
						{
							return HashingAlgorithmId.SHA384;
						}
						break;
					case '5':
						if (algorithm == go.hd(88))
						{
							return HashingAlgorithmId.SHA512;
						}
						break;
					}
					break;
				case 15:
					switch (algorithm[12])
					{
					case 'd':
						if (algorithm == go.hd(268))
						{
							return HashingAlgorithmId.SHA1;
						}
						break;
					case 'r':
						if (algorithm == go.hd(284))
						{
							return HashingAlgorithmId.SHA1;
						}
						break;
					}
					break;
				case 12:
					switch (algorithm[9])
					{
					case '2':
						if (algorithm == go.hd(6733))
						{
							return HashingAlgorithmId.SHA256;
						}
						break;
					case '5':
						if (algorithm == go.hd(6722))
						{
							return HashingAlgorithmId.SHA512;
						}
						break;
					}
					break;
				case 22:
					switch (algorithm[11])
					{
					case '2':
						if (algorithm == go.hd(6758))
						{
							return HashingAlgorithmId.SHA256;
						}
						break;
					case '3':
						if (algorithm == go.hd(13092))
						{
							return HashingAlgorithmId.SHA384;
						}
						break;
					case '5':
						if (algorithm == go.hd(13075))
						{
							return HashingAlgorithmId.SHA512;
						}
						break;
					}
					break;
				case 23:
					if (algorithm == go.hd(68))
					{
						return HashingAlgorithmId.SHA256;
					}
					break;
				case 21:
					if (algorithm == go.hd(310))
					{
						return HashingAlgorithmId.SHA256;
					}
					break;
				case 11:
					if (algorithm == go.hd(396))
					{
						return HashingAlgorithmId.SHA512;
					}
					break;
				case 26:
					switch (algorithm[23])
					{
					case '2':
						if (algorithm == go.hd(483))
						{
							return HashingAlgorithmId.SHA256;
						}
						break;
					case '3':
						if (algorithm == go.hd(454))
						{
							return HashingAlgorithmId.SHA384;
						}
						break;
					case '5':
						if (algorithm == go.hd(425))
						{
							return HashingAlgorithmId.SHA512;
						}
						break;
					}
					break;
				case 30:
					if (algorithm == go.hd(508))
					{
						return HashingAlgorithmId.SHA256;
					}
					break;
				}
			}
			return HashingAlgorithmId.None;
		}

		/// <summary>
		/// Uses the same length-then-character dispatch as hkueq. Every certificate-based name maps
		/// to Certificate, and unknown or null names map to None.
		/// </summary>
		internal static SshHostKeyAlgorithm iqupt(string algorithm)
		{
			string text = algorithm;
			if (text != null)
			{
				switch (text.Length)
				{
				case 7:
					switch (algorithm[4])
					{
					case 'd':
						if (algorithm == go.hd(6766))
						{
							return SshHostKeyAlgorithm.DSS;
						}
						break;
					case 'r':
						if (algorithm == go.hd(6774))
						{
							return SshHostKeyAlgorithm.RSA;
						}
						break;
					}
					break;
				case 22:
					if (algorithm == go.hd(6758))
					{
						return SshHostKeyAlgorithm.RSA;
					}
					break;
				case 12:
					switch (algorithm[9])
					{
					case '2':
						if (algorithm == go.hd(6733))
						{
							return SshHostKeyAlgorithm.RSA;
						}
						break;
					case '5':
						if (algorithm == go.hd(6722))
						{
							return SshHostKeyAlgorithm.RSA;
						}
						break;
					}
					break;
				case 19:
					switch (algorithm[16])
					{
					case '2':
						if (algorithm == go.hd(384))
						{
							return SshHostKeyAlgorithm.ECDsaNistP256;
						}
						break;
					case '3':
						if (algorithm == go.hd(108))
						{
							return SshHostKeyAlgorithm.ECDsaNistP384;
						}
						break;
					case '5':
						if (algorithm == go.hd(88))
						{
							return SshHostKeyAlgorithm.ECDsaNistP521;
						}
						break;
					}
					break;
				case 15:
					switch (algorithm[12])
					{
					case 'd':
						if (algorithm == go.hd(268))
						{
							return SshHostKeyAlgorithm.Certificate;
						}
						break;
					case 'r':
						if (algorithm == go.hd(284))
						{
							return SshHostKeyAlgorithm.Certificate;
						}
						break;
					}
					break;
				case 23:
					if (algorithm == go.hd(68))
					{
						return SshHostKeyAlgorithm.ECDsaSecp256k1;
					}
					break;
				case 21:
					if (algorithm == go.hd(310))
					{
						return SshHostKeyAlgorithm.Certificate;
					}
					break;
				case 11:
					if (algorithm == go.hd(396))
					{
						return SshHostKeyAlgorithm.ED25519;
					}
					break;
				case 26:
					switch (algorithm[23])
					{
					case '2':
						if (algorithm == go.hd(483))
						{
							return SshHostKeyAlgorithm.Certificate;
						}
						break;
					case '3':
						if (algorithm == go.hd(454))
						{
							return SshHostKeyAlgorithm.Certificate;
						}
						break;
					case '5':
						if (algorithm == go.hd(425))
						{
							return SshHostKeyAlgorithm.Certificate;
						}
						break;
					}
					break;
				case 30:
					if (algorithm == go.hd(508))
					{
						return SshHostKeyAlgorithm.Certificate;
					}
					break;
				}
			}
			return SshHostKeyAlgorithm.None;
		}

		/// <summary>
		/// Names a bare key by its algorithm id. ECDsa keys are named by the curve dspkh.tkyyq
		/// reports, and only three curves are accepted. This method never returns the go.hd(68)
		/// name, although ParseSshKeyBlob accepts it.
		/// </summary>
		internal string xxnra(hnlqj key)
		{
			AsymmetricKeyAlgorithmId algorithmId = key.ygnyg;
			if (algorithmId == AsymmetricKeyAlgorithmId.RSA)
			{
				return go.hd(6774);
			}
			if (algorithmId == AsymmetricKeyAlgorithmId.DSA)
			{
				return go.hd(6766);
			}
			if (algorithmId == AsymmetricKeyAlgorithmId.EdDsa)
			{
				return go.hd(396);
			}
			if (algorithmId == AsymmetricKeyAlgorithmId.ECDsa)
			{
				string text = dspkh.tkyyq(key.tovns().esrzt);
				if (text == go.hd(13294))
				{
					return go.hd(384);
				}
				if (text == go.hd(13287))
				{
					return go.hd(108);
				}
				if (text == go.hd(13272))
				{
					return go.hd(88);
				}
				throw new InvalidOperationException(etbij.ahsoe(go.hd(13265), text));
			}
			throw new ArgumentException(go.hd(29939), go.hd(13306));
		}

		/// <summary>
		/// The certificate counterpart of xxnra. It maps the certificate's key algorithm, and for
		/// ECDsa its curve, to a certificate algorithm name. Any other key algorithm throws
		/// InvalidOperationException.
		/// </summary>
		internal static string zzspt(zzyfx certificate)
		{
			switch (certificate.zfwkl)
			{
			case KeyAlgorithm.RSA:
				return go.hd(284);
			case KeyAlgorithm.DSA:
				return go.hd(268);
			case KeyAlgorithm.ECDsa:
			{
				string text = dspkh.tkyyq(certificate.mhava().esrzt);
				if (text == go.hd(13294))
				{
					return go.hd(483);
				}
				if (text == go.hd(13287))
				{
					return go.hd(454);
				}
				if (text == go.hd(13272))
				{
					return go.hd(425);
				}
				throw new InvalidOperationException(etbij.ahsoe(go.hd(13265), text));
			}
			default:
				throw new InvalidOperationException(etbij.ahsoe(go.hd(14012), certificate.zfwkl));
			}
		}

		public zzyfx uqxjv()
		{
			return fdmkj;
		}

		/// <summary>
		/// Returns null when there is no certificate. When hmimd is null, a new chain is built on
		/// every call rather than stored.
		/// </summary>
		public piwru smdzk()
		{
			if (fdmkj == null)
			{
				return null;
			}
			if (hmimd == null)
			{
				return piwru.fssaz(fdmkj);
			}
			return hmimd;
		}

		public DSAParameters vduzo()
		{
			return sskiw(privateParts: false);
		}

		public RSAParameters epbcv()
		{
			return yeqfi(privateParts: false);
		}

		/// <summary>
		/// A certificate answers directly. A bare key must be RSA, and private parts are always
		/// refused because only public data is held.
		/// </summary>
		internal virtual RSAParameters yeqfi(bool privateParts)
		{
			if (fdmkj != null)
			{
				return fdmkj.axlke(privateParts, true);
			}
			if (tqbds.ygnyg != AsymmetricKeyAlgorithmId.RSA)
			{
				throw new CryptographicException(go.hd(13705));
			}
			if (privateParts)
			{
				throw new CryptographicException(go.hd(13191));
			}
			return tqbds.tovns().sohmu();
		}

		/// <summary>
		/// The DSA counterpart of yeqfi, with the same certificate-first order and the same refusal
		/// of private parts.
		/// </summary>
		internal virtual DSAParameters sskiw(bool privateParts)
		{
			if (fdmkj != null)
			{
				return fdmkj.ghkgx(privateParts, true);
			}
			if (tqbds.ygnyg != AsymmetricKeyAlgorithmId.DSA)
			{
				throw new CryptographicException(go.hd(13571));
			}
			if (privateParts)
			{
				throw new CryptographicException(go.hd(13191));
			}
			return tqbds.tovns().ofatv();
		}

		public ugemc mzhkr()
		{
			if (fdmkj != null)
			{
				return fdmkj.mhava();
			}
			return tqbds.tovns();
		}

		/// <summary>
		/// The save methods throw when this is true. In this class it is always false.
		/// </summary>
		internal virtual bool rhkof
		{
			get
			{
				return false;
			}
		}

		public void fkatk(string path)
		{
			ednsx(path, vnkym.uudzm);
		}

		/// <summary>
		/// The checks run before vavqz.gjzpl opens the output path, so a rejected call does not
		/// open the file.
		/// </summary>
		public void ednsx(string path, vnkym format)
		{
			if (path == null)
			{
				throw new ArgumentNullException(go.hd(13933));
			}
			if (rhkof)
			{
				throw new InvalidOperationException(go.hd(13771));
			}
			using Stream output = vavqz.gjzpl(path);
			mvcmf(output, format);
		}

		public void kvoal(Stream output)
		{
			mvcmf(output, vnkym.uudzm);
		}

		public void mvcmf(Stream output, vnkym format)
		{
			if (output == null)
			{
				throw new ArgumentNullException(go.hd(13956));
			}
			if (rhkof)
			{
				throw new InvalidOperationException(go.hd(13771));
			}
			string text = dipbj;
			// An empty or null comment is replaced with a fixed default, so armoured output always
			// carries a Comment line.
			if (string.IsNullOrEmpty(text))
			{
				text = go.hd(12906);
			}
			byte[] array;
			switch (format)
			{
			case vnkym.uudzm:
			{
				array = jfhnc();
				StringBuilder stringBuilder = new StringBuilder();
				xcjen.jvloc(stringBuilder, go.hd(12885), go.hd(13513));
				xcjen.jvloc(stringBuilder, go.hd(12883) + text.Replace(go.hd(13135), go.hd(13132)) + go.hd(12873), go.hd(13147));
				// Writes the body in chunks of 48 bytes, which gives 64 base64 characters per
				// line. For example, a 279-byte blob gives five 64-character lines and a last line
				// of 52 characters from the remaining 39 bytes.
				for (int i = 0; i < array.Length; i += 48)
				{
					string text2 = Convert.ToBase64String(array, i, Math.Min(48, array.Length - i));
					xcjen.jvloc(stringBuilder, go.hd(12885), text2);
				}
				xcjen.jvloc(stringBuilder, go.hd(12885), go.hd(13481));
				array = yqugs.gduea.GetBytes(stringBuilder.ToString());
				break;
			}
			// Writes the encoded SSH blob as raw bytes, with no tags or comment.
			case vnkym.fmfzb:
				array = jfhnc();
				break;
			default:
				if (format != vnkym.dikvu)
				{
					throw new ArgumentOutOfRangeException(go.hd(12869), etbij.ahsoe(go.hd(12860), format));
				}
				// This format writes the parameters from mzhkr() straight to the stream and
				// returns early, skipping the shared Write below.
				mzhkr().gpanr(output);
				return;
			}
			output.Write(array, 0, array.Length);
		}

		public byte[] jfhnc()
		{
			// Goes through the virtual otwup, so an override changes what is hashed for the
			// fingerprint, compared by xuryz and saved.
			return otwup();
		}

		internal byte[] psntn(string algorithm)
		{
			// Names that start with neither prefix get the plain key blob.
			if (!algorithm.StartsWith(go.hd(12834), StringComparison.Ordinal) && !algorithm.StartsWith(go.hd(12816), StringComparison.Ordinal))
			{
				return jfhnc();
			}
			piwru chain = smdzk();
			if (chain == null || chain.luhyi == null)
			{
				throw new CryptographicException(go.hd(12800));
			}
			// The blob is laid out as the name, a uint32 count, each certificate's tpuyw() bytes
			// in chain order, and a trailing uint32 zero. For a two-certificate chain that is:
			// name, 2, cert0, cert1, 0.
			int count = chain.oynvc;
			jaxxs writer = new jaxxs(yqugs.gduea);
			oebis.ravao(writer, algorithm);
			oebis.dsvms(writer, (uint)count);
			for (int i = 0; i < count; i++)
			{
				byte[] array = chain[i].tpuyw();
				oebis.prtid(writer, array, false);
			}
			oebis.dsvms(writer, 0u);
			return writer.ToArray();
		}

		public static kqhji[] qfspe(string path)
		{
			using FileStream input = vavqz.vuduh(path);
			return bttsf(input);
		}

		/// <summary>
		/// Reads one key per line. num counts every line, blank ones included, so error messages
		/// give the real line number. Disposing the StreamReader also closes the input stream.
		/// </summary>
		public static kqhji[] bttsf(Stream input)
		{
			List<kqhji> list = new List<kqhji>();
			int num = 0;
			using (StreamReader streamReader = new StreamReader(input, yqugs.wylne))
			{
				while (true)
				{
					string text = streamReader.ReadLine();
					if (text == null)
					{
						break;
					}
					num++;
					text = text.Trim();
					if (text.Length == 0)
					{
						continue;
					}
					// The first field before the first space is skipped. The algorithm is taken
					// from the decoded blob instead.
					int num2 = text.IndexOf(' ');
					if (num2 < 0)
					{
						throw new CryptographicException(go.hd(13035) + num + go.hd(27911));
					}
					// The end of the base64 field is found by searching from 5 characters past the
					// first space. For "name AAAA comment here", num2 is 4 and the search from 9
					// finds the space at 9. That gives the base64 text "AAAA" and the comment
					// "comment here".
					int num3 = text.IndexOf(' ', num2 + 5);
					string keyComment;
					if (num3 < 0)
					{
						num3 = text.Length;
						keyComment = null;
					}
					else
					{
						keyComment = text.Substring(num3 + 1).Trim();
					}
					byte[] data;
					try
					{
						data = Convert.FromBase64String(text.Substring(num2 + 1, num3 - num2 - 1).Trim());
					}
					catch (FormatException innerException)
					{
						throw new CryptographicException(go.hd(12996) + num + go.hd(27911), innerException);
					}
					try
					{
						// A parse failure is rethrown with the line number, and the keys already
						// read are discarded.
						kqhji item = new kqhji(data)
						{
							dipbj = keyComment
						};
						list.Add(item);
					}
					catch (CryptographicException innerException2)
					{
						throw new CryptographicException(go.hd(12970) + num + go.hd(27911), innerException2);
					}
				}
			}
			return list.ToArray();
		}

		public static kqhji rnqiq(string line)
		{
			line = line.Trim();
			if (line.Length == 0)
			{
				throw new CryptographicException(go.hd(12942));
			}
			// Unlike bttsf, a line with no space is taken as base64 on its own rather than
			// rejected.
			int num = line.IndexOf(' ');
			if (num > 0)
			{
				int num2 = line.IndexOf(' ', num + 5);
				if (num2 < 0)
				{
					num2 = line.Length;
				}
				line = line.Substring(num + 1, num2 - num - 1).Trim();
			}
			byte[] data;
			try
			{
				data = Convert.FromBase64String(line);
			}
			catch (FormatException)
			{
				throw new CryptographicException(go.hd(12662));
			}
			try
			{
				return new kqhji(data);
			}
			catch (CryptographicException innerException)
			{
				throw new CryptographicException(go.hd(12632), innerException);
			}
		}

		/// <summary>
		/// Only bare ECDsa and EdDsa keys have a point encoding that xuuww can write.
		/// Certificate-based instances are refused.
		/// </summary>
		private byte[] GetEncodedPublicKey()
		{
			if (fdmkj != null)
			{
				throw new InvalidOperationException(go.hd(13771));
			}
			switch (tqbds.ygnyg)
			{
			case AsymmetricKeyAlgorithmId.ECDsa:
			case AsymmetricKeyAlgorithmId.EdDsa:
				return tqbds.mhdtp();
			default:
				throw new CryptographicException(go.hd(12613));
			}
		}

		internal virtual byte[] otwup()
		{
			return rawKey;
		}

		/// <summary>
		/// Writes the algorithm name and then the public fields, in the same order ParseSshKeyBlob
		/// reads them back: exponent then modulus, or P, Q, G, Y. EC keys add the name with its
		/// first 11 characters removed, then the point. EdDSA keys add just the key bytes.
		/// Certificate names skip the writer and return the certificate's encoding.
		/// </summary>
		internal byte[] xuuww()
		{
			jaxxs writer = new jaxxs(yqugs.gduea);
			oebis.ravao(writer, sylzj);
			string algorithm = sylzj;
			if (algorithm == go.hd(6774))
			{
				RSAParameters rSAParameters = yeqfi(privateParts: false);
				oebis.wrhcu(writer, rSAParameters.Exponent);
				oebis.wrhcu(writer, rSAParameters.Modulus);
			}
			else if (algorithm == go.hd(6766))
			{
				DSAParameters dSAParameters = sskiw(privateParts: false);
				oebis.wrhcu(writer, dSAParameters.P);
				oebis.wrhcu(writer, dSAParameters.Q);
				oebis.wrhcu(writer, dSAParameters.G);
				oebis.wrhcu(writer, dSAParameters.Y);
			}
			else if (algorithm == go.hd(384) || algorithm == go.hd(108) || algorithm == go.hd(88) || algorithm == go.hd(68))
			{
				byte[] array2 = GetEncodedPublicKey();
				oebis.ravao(writer, sylzj.Substring(11));
				oebis.prtid(writer, array2, false);
			}
			else if (algorithm == go.hd(396))
			{
				byte[] array = GetEncodedPublicKey();
				oebis.prtid(writer, array, false);
			}
			else if (algorithm == go.hd(284) || algorithm == go.hd(268) || algorithm == go.hd(483) || algorithm == go.hd(454) || algorithm == go.hd(425))
			{
				return fdmkj.tpuyw();
			}
			else
			{
				throw new InvalidOperationException(go.hd(13981));
			}
			return writer.ToArray();
		}

		/// <summary>
		/// Verifies a DSS signature that should be 40 bytes, two 20-byte halves, against a SHA-1
		/// hash. Shorter signatures had leading zeros of one or both halves dropped, so every
		/// placement that pads each half back to 20 bytes is tried until one verifies.
		/// </summary>
		private static bool VerifyDssSignature(hnlqj key, byte[] hash, byte[] signature)
		{
			int length = signature.Length;
			if (length > 40)
			{
				return false;
			}
			if (length == 40)
			{
				return key.edznc(hash, SignatureHashAlgorithm.SHA1, signature);
			}
			if (length >= 20)
			{
				// For 20 to 39 bytes, i leading zeros go before the first half and the rest is
				// right-aligned in the second half. For a 38-byte signature, the first-half
				// lengths tried are 20, 19 and 18.
				int maxShift = 40 - length;
				for (int i = 0; i <= maxShift; i++)
				{
					byte[] array = new byte[40];
					Array.Copy(signature, 0, array, i, 20 - i);
					Array.Copy(signature, 20 - i, array, 60 - length - i, length - 20 + i);
					if (key.edznc(hash, SignatureHashAlgorithm.SHA1, array))
					{
						return true;
					}
				}
			}
			// Runs only for 20 bytes or fewer, so a 20-byte input is tried in both loops. For a
			// 3-byte signature, j from 0 to 3 moves the last j bytes into the second half and
			// right-aligns the rest in the first half.
			for (int j = 0; j <= length && length <= 20; j++)
			{
				byte[] array = new byte[40];
				Array.Copy(signature, 0, array, 20 - length + j, length - j);
				Array.Copy(signature, length - j, array, 40 - j, j);
				if (key.edznc(hash, SignatureHashAlgorithm.SHA1, array))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads the algorithm name and then that algorithm's fields, building a bare key. The
		/// certificate output is always null. Only InvalidOperationException from the reader is
		/// wrapped, and any other exception passes through unchanged.
		/// </summary>
		private static string ParseSshKeyBlob(byte[] data, out hnlqj key, out zzyfx certificate)
		{
			try
			{
				felne reader = new felne(data, 0, data.Length, yqugs.gduea);
				string text = reader.jheqw();
				if (text == go.hd(6774))
				{
					RSAParameters parameters = default(RSAParameters);
					parameters.Exponent = reader.uimbx(true);
					parameters.Modulus = reader.uimbx(true);
					key = new hnlqj();
					key.wweoa(parameters);
					certificate = null;
					return text;
				}
				if (text == go.hd(6766))
				{
					DSAParameters parameters2 = default(DSAParameters);
					parameters2.P = reader.uimbx(true);
					parameters2.Q = reader.uimbx(true);
					parameters2.G = reader.uimbx(true);
					parameters2.Y = reader.uimbx(true);
					key = new hnlqj();
					key.dzwkt(parameters2);
					certificate = null;
					return text;
				}
				if (text == go.hd(384) || text == go.hd(108) || text == go.hd(88) || text == go.hd(68))
				{
					string name = dspkh.ucswm(text);
					key = xewap.kpnak(AsymmetricKeyAlgorithmId.ECDsa, name, reader);
					certificate = null;
					return text;
				}
				if (text == go.hd(396))
				{
					byte[] publicKey = reader.uimbx(false);
					key = new hnlqj();
					key.oubug(AsymmetricKeyAlgorithmId.EdDsa, go.hd(2124), publicKey, ppxhl.Public);
					certificate = null;
					return text;
				}
				throw new CryptographicException(go.hd(12585));
			}
			catch (InvalidOperationException innerException)
			{
				throw new CryptographicException(go.hd(12553), innerException);
			}
		}

		/// <summary>
		/// Marked obsolete with error set to true, so calls do not compile, and the body only
		/// throws.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This method is no longer supported.", true)]
		public bool fggat(byte[] data, byte[] signature, SignatureHashAlgorithm hashAlgorithm)
		{
			throw new NotImplementedException(go.hd(13433));
		}

		/// <summary>
		/// The signature arrives SSH-encoded, as a name string followed by a blob, and only the
		/// blob is verified. A key or certificate of the wrong kind returns false rather than
		/// throwing. An algorithm that hkueq cannot map throws.
		/// </summary>
		internal bool piign(byte[] data, byte[] signature, string algorithm)
		{
			felne reader = new felne(signature, 0, signature.Length, yqugs.gduea);
			string text = reader.jheqw();
			byte[] signatureBlob = reader.ukcip();
			signature = signatureBlob;
			if (algorithm != text)
			{
				// For this name, the signature's own name must equal the algorithm name with a
				// fixed-length prefix cut off. Otherwise verification fails.
				if (algorithm == go.hd(310))
				{
					string expected = algorithm.Substring(go.hd(13344).Length);
					if (text != expected)
					{
						return false;
					}
				}
				else if (algorithm == go.hd(6774) && text.StartsWith(go.hd(12787), StringComparison.InvariantCulture))
				{
					// When the signature names a variant starting with this prefix, its name
					// replaces the caller's name, so the variant's hash is used. Any other
					// mismatch keeps the caller's name.
					algorithm = text;
				}
			}
			HashingAlgorithmId hashingAlgorithmId = hkueq(algorithm);
			if (hashingAlgorithmId == HashingAlgorithmId.None)
			{
				throw qomst.bqofm(go.hd(13389), algorithm, go.hd(13372));
			}
			dbwfq parameters = new dbwfq
			{
				gpvhe = Rebex.Security.Cryptography.SignatureFormat.X962,
				plrzq = hashingAlgorithmId
			};
			if (algorithm == go.hd(6774) || algorithm == go.hd(6733) || algorithm == go.hd(6722) || algorithm == go.hd(6758))
			{
				if (tqbds == null || tqbds.ygnyg != AsymmetricKeyAlgorithmId.RSA)
				{
					return false;
				}
				return tqbds.sthvs(data, signature, parameters);
			}
			if (algorithm == go.hd(6766))
			{
				if (tqbds == null || tqbds.ygnyg != AsymmetricKeyAlgorithmId.DSA)
				{
					return false;
				}
				// DSS hashes the data with SHA-1 here and leaves padding recovery to
				// VerifyDssSignature. The hash from hkueq and the parameters are not used on this
				// path.
				byte[] hash = mlhtj.vmrxw(HashingAlgorithmId.SHA1, data);
				return VerifyDssSignature(tqbds, hash, signature);
			}
			if (algorithm == go.hd(384) || algorithm == go.hd(108) || algorithm == go.hd(88) || algorithm == go.hd(68))
			{
				if (tqbds == null || tqbds.ygnyg != AsymmetricKeyAlgorithmId.ECDsa)
				{
					return false;
				}
				signature = xewap.eumbp(signature, tqbds.wapmv());
				return tqbds.sthvs(data, signature, parameters);
			}
			if (algorithm == go.hd(483) || algorithm == go.hd(454) || algorithm == go.hd(425))
			{
				if (fdmkj == null || fdmkj.zfwkl != KeyAlgorithm.ECDsa)
				{
					return false;
				}
				signature = xewap.eumbp(signature, fdmkj.byjrl());
				return fdmkj.qdfkv(data, signature, parameters);
			}
			if (algorithm == go.hd(310))
			{
				// Certificate-based RSA under this name also needs pirng() of at least 2048.
				if (fdmkj == null || fdmkj.zfwkl != KeyAlgorithm.RSA || fdmkj.pirng() < 2048)
				{
					return false;
				}
				return fdmkj.qdfkv(data, signature, parameters);
			}
			if (algorithm == go.hd(396))
			{
				if (tqbds == null || tqbds.ygnyg != AsymmetricKeyAlgorithmId.EdDsa)
				{
					return false;
				}
				return tqbds.sthvs(data, signature, parameters);
			}
			if (algorithm == go.hd(284) || algorithm == go.hd(508))
			{
				if (fdmkj == null || fdmkj.zfwkl != KeyAlgorithm.RSA)
				{
					return false;
				}
				return fdmkj.qdfkv(data, signature, parameters);
			}
			if (algorithm == go.hd(268))
			{
				if (fdmkj == null || fdmkj.zfwkl != KeyAlgorithm.DSA)
				{
					return false;
				}
				return fdmkj.qdfkv(data, signature, parameters);
			}
			return false;
		}

		/// <summary>
		/// Builds an instance from a host-key blob and returns null when the contents do not match
		/// the algorithm. Names starting with neither prefix hold one certificate, which must be
		/// RSA or DSA to match. Otherwise the blob is read as psntn lays it out, and its trailing
		/// zero is not read.
		/// </summary>
		internal static kqhji hgrkp(byte[] data, string algorithm)
		{
			if (!algorithm.StartsWith(go.hd(12834), StringComparison.Ordinal) && !algorithm.StartsWith(go.hd(12816), StringComparison.Ordinal))
			{
				zzyfx certificate = new zzyfx(data);
				if (algorithm.StartsWith(go.hd(284), StringComparison.Ordinal))
				{
					if (certificate.zfwkl == KeyAlgorithm.RSA)
					{
						return new kqhji(certificate);
					}
					return null;
				}
				if (algorithm != go.hd(268) || certificate.zfwkl != KeyAlgorithm.DSA)
				{
					return null;
				}
				return new kqhji(certificate);
			}
			felne reader = new felne(data, 0, data.Length, yqugs.gduea);
			reader.jheqw();
			int num = reader.myanp();
			if (num == 0)
			{
				throw new yksbl(zqdsu.jhtcf, go.hd(12773));
			}
			piwru chain = new piwru();
			while (num > 0)
			{
				zzyfx item = new zzyfx(reader.ukcip());
				chain.dtsch(item);
				num--;
			}
			zzyfx luhyi = chain.luhyi;
			// The luhyi certificate must match the key algorithm the name implies. ECDsa
			// certificates must also have one of three curves that matches the name exactly.
			if (luhyi.zfwkl != GetCertificateKeyAlgorithm(algorithm))
			{
				return null;
			}
			if (luhyi.zfwkl != KeyAlgorithm.ECDsa)
			{
				return new kqhji(chain);
			}
			string curve = luhyi.emssp();
			if (curve == go.hd(383))
			{
				if (algorithm != go.hd(483))
				{
					return null;
				}
			}
			else if (curve == go.hd(363))
			{
				if (algorithm != go.hd(454))
				{
					return null;
				}
			}
			else if (curve == go.hd(344))
			{
				if (algorithm != go.hd(425))
				{
					return null;
				}
			}
			else
			{
				return null;
			}
			return new kqhji(chain);
		}

		/// <summary>
		/// Uses the same dispatch style as hkueq. Unknown or null names give (KeyAlgorithm)(-1),
		/// which hgrkp compares with the certificate's algorithm.
		/// </summary>
		private static KeyAlgorithm GetCertificateKeyAlgorithm(string algorithm)
		{
			string text = algorithm;
			if (text != null)
			{
				switch (text.Length)
				{
				case 21:
					if (algorithm == go.hd(310))
					{
						return KeyAlgorithm.RSA;
					}
					break;
				case 30:
					if (algorithm == go.hd(508))
					{
						return KeyAlgorithm.RSA;
					}
					break;
				case 26:
					switch (algorithm[23])
					{
					case '2':
						if (algorithm == go.hd(483))
						{
							return KeyAlgorithm.ECDsa;
						}
						break;
					case '3':
						if (algorithm == go.hd(454))
						{
							return KeyAlgorithm.ECDsa;
						}
						break;
					case '5':
						if (algorithm == go.hd(425))
						{
							return KeyAlgorithm.ECDsa;
						}
						break;
					}
					break;
				case 15:
				{
					char c = algorithm[12];
					if (c != 'd')
					{
						if (c != 'r')
						{
							break;
						}
						if (algorithm == go.hd(284))
						{
							return KeyAlgorithm.RSA;
						}
					}
					else
					{
						if (!(algorithm == go.hd(268)))
						{
							break;
						}
						return KeyAlgorithm.DSA;
					}
					break;
				}
				}
			}
			return (KeyAlgorithm)(-1);
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj is kqhji other)
			{
				return xuryz(other);
			}
			return false;
		}

		/// <summary>
		/// Compares only the encoded blobs, so two instances with different comments can still be
		/// equal.
		/// </summary>
		public bool xuryz(kqhji other)
		{
			byte[] a = jfhnc();
			byte[] b = other.jfhnc();
			return bqrhz.ccagf(a, b);
		}

		/// <summary>
		/// Uses the first 4 bytes of rawKey, which matches Equals as long as otwup returns rawKey.
		/// On a little-endian machine, bytes 00 00 00 07 give 0x07000000. A null blob or one
		/// shorter than 4 bytes gives 0.
		/// </summary>
		public override int GetHashCode()
		{
			byte[] array = rawKey;
			if (array == null || array.Length < 4)
			{
				return 0;
			}
			return BitConverter.ToInt32(array, 0);
		}
	}
}
