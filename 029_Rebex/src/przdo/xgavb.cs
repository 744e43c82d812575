/*
 * Represents a public key in SSH form, built either from a bare key (cpspv) or from a certificate
 * (blmrz, with its chain xuyvx), and keeps the SSH blob that identifies it in rawKey. Input bytes,
 * files and streams are sniffed: PEM-style text is unwrapped by ParsePem, then LoadRaw sends DER
 * data to a key-info parser and any other bytes to ParseSshBlob. Each constructor sets ikrgo, the
 * SSH algorithm name, before the blob is built, because nnfnq branches on it. The name then drives
 * hash choice (llssk), host key kind (lhwzl), certificate-chain blobs (isgqb, xobss) and signature
 * checks in zphio, which use either the bare key or the certificate depending on the algorithm.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace przdo
{
	public class xgavb
	{
		/// <summary>
		/// Comment taken from a PEM comment header or from a key-list line; set through ptglw and
		/// written by tubkm, where a null or empty value is replaced by a default.
		/// </summary>
		private string keyComment;

		/// <summary>
		/// Computed from ejesy on first read of pxkkj and kept from then on.
		/// </summary>
		private plgtt keyFingerprint;

		/// <summary>
		/// The SSH blob: built by nnfnq for bare keys, the input bytes for SSH blobs, or the
		/// certificate's own bytes (cdrgx) for certificate-based keys; equality and GetHashCode
		/// rest on it.
		/// </summary>
		private byte[] rawKey;

		/// <summary>
		/// Bare key; null when the instance was built from a certificate or chain.
		/// </summary>
		internal ltfaq cpspv;

		/// <summary>
		/// Certificate; when set, the parameter getters, nczwx and cjpcc use it ahead of cpspv, and
		/// GetRawPublicKey refuses to run.
		/// </summary>
		internal vvfjp blmrz;

		/// <summary>
		/// Chain given to or built by the constructor; fjtky builds one from blmrz when this is
		/// null.
		/// </summary>
		internal oclel xuyvx;

		private const string Ssh2BeginMarker = "---- BEGIN SSH2 PUBLIC KEY ----";

		private const string Ssh2EndMarker = "---- END SSH2 PUBLIC KEY ----";

		private const string PublicKeyBeginMarker = "-----BEGIN PUBLIC KEY-----";

		private const string PublicKeyEndMarker = "-----END PUBLIC KEY-----";

		private const string RsaPublicKeyBeginMarker = "-----BEGIN RSA PUBLIC KEY-----";

		private const string RsaPublicKeyEndMarker = "-----END RSA PUBLIC KEY-----";

		private const string CommentHeader = "Comment:";

		private string algorithmName;

		internal xgavb()
		{
		}

		public xgavb(byte[] data)
		{
			if (data == null)
			{
				throw new ArgumentNullException(gp.he(29718));
			}
			// The first byte picks the parser: 45 is an ASCII hyphen that starts text markers, so
			// such input goes through LoadFromStream's text handling and its size limit; 48 (0x30)
			// is read as DER; any other byte means an SSH wire blob.
			if (data[0] != 45)
			{
				bool isDer = data[0] == 48;
				LoadRaw(data, isDer);
			}
			else
			{
				LoadFromStream(new MemoryStream(data, writable: false));
			}
		}

		public xgavb(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException(gp.he(14498));
			}
			using Stream stream = gcjxi.oaaqf(path);
			// The stream opened above is disposed when the constructor returns, including when
			// parsing throws.
			LoadFromStream(stream);
		}

		public xgavb(Stream input)
		{
			if (input == null)
			{
				throw new ArgumentNullException(gp.he(14527));
			}
			LoadFromStream(input);
		}

		public xgavb(vvfjp certificate)
		{
			if (certificate == null)
			{
				throw new ArgumentNullException(gp.he(15219));
			}
			// wsexu throws for an unsupported algorithm or curve before any field is set.
			ikrgo = wsexu(certificate);
			blmrz = certificate;
			xuyvx = oclel.yndkr(certificate);
			// For certificate keys the blob is the certificate's own encoding, matching what nnfnq
			// returns for certificate algorithm names.
			rawKey = certificate.cdrgx();
		}

		public xgavb(oclel chain)
		{
			if (chain == null)
			{
				throw new ArgumentNullException(gp.he(15175));
			}
			vvfjp certificate = chain.ahoxv;
			// The chain must have an ahoxv certificate; its key sets the name and blob, while the
			// whole chain is kept for fjtky and isgqb.
			if (chain.ahoxv == null)
			{
				throw new InvalidOperationException(gp.he(15197));
			}
			ikrgo = wsexu(certificate);
			blmrz = certificate;
			xuyvx = chain;
			rawKey = certificate.cdrgx();
		}

		public xgavb(ltojo keyInfo)
		{
			if (keyInfo == null)
			{
				throw new ArgumentNullException(gp.he(16116));
			}
			// The key info is loaded into a fresh ltfaq, so the instance does not share the
			// caller's object.
			ltfaq key = new ltfaq();
			key.agwce(keyInfo);
			InitFromKey(key);
		}

		public xgavb(AsymmetricAlgorithm algorithm)
		{
			if (algorithm == null)
			{
				throw new ArgumentNullException(gp.he(14471));
			}
			InitFromKey(ltfaq.onyyy(algorithm, false));
		}

		public xgavb(ltfaq key)
		{
			if (key == null)
			{
				throw new ArgumentNullException(gp.he(14471));
			}
			// When btsxm is false, the key is replaced by a new ltfaq loaded from its key info
			// (fkiib); when true, the caller's object is stored as is.
			if (!key.btsxm)
			{
				ltojo keyInfo = key.fkiib();
				key = new ltfaq();
				key.agwce(keyInfo);
			}
			InitFromKey(key);
		}

		private void InitFromKey(ltfaq key)
		{
			// Order matters: nnfnq reads both ikrgo and cpspv, so both must be set before the blob
			// is built.
			ikrgo = rbnxk(key);
			cpspv = key;
			rawKey = nnfnq();
		}

		private void LoadRaw(byte[] data, bool isDer)
		{
			if (isDer)
			{
				// DER input is a key-info structure parsed from all of data; the blob is then
				// rebuilt from the key rather than copied.
				ltojo keyInfo = new ltojo();
				keyInfo.srngu(data, data.Length);
				ltfaq key = new ltfaq();
				key.agwce(keyInfo);
				InitFromKey(key);
			}
			else
			{
				// Non-DER bytes are kept verbatim as the blob; ParseSshBlob sets cpspv and leaves
				// blmrz null.
				rawKey = data;
				ikrgo = ParseSshBlob(data, out cpspv, out blmrz);
			}
		}

		private void LoadFromStream(Stream input)
		{
			// At most 32767 bytes are read; input that fills the buffer is rejected as too large,
			// so accepted input is at most 32766 bytes, and empty input is rejected too.
			byte[] buffer = new byte[32767];
			int length = urcik.gxpld(input, buffer, 0, buffer.Length);
			if (length >= 32767)
			{
				throw new CryptographicException(gp.he(14517));
			}
			if (length == 0)
			{
				throw new CryptographicException(gp.he(16074));
			}
			bool isDer;
			byte[] data = null;
			// A leading 0x30 byte is taken as DER without any text decoding.
			if (buffer[0] == 48)
			{
				isDer = true;
			}
			else
			{
				string text = qhzro.vwasz.GetString(buffer, 0, length);
				// Removes every occurrence of one string, then strips whitespace and newlines at
				// both ends, so the marker checks and ParsePem see the text from its first to its
				// last marker character.
				text = text.Replace(gp.he(16084), "").Trim().Trim(new char[1] { '\n' })
					.Trim();
				if (text.StartsWith(gp.he(27903)))
				{
					// Only text starting with this marker is treated as PEM; every byte read must
					// then be below 127, so non-ASCII input is rejected before decoding.
					for (int k = 0; k < length; k++)
					{
						if (buffer[k] >= 127)
						{
							throw new CryptographicException(gp.he(16086));
						}
					}
					data = ParsePem(text, out keyComment, out isDer);
				}
				else
				{
					// Text without the marker is passed on unchanged and parsed as an SSH blob.
					isDer = false;
				}
			}
			if (data == null)
			{
				// When PEM parsing did not run, the buffer is trimmed to the bytes actually read.
				data = new byte[length];
				Array.Copy(buffer, data, length);
			}
			LoadRaw(data, isDer);
		}

		/// <summary>
		/// Accepts three marker pairs: the first yields an SSH blob (isDer false), the other two
		/// yield DER. The text must start with the header and end with the matching footer, both
		/// compared ordinally, or it is rejected.
		/// </summary>
		private static byte[] ParsePem(string text, out string comment, out bool isDer)
		{
			string header;
			string footer;
			if (text.StartsWith(gp.he(15906), StringComparison.Ordinal))
			{
				header = gp.he(15906);
				footer = gp.he(15874);
				isDer = false;
			}
			else if (text.StartsWith(gp.he(15968), StringComparison.Ordinal))
			{
				header = gp.he(15968);
				footer = gp.he(15947);
				isDer = true;
			}
			else if (text.StartsWith(gp.he(16300), StringComparison.Ordinal))
			{
				header = gp.he(16300);
				footer = gp.he(16307);
				isDer = true;
			}
			else
			{
				throw new CryptographicException(gp.he(16086));
			}
			if (!text.EndsWith(footer, StringComparison.Ordinal))
			{
				throw new CryptographicException(gp.he(16086));
			}
			// Cuts off the header, the footer and the one character before the footer; for a
			// 20-character header, an 18-character footer and 100 characters of text, the body is
			// the 61 characters starting at index 20.
			text = text.Substring(header.Length, text.Length - header.Length - footer.Length - 1);
			text = text.Trim().Trim(new char[1] { '\n' }).Trim();
			if (text.StartsWith(gp.he(16272)))
			{
				// An optional first body line that starts with the comment header becomes the key
				// comment; surrounding double quotes are removed and one escape is replaced, the
				// inverse of what WritePem writes.
				int lineEnd = text.IndexOf('\n');
				comment = text.Substring(gp.he(16272).Length, lineEnd - gp.he(16272).Length).Trim();
				if (comment.Length >= 2 && comment[0] == '"' && comment[comment.Length - 1] == '"')
				{
					comment = comment.Substring(1, comment.Length - 2).Replace(gp.he(16361), gp.he(16356));
				}
				text = text.Substring(lineEnd + 1);
				text = text.Trim().Trim(new char[1] { '\n' }).Trim();
			}
			else
			{
				comment = null;
			}
			try
			{
				// Everything after the comment is one base64 string; Convert.FromBase64String
				// ignores whitespace, so line breaks inside it are accepted.
				return Convert.FromBase64String(text);
			}
			catch (FormatException innerException)
			{
				throw new CryptographicException(gp.he(16358), innerException);
			}
		}

		/// <summary>
		/// Maps an SSH algorithm name to the hash its signatures use; unknown names give
		/// default(HashingAlgorithmId), which zphio treats as unsupported and throws for.
		/// </summary>
		internal static HashingAlgorithmId llssk(string algorithm)
		{
			if (algorithm == gp.he(5910) || algorithm == gp.he(5918) || algorithm == gp.he(3508) || algorithm == gp.he(3492))
			{
				return HashingAlgorithmId.SHA1;
			}
			if (algorithm == gp.he(6005) || algorithm == gp.he(3336) || algorithm == gp.he(5998) || algorithm == gp.he(3404) || algorithm == gp.he(3166) || algorithm == gp.he(3563) || algorithm == gp.he(3460))
			{
				return HashingAlgorithmId.SHA256;
			}
			if (algorithm == gp.he(3348) || algorithm == gp.he(16321) || algorithm == gp.he(3534))
			{
				return HashingAlgorithmId.SHA384;
			}
			if (algorithm == gp.he(5962) || algorithm == gp.he(3424) || algorithm == gp.he(16168) || algorithm == gp.he(3380) || algorithm == gp.he(3537))
			{
				return HashingAlgorithmId.SHA512;
			}
			return default(HashingAlgorithmId);
		}

		/// <summary>
		/// Classifies an algorithm name as a host key kind; all certificate-based names collapse to
		/// Certificate, and unknown names give None.
		/// </summary>
		internal static SshHostKeyAlgorithm lhwzl(string algorithm)
		{
			if (algorithm == gp.he(5918) || algorithm == gp.he(6005) || algorithm == gp.he(5962) || algorithm == gp.he(5998))
			{
				return SshHostKeyAlgorithm.RSA;
			}
			if (algorithm == gp.he(5910))
			{
				return SshHostKeyAlgorithm.DSS;
			}
			if (algorithm == gp.he(3508) || algorithm == gp.he(3492) || algorithm == gp.he(3166) || algorithm == gp.he(3563) || algorithm == gp.he(3534) || algorithm == gp.he(3537) || algorithm == gp.he(3460))
			{
				return SshHostKeyAlgorithm.Certificate;
			}
			if (algorithm == gp.he(3380))
			{
				return SshHostKeyAlgorithm.ED25519;
			}
			if (algorithm == gp.he(3336))
			{
				return SshHostKeyAlgorithm.ECDsaNistP256;
			}
			if (algorithm == gp.he(3348))
			{
				return SshHostKeyAlgorithm.ECDsaNistP384;
			}
			if (algorithm == gp.he(3424))
			{
				return SshHostKeyAlgorithm.ECDsaNistP521;
			}
			if (algorithm == gp.he(3404))
			{
				return SshHostKeyAlgorithm.ECDsaSecp256k1;
			}
			return SshHostKeyAlgorithm.None;
		}

		/// <summary>
		/// Derives the bare-key algorithm name from the key's algorithm id; for ECDsa, the curve
		/// name read from the key info picks one of three names, and any other curve throws.
		/// </summary>
		internal string rbnxk(ltfaq key)
		{
			string curveName;
			switch (key.ejwoe)
			{
			case AsymmetricKeyAlgorithmId.RSA:
				return gp.he(5918);
			case AsymmetricKeyAlgorithmId.DSA:
				return gp.he(5910);
			case AsymmetricKeyAlgorithmId.ED25519:
				return gp.he(3380);
			case AsymmetricKeyAlgorithmId.ECDsa:
				curveName = jhege.zkkey(key.fkiib().esrhh);
				if (!(curveName == gp.he(16139)))
				{
					if (!(curveName == gp.he(16156)))
					{
						if (curveName == gp.he(16149))
						{
							return gp.he(3424);
						}
						throw new InvalidOperationException(roihn.ihwnc(gp.he(16238), (object)curveName));
					}
					return gp.he(3348);
				}
				return gp.he(3336);
			default:
				throw new ArgumentException(gp.he(31046), gp.he(16183));
			}
		}

		/// <summary>
		/// Same mapping as rbnxk, but it returns the certificate-based names; RSA, DSA and three
		/// ECDsa curves are handled, and anything else throws.
		/// </summary>
		internal static string wsexu(vvfjp certificate)
		{
			switch (certificate.voalp)
			{
			case KeyAlgorithm.RSA:
				return gp.he(3492);
			case KeyAlgorithm.DSA:
				return gp.he(3508);
			case KeyAlgorithm.ECDsa:
			{
				string curveName = jhege.zkkey(certificate.deegy().esrhh);
				if (!(curveName == gp.he(16139)))
				{
					if (!(curveName == gp.he(16156)))
					{
						if (curveName == gp.he(16149))
						{
							return gp.he(3537);
						}
						throw new InvalidOperationException(roihn.ihwnc(gp.he(16238), (object)curveName));
					}
					return gp.he(3534);
				}
				return gp.he(3563);
			}
			default:
				throw new InvalidOperationException(roihn.ihwnc(gp.he(14353), (object)certificate.voalp));
			}
		}

		/// <summary>
		/// Computed from ikrgo on every read, so it follows any later internal change of the name.
		/// </summary>
		public SshHostKeyAlgorithm pdegy => lhwzl(ikrgo);

		public string ikrgo
		{
			get
			{
				return algorithmName;
			}
			internal set
			{
				algorithmName = value;
			}
		}

		public int cjpcc
		{
			get
			{
				// Key size comes from the bare key when present, else from the certificate; with
				// neither set, as after the parameterless constructor, it throws.
				if (cpspv != null)
				{
					return cpspv.nkvpg;
				}
				if (blmrz != null)
				{
					return blmrz.gbeoe();
				}
				throw new InvalidOperationException(gp.he(16247));
			}
		}

		public string ptglw
		{
			get
			{
				return keyComment;
			}
			set
			{
				keyComment = value;
			}
		}

		public plgtt pxkkj
		{
			get
			{
				// Computed lazily from the blob and cached; later changes to the comment do not
				// affect it.
				if (keyFingerprint == null)
				{
					byte[] buffer = ejesy();
					keyFingerprint = plgtt.csfwo(buffer);
				}
				return keyFingerprint;
			}
		}

		public vvfjp nbacz()
		{
			return blmrz;
		}

		public oclel fjtky()
		{
			vvfjp certificate = blmrz;
			if (certificate != null)
			{
				// Returns the stored chain, or builds a new one from the certificate on each call;
				// returns null for bare keys.
				return xuyvx ?? oclel.yndkr(blmrz);
			}
			return null;
		}

		public DSAParameters hqlzy()
		{
			return xiqxe(false);
		}

		public RSAParameters bjptg()
		{
			return jyhfa(false);
		}

		/// <summary>
		/// With a certificate, the parameters come from it, private ones included when requested.
		/// Without one, only the public RSA parameters of the bare key are available; a non-RSA key
		/// or a request for private parts throws.
		/// </summary>
		internal virtual RSAParameters jyhfa(bool includePrivate)
		{
			vvfjp certificate = blmrz;
			if (certificate == null)
			{
				if (cpspv.ejwoe != AsymmetricKeyAlgorithmId.RSA)
				{
					throw new CryptographicException(gp.he(14686));
				}
				if (includePrivate)
				{
					throw new CryptographicException(gp.he(15548));
				}
				return cpspv.fkiib().obmsl();
			}
			return blmrz.boyqs(includePrivate, true);
		}

		/// <summary>
		/// DSA counterpart of jyhfa, with the same rules.
		/// </summary>
		internal virtual DSAParameters xiqxe(bool includePrivate)
		{
			vvfjp certificate = blmrz;
			if (certificate == null)
			{
				if (cpspv.ejwoe != AsymmetricKeyAlgorithmId.DSA)
				{
					throw new CryptographicException(gp.he(14800));
				}
				if (includePrivate)
				{
					throw new CryptographicException(gp.he(15548));
				}
				return cpspv.fkiib().pgvxu();
			}
			return blmrz.eydal(includePrivate, true);
		}

		public ltojo nczwx()
		{
			if (blmrz != null)
			{
				return blmrz.deegy();
			}
			return cpspv.fkiib();
		}

		/// <summary>
		/// Returns false here, so saving is allowed; ezvrs and tubkm throw when an override returns
		/// true.
		/// </summary>
		internal virtual bool tnndi => false;

		public void uesgq(string path)
		{
			ezvrs(path, dxkqd.bvrsz);
		}

		public void ezvrs(string path, dxkqd format)
		{
			if (path == null)
			{
				throw new ArgumentNullException(gp.he(14498));
			}
			if (tnndi)
			{
				throw new InvalidOperationException(gp.he(14616));
			}
			Stream stream = gcjxi.xuxwz(path);
			try
			{
				tubkm(stream, format);
			}
			finally
			{
				if (stream != null)
				{
					((IDisposable)stream).Dispose();
				}
			}
		}

		public void ovrxu(Stream output)
		{
			tubkm(output, dxkqd.bvrsz);
		}

		public void tubkm(Stream output, dxkqd format)
		{
			if (output == null)
			{
				throw new ArgumentNullException(gp.he(14425));
			}
			if (tnndi)
			{
				throw new InvalidOperationException(gp.he(14616));
			}
			string comment = ptglw;
			// A null or empty comment is replaced by a default, so the PEM form always carries a
			// comment line; the other formats ignore the comment.
			if (string.IsNullOrEmpty(comment))
			{
				comment = gp.he(15495);
			}
			byte[] data;
			switch (format)
			{
			case dxkqd.bvrsz:
				data = ejesy();
				// Uses the first marker pair, which ParsePem reads back as a non-DER SSH blob.
				WritePem(output, comment, data, gp.he(15906), gp.he(15874));
				break;
			case dxkqd.gamch:
				data = ejesy();
				output.Write(data, 0, data.Length);
				break;
			case dxkqd.rzcsu:
				// Delegates to the key info's own writer.
				nczwx().fpyzn(output);
				break;
			case dxkqd.lhqfd:
				// PKCS#1 output checks the bare key when present, otherwise the certificate's key
				// algorithm.
				if (cpspv != null
					? cpspv.ejwoe != AsymmetricKeyAlgorithmId.RSA
					: blmrz.voalp != KeyAlgorithm.RSA)
				{
					throw new InvalidOperationException(gp.he(15506));
				}
				// The body from uhlsp is wrapped in the third marker pair that ParsePem accepts,
				// with no comment line.
				data = nczwx().uhlsp();
				WritePem(output, null, data, gp.he(16300), gp.he(16307));
				break;
			default:
				throw new ArgumentOutOfRangeException(gp.he(15561), roihn.ihwnc(gp.he(15552), (object)format));
			}
		}

		/// <summary>
		/// Builds the header, the optional comment line, the body and the footer, one format string
		/// per line, then encodes the text with qhzro.evpra. The comment is quoted and escaped so
		/// that ParsePem can unescape it.
		/// </summary>
		private static void WritePem(Stream output, string comment, byte[] data, string header, string footer)
		{
			StringBuilder stringBuilder = new StringBuilder();
			xfhbf.tizkm(stringBuilder, gp.he(15398), (object)header);
			if (comment != null)
			{
				xfhbf.tizkm(stringBuilder, gp.he(15420) + comment.Replace(gp.he(16356), gp.he(16361)) + gp.he(15418), (object)gp.he(16272));
			}
			// Each body line holds 48 bytes, which base64 turns into exactly 64 characters; a
			// 100-byte blob gives lines of 64, 64 and 8 characters.
			for (int i = 0; i < data.Length; i += 48)
			{
				string line = Convert.ToBase64String(data, i, Math.Min(48, data.Length - i));
				xfhbf.tizkm(stringBuilder, gp.he(15398), (object)line);
			}
			xfhbf.tizkm(stringBuilder, gp.he(15398), (object)footer);
			data = qhzro.evpra.GetBytes(stringBuilder.ToString());
			output.Write(data, 0, data.Length);
		}

		public byte[] ejesy()
		{
			return bunvn();
		}

		/// <summary>
		/// Names without either certificate-chain prefix get the plain blob. Otherwise it writes
		/// the name, the chain's certificate count, each certificate's bytes and a trailing zero
		/// count, the layout that xobss reads.
		/// </summary>
		internal byte[] isgqb(string algorithm)
		{
			if (!algorithm.StartsWith(gp.he(15414), StringComparison.Ordinal) && !algorithm.StartsWith(gp.he(15364), StringComparison.Ordinal))
			{
				return ejesy();
			}
			oclel chain = fjtky();
			if (chain == null || chain.ahoxv == null)
			{
				throw new CryptographicException(gp.he(15380));
			}
			int count = chain.rhjxh;
			unumi writer = new unumi(qhzro.evpra);
			zpwfj.ctveo(writer, algorithm);
			zpwfj.phokr(writer, (uint)count);
			for (int i = 0; i < count; i++)
			{
				byte[] buf = chain[i].cdrgx();
				zpwfj.uyhqa(writer, buf, false);
			}
			// xobss stops after reading count certificates and does not read this zero.
			zpwfj.phokr(writer, 0u);
			return ((MemoryStream)writer).ToArray();
		}

		public static xgavb[] wxpzm(string path)
		{
			using (FileStream stream = gcjxi.oaaqf(path))
			{
				return eeaml(stream);
			}
		}

		/// <summary>
		/// Reads one key per non-blank line in the form type, space, base64, then an optional space
		/// and comment. The type token is not checked; the blob decides the algorithm. Any
		/// malformed line aborts the whole read with an error naming its line number, and blank
		/// lines are counted too.
		/// </summary>
		public static xgavb[] eeaml(Stream input)
		{
			List<xgavb> list = new List<xgavb>();
			int lineNumber = 0;
			using StreamReader streamReader = new StreamReader(input, qhzro.rwyhv);
			while (true)
			{
				string text = streamReader.ReadLine();
				if (text == null)
				{
					break;
				}
				lineNumber++;
				text = text.Trim();
				if (text.Length == 0)
				{
					continue;
				}
				int keyStart = text.IndexOf(' ');
				if (keyStart < 0)
				{
					throw new CryptographicException(gp.he(15487) + lineNumber + gp.he(24836));
				}
				// The search for the key's end starts five characters past the first space; in "t
				// AAAAB3 c", keyStart is 1, the search starts at 6 and finds 8, which gives the
				// key "AAAAB3" and the comment "c".
				int keyEnd = text.IndexOf(' ', keyStart + 5);
				string comment;
				if (keyEnd < 0)
				{
					keyEnd = text.Length;
					comment = null;
				}
				else
				{
					comment = text.Substring(keyEnd + 1).Trim();
				}
				byte[] keyData;
				try
				{
					keyData = Convert.FromBase64String(text.Substring(keyStart + 1, keyEnd - keyStart - 1).Trim());
				}
				catch (FormatException innerException)
				{
					throw new CryptographicException(gp.he(15448) + lineNumber + gp.he(24836), innerException);
				}
				try
				{
					// Each blob goes through the byte-array constructor, so its first byte picks
					// the parser.
					xgavb key = new xgavb(keyData);
					key.ptglw = comment;
					list.Add(key);
				}
				catch (CryptographicException innerException2)
				{
					throw new CryptographicException(gp.he(15806) + lineNumber + gp.he(24836), innerException2);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Accepts a full key line or a bare base64 string; with no space, the whole trimmed line
		/// is decoded. Unlike eeaml, it drops any trailing comment.
		/// </summary>
		public static xgavb thcbm(string line)
		{
			line = line.Trim();
			if (line.Length == 0)
			{
				throw new CryptographicException(gp.he(15746));
			}
			int keyStart = line.IndexOf(' ');
			if (keyStart > 0)
			{
				int keyEnd = line.IndexOf(' ', keyStart + 5);
				if (keyEnd < 0)
				{
					keyEnd = line.Length;
				}
				line = line.Substring(keyStart + 1, keyEnd - keyStart - 1).Trim();
			}
			byte[] input;
			try
			{
				input = Convert.FromBase64String(line);
			}
			catch (FormatException)
			{
				throw new CryptographicException(gp.he(15850));
			}
			try
			{
				return new xgavb(input);
			}
			catch (CryptographicException innerException)
			{
				throw new CryptographicException(gp.he(15820), innerException);
			}
		}

		/// <summary>
		/// Works only for bare ECDsa or ED25519 keys and returns the bytes that lfyyc gives.
		/// </summary>
		private byte[] GetRawPublicKey()
		{
			if (blmrz != null)
			{
				throw new InvalidOperationException(gp.he(14616));
			}
			AsymmetricKeyAlgorithmId keyAlgorithm = cpspv.ejwoe;
			if (keyAlgorithm != AsymmetricKeyAlgorithmId.ECDsa && keyAlgorithm != AsymmetricKeyAlgorithmId.ED25519)
			{
				throw new CryptographicException(gp.he(15833));
			}
			return cpspv.lfyyc();
		}

		/// <summary>
		/// Virtual; ejesy, pxkkj and ucbuq go through it, while GetHashCode reads rawKey directly.
		/// </summary>
		internal virtual byte[] bunvn()
		{
			return rawKey;
		}

		/// <summary>
		/// Writes the algorithm name, then the RSA exponent and modulus, the DSA p, q, g and y, for
		/// ECDsa the name minus its first 11 characters followed by the public key bytes, or for
		/// ED25519 only the public key bytes. This is the order ParseSshBlob reads. Certificate
		/// names return the certificate's bytes and drop the writer; unknown names throw.
		/// </summary>
		internal byte[] nnfnq()
		{
			unumi writer = new unumi(qhzro.evpra);
			zpwfj.ctveo(writer, ikrgo);
			string name = ikrgo;
			if (name == gp.he(5918))
			{
				RSAParameters rsaParameters = jyhfa(false);
				zpwfj.yqhtz(writer, rsaParameters.Exponent);
				zpwfj.yqhtz(writer, rsaParameters.Modulus);
			}
			else if (name == gp.he(5910))
			{
				DSAParameters dsaParameters = xiqxe(false);
				zpwfj.yqhtz(writer, dsaParameters.P);
				zpwfj.yqhtz(writer, dsaParameters.Q);
				zpwfj.yqhtz(writer, dsaParameters.G);
				zpwfj.yqhtz(writer, dsaParameters.Y);
			}
			else if (name == gp.he(3336) || name == gp.he(3348) || name == gp.he(3424) || name == gp.he(3404))
			{
				byte[] publicKey = GetRawPublicKey();
				zpwfj.ctveo(writer, ikrgo.Substring(11));
				zpwfj.uyhqa(writer, publicKey, false);
			}
			else if (name == gp.he(3380))
			{
				byte[] publicKey = GetRawPublicKey();
				zpwfj.uyhqa(writer, publicKey, false);
			}
			else if (name == gp.he(3492) || name == gp.he(3508) || name == gp.he(3563) || name == gp.he(3534) || name == gp.he(3537))
			{
				return blmrz.cdrgx();
			}
			else
			{
				throw new InvalidOperationException(gp.he(14450));
			}
			return ((MemoryStream)writer).ToArray();
		}

		/// <summary>
		/// Verifies a DSA signature given as r and s concatenated, normally 20 bytes each. Shorter
		/// blobs are widened to 40 bytes by trying each split of the missing leading zeros between
		/// r and s until one verifies; blobs longer than 40 bytes fail at once.
		/// </summary>
		private static bool VerifyDsaSha1(ltfaq key, byte[] hash, byte[] signature)
		{
			int length = signature.Length;
			if (length > 40)
			{
				return false;
			}
			if (length == 40)
			{
				return key.rvbax(hash, SignatureHashAlgorithm.SHA1, signature);
			}
			if (length >= 20)
			{
				int gap = 40 - length;
				for (int i = 0; i <= gap; i++)
				{
					byte[] padded = new byte[40];
					Array.Copy(signature, 0, padded, i, 20 - i);
					// For 38 bytes (gap 2): i=0 puts 20 bytes in r and the last 18 at offset 22;
					// i=1 puts 19 bytes at offset 1 and 19 at offset 21; i=2 puts 18 bytes at
					// offset 2 and 20 at offset 20.
					Array.Copy(signature, 20 - i, padded, 60 - length - i, length - 20 + i);
					if (key.rvbax(hash, SignatureHashAlgorithm.SHA1, padded))
					{
						return true;
					}
				}
			}
			// Fallback for blobs of at most 20 bytes, when no split above verified: j bytes
			// are placed at the end of the s half and the rest right-aligned into the r half,
			// covering j from 0 to the full length.
			for (int j = 0; j <= length && length <= 20; j++)
			{
				byte[] padded = new byte[40];
				// For 18 bytes, j=0 places all of them at offset 2 with s left zero, and j=18
				// places them at offset 22 with r left zero; a 20-byte blob runs both loops.
				Array.Copy(signature, 0, padded, 20 - length + j, length - j);
				Array.Copy(signature, length - j, padded, 40 - j, j);
				if (key.rvbax(hash, SignatureHashAlgorithm.SHA1, padded))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Builds the bare key and returns the name, which becomes ikrgo. EC curves are looked up
		/// from the name, an unknown name throws, and reader failures raised as
		/// InvalidOperationException are rewrapped as CryptographicException.
		/// </summary>
		private static string ParseSshBlob(byte[] data, out ltfaq key, out vvfjp certificate)
		{
			try
			{
				qfqhy reader = new qfqhy(data, 0, data.Length, qhzro.evpra);
				string name = reader.xpkfb();
				if (name == gp.he(5918))
				{
					RSAParameters rsaParameters = default(RSAParameters);
					rsaParameters.Exponent = reader.quxfp(true);
					rsaParameters.Modulus = reader.quxfp(true);
					key = new ltfaq();
					key.fxqeb(rsaParameters);
					certificate = null;
				}
				else if (name == gp.he(5910))
				{
					DSAParameters dsaParameters = default(DSAParameters);
					dsaParameters.P = reader.quxfp(true);
					dsaParameters.Q = reader.quxfp(true);
					dsaParameters.G = reader.quxfp(true);
					dsaParameters.Y = reader.quxfp(true);
					key = new ltfaq();
					key.milqj(dsaParameters);
					certificate = null;
				}
				else if (name == gp.he(3336) || name == gp.he(3348) || name == gp.he(3424) || name == gp.he(3404))
				{
					string curveName = jhege.vvhuf(name);
					key = cuxfd.vrvmu(AsymmetricKeyAlgorithmId.ECDsa, curveName, reader);
					certificate = null;
				}
				else if (name == gp.he(3380))
				{
					byte[] publicKeyData = reader.quxfp(false);
					key = new ltfaq();
					key.xlxwj(AsymmetricKeyAlgorithmId.ED25519, gp.he(15039), publicKeyData, (ydopx)2);
					certificate = null;
				}
				else
				{
					throw new CryptographicException(gp.he(15677));
				}
				return name;
			}
			catch (InvalidOperationException innerException)
			{
				throw new CryptographicException(gp.he(15645), innerException);
			}
		}

		/// <summary>
		/// Checks a signature blob, which holds a name and the signature bytes, against data for
		/// the negotiated algorithm. It returns false rather than throwing when the needed key is
		/// missing or of another kind; only an algorithm with no known hash throws.
		/// </summary>
		internal bool zphio(byte[] data, byte[] signatureBlob, string algorithm)
		{
			qfqhy reader = new qfqhy(signatureBlob, 0, signatureBlob.Length, qhzro.evpra);
			string signatureAlgorithm = reader.xpkfb();
			byte[] signature = reader.fxezb();
			if (algorithm != signatureAlgorithm)
			{
				// When the names differ: for gp.he(3166), the signature must name the algorithm
				// minus a prefix as long as gp.he(16025), else false. For the name lhwzl maps to
				// RSA, a signature name starting with gp.he(15719) replaces the algorithm, so its
				// hash is used. Other mismatches keep the negotiated name.
				if (algorithm == gp.he(3166))
				{
					string expected = algorithm.Substring(gp.he(16025).Length);
					if (signatureAlgorithm != expected)
					{
						return false;
					}
				}
				else if (algorithm == gp.he(5918) && signatureAlgorithm.StartsWith(gp.he(15719), StringComparison.InvariantCulture))
				{
					algorithm = signatureAlgorithm;
				}
			}
			HashingAlgorithmId hashingAlgorithmId = llssk(algorithm);
			if (hashingAlgorithmId == default(HashingAlgorithmId))
			{
				throw khwxb.sirmd(gp.he(16038), (object)algorithm, gp.he(16053));
			}
			inpam parameters = new inpam();
			// Every key type verifies the SSH blob signature format with the hash chosen above.
			parameters.fwbmw = SignatureFormat.SshBlob;
			parameters.dogbm = hashingAlgorithmId;
			if (algorithm == gp.he(5918) || algorithm == gp.he(6005) || algorithm == gp.he(5962) || algorithm == gp.he(5998))
			{
				if (cpspv == null || cpspv.ejwoe != AsymmetricKeyAlgorithmId.RSA)
				{
					return false;
				}
				return cpspv.ucjzr(data, signature, parameters);
			}
			if (algorithm == gp.he(5910))
			{
				if (cpspv == null || cpspv.ejwoe != AsymmetricKeyAlgorithmId.DSA)
				{
					return false;
				}
				// DSA checks the SHA-1 hash computed here, and VerifyDsaSha1 accepts short r/s
				// encodings.
				byte[] hash = kudfu.avtsp(HashingAlgorithmId.SHA1, data);
				return VerifyDsaSha1(cpspv, hash, signature);
			}
			if (algorithm == gp.he(3336) || algorithm == gp.he(3348) || algorithm == gp.he(3424) || algorithm == gp.he(3404))
			{
				if (cpspv == null || cpspv.ejwoe != AsymmetricKeyAlgorithmId.ECDsa)
				{
					return false;
				}
				// ECDsa signature bytes are converted by cuxfd.vcvqv with a value taken from the
				// key before verification; the certificate branch does the same with the
				// certificate's value.
				signature = cuxfd.vcvqv(signature, cpspv.whxjt());
				return cpspv.ucjzr(data, signature, parameters);
			}
			if (algorithm == gp.he(3563) || algorithm == gp.he(3534) || algorithm == gp.he(3537))
			{
				if (blmrz == null || blmrz.voalp != KeyAlgorithm.ECDsa)
				{
					return false;
				}
				signature = cuxfd.vcvqv(signature, blmrz.dvuas());
				return blmrz.snsho(data, signature, parameters);
			}
			if (algorithm == gp.he(3166))
			{
				// This certificate name also needs an RSA key whose gbeoe size is at least 2048.
				if (blmrz == null || blmrz.voalp != KeyAlgorithm.RSA || blmrz.gbeoe() < 2048)
				{
					return false;
				}
				return blmrz.snsho(data, signature, parameters);
			}
			if (algorithm == gp.he(3380))
			{
				if (cpspv == null || cpspv.ejwoe != AsymmetricKeyAlgorithmId.ED25519)
				{
					return false;
				}
				return cpspv.ucjzr(data, signature, parameters);
			}
			if (algorithm == gp.he(3492) || algorithm == gp.he(3460))
			{
				if (blmrz == null || blmrz.voalp != KeyAlgorithm.RSA)
				{
					return false;
				}
				return blmrz.snsho(data, signature, parameters);
			}
			if (algorithm == gp.he(3508))
			{
				if (blmrz == null || blmrz.voalp != KeyAlgorithm.DSA)
				{
					return false;
				}
				return blmrz.snsho(data, signature, parameters);
			}
			return false;
		}

		/// <summary>
		/// Rebuilds a key from certificate host key data, the inverse of isgqb. Returns null rather
		/// than an error when the certificate's key algorithm or ECDsa curve does not fit the name;
		/// an empty chain throws.
		/// </summary>
		internal static xgavb xobss(byte[] data, string algorithm)
		{
			if (!algorithm.StartsWith(gp.he(15414), StringComparison.Ordinal) && !algorithm.StartsWith(gp.he(15364), StringComparison.Ordinal))
			{
				// Without a chain prefix, the data is one certificate; it is accepted only for an
				// RSA certificate with a name starting with gp.he(3492), or a DSA certificate with
				// exactly gp.he(3508).
				vvfjp certificate = new vvfjp(data);
				if (algorithm.StartsWith(gp.he(3492), StringComparison.Ordinal))
				{
					if (certificate.voalp == KeyAlgorithm.RSA)
					{
						return new xgavb(certificate);
					}
				}
				else if (algorithm == gp.he(3508) && certificate.voalp == KeyAlgorithm.DSA)
				{
					return new xgavb(certificate);
				}
				return null;
			}
			qfqhy reader = new qfqhy(data, 0, data.Length, qhzro.evpra);
			// The name stored in the data is read and ignored; the algorithm argument decides.
			reader.xpkfb();
			int count = reader.qauno();
			if (count == 0)
			{
				throw new mijkt(xhmuy.qtlej, gp.he(15737));
			}
			oclel chain = new oclel();
			while (count > 0)
			{
				vvfjp value = new vvfjp(reader.fxezb());
				chain.vigdn(value);
				count--;
			}
			vvfjp leaf = chain.ahoxv;
			// The leaf is the chain's ahoxv certificate once all certificates are added; its
			// algorithm must equal the one GetKeyAlgorithm derives from the name.
			if (leaf.voalp != GetKeyAlgorithm(algorithm))
			{
				return null;
			}
			if (leaf.voalp == KeyAlgorithm.ECDsa)
			{
				// Each of the three curve names pairs with exactly one algorithm name; any other
				// pairing returns null.
				string curveName = leaf.yiusb();
				if (!(curveName == gp.he(3079)))
				{
					if (!(curveName == gp.he(3091)))
					{
						if (!(curveName == gp.he(3168)) || algorithm != gp.he(3537))
						{
							return null;
						}
					}
					else if (algorithm != gp.he(3534))
					{
						return null;
					}
				}
				else if (algorithm != gp.he(3563))
				{
					return null;
				}
			}
			return new xgavb(chain);
		}

		/// <summary>
		/// Maps certificate-based algorithm names to the key algorithm the certificate must carry;
		/// other names give Unsupported.
		/// </summary>
		private static KeyAlgorithm GetKeyAlgorithm(string algorithm)
		{
			if (algorithm == gp.he(3508))
			{
				return KeyAlgorithm.DSA;
			}
			if (algorithm == gp.he(3492) || algorithm == gp.he(3166) || algorithm == gp.he(3460))
			{
				return KeyAlgorithm.RSA;
			}
			if (algorithm == gp.he(3563) || algorithm == gp.he(3534) || algorithm == gp.he(3537))
			{
				return KeyAlgorithm.ECDsa;
			}
			return KeyAlgorithm.Unsupported;
		}

		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			xgavb other = obj as xgavb;
			if (other == null)
			{
				return false;
			}
			return ucbuq(other);
		}

		/// <summary>
		/// Two keys are equal when mzwzo.baoea finds their blobs equal; comments and certificate
		/// chains are not compared.
		/// </summary>
		public bool ucbuq(xgavb other)
		{
			byte[] left = ejesy();
			byte[] right = other.ejesy();
			return mzwzo.baoea(left, right);
		}

		public override int GetHashCode()
		{
			// Uses the first four blob bytes, so equal blobs hash alike; a missing blob or one
			// shorter than four bytes hashes to 0.
			byte[] array = rawKey;
			if (array == null || array.Length < 4)
			{
				return 0;
			}
			return BitConverter.ToInt32(array, 0);
		}
	}
}
