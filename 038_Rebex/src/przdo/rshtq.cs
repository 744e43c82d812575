/*
 * Holds everything needed to run one symmetric cipher: the algorithm id, the key and block sizes
 * in bits, the effective key size, padding, mode, key, IV and AEAD tag. It can also build working
 * ciphers from those settings. Instances come from the id constructor, the name constructor or
 * zfmnh, and the property setters check ranges as values arrive. For non-AEAD use, CreateTransform
 * tries the mloxn provider for unpadded 128-bit-block AES, and otherwise builds a
 * SymmetricAlgorithm through rqieg (Validate, then hqlto). AEAD instances use ewmkx and iyatl
 * instead, which create a fresh decryptor or encryptor per call from key, iv, tag and tagSize. The
 * key and IV are set through the generating or setting methods before any of these calls; the
 * rqieg path rejects a missing key.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using SymmetricKeyAlgorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId;
using BCryptAlgorithmName = Rebex.Security.Cryptography.Cng.BCryptAlgorithmName;
using SymmetricKeyAlgorithmIdExt = Rebex.Security.Cryptography.SymmetricKeyAlgorithmIdExt;
using IAeadDecryptor = Rebex.Security.Cryptography.IAeadDecryptor;
using IAeadEncryptor = Rebex.Security.Cryptography.IAeadEncryptor;
using TwofishManaged = tzguv.TwofishManaged;
using ArcFourManaged = tzguv.ArcFourManaged;

namespace przdo
{
	/// <summary>
	/// Represents all information needed for creation of a <b>System.Security.Cryptography.SymmetricAlgorithm</b> class (<b>Rijndael</b> or <b>DES</b>).
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	public class rshtq : IDisposable
	{
		/// <summary>
		/// PaddingMode value; through atppe it can only be None, PKCS7 or Zeros.
		/// </summary>
		private PaddingMode padding;

		private CipherMode cipherMode;

		/// <summary>
		/// Block size in bits, so an IV for CBC is blockSize / 8 bytes long.
		/// </summary>
		private int blockSize;

		private int keySize;

		/// <summary>
		/// Zero or equal to keySize lets hqlto use RC2.Create; any other value routes ArcTwo to
		/// xtdjz with this value applied.
		/// </summary>
		private int effectiveKeySize;

		private byte[] iv;

		private byte[] key;

		private byte[] tag;

		/// <summary>
		/// Tag length in bytes: gpoja sets it from the tag array's length, and the name constructor
		/// sets 16 for AEAD.
		/// </summary>
		private int tagSize;

		private readonly SymmetricKeyAlgorithmId algorithm;

		private readonly bool isAead;

		/// <summary>
		/// Taken from bit 65536 of the id given to the id constructor; it is passed to the managed
		/// cipher classes and lets hqlto fall back to them when nlgdm.xmtxv is set.
		/// </summary>
		private readonly bool useManaged;

		/// <summary>
		/// Flag bit combined with an algorithm id; the low 16 bits carry the algorithm itself.
		/// </summary>
		internal const int uqbkj = 65536;

		/// <summary>
		/// Gets the symmetric key algorithm algorithm.
		/// </summary>
		/// <value>The symmetric key algorithm algorithm.</value>
		public SymmetricKeyAlgorithmId yihug => algorithm;

		internal bool IsAead => isAead;

		/// <summary>
		/// Gets or sets the block size in bits.
		/// </summary>
		/// <value>The block size in bits.</value>
		public int dxzgb
		{
			get
			{
				return blockSize;
			}
			set
			{
				// Accepts 8 to 1024 in steps of 8: 128 passes, while 100 fails because 100 & 7 is
				// 4.
				if (value < 8 || value > 1024 || (value & 7) != 0)
				{
					throw new ArgumentException(bg.ck(12520), bg.ck(22062));
				}
				blockSize = value;
			}
		}

		/// <summary>
		/// Gets or sets the key size in bits.
		/// </summary>
		/// <value>The key size in bits.</value>
		public int lcnfy
		{
			get
			{
				return keySize;
			}
			set
			{
				if (value < 8 || value > 1024 || (value & 7) != 0)
				{
					throw new ArgumentException(bg.ck(482), bg.ck(22062));
				}
				// Once a key is present the size must match it, so a 16-byte key allows only 128.
				if (key != null && key.Length * 8 != value)
				{
					throw new CryptographicException(bg.ck(12444));
				}
				keySize = value;
			}
		}

		/// <summary>
		/// Specifies the effective size, in bits, of the key.
		/// </summary>
		/// <value>The effective size, in bits, of the key.</value>
		public int pvsrv
		{
			get
			{
				return effectiveKeySize;
			}
			set
			{
				// Unlike the other sizes, zero is allowed here, and hqlto treats it as "same as
				// key size" for ArcTwo.
				if (value < 0 || value > 1024 || (value & 7) != 0)
				{
					throw new ArgumentException(bg.ck(13711), bg.ck(22062));
				}
				effectiveKeySize = value;
			}
		}

		/// <summary>
		/// Specifies the block padding mode to use.
		/// </summary>
		/// <value>The block padding mode to use.</value>
		public PaddingMode atppe
		{
			get
			{
				return padding;
			}
			set
			{
				switch (value)
				{
				default:
					// Any other PaddingMode, such as ANSIX923 or ISO10126, is rejected.
					throw khwxb.sirmd(bg.ck(22062), value, bg.ck(12632));
				case PaddingMode.None:
				case PaddingMode.PKCS7:
				case PaddingMode.Zeros:
					padding = value;
					break;
				}
			}
		}

		/// <summary>
		/// Specifies the mode for operation of the block cipher.
		/// </summary>
		/// <value>The mode for operation of the block cipher.</value>
		public CipherMode lmyhl
		{
			get
			{
				return cipherMode;
			}
			set
			{
				switch (value)
				{
				default:
					throw khwxb.sirmd(bg.ck(22062), value, bg.ck(13790));
				case CipherMode.CBC:
				case CipherMode.ECB:
				case CipherMode.OFB:
				case CipherMode.CFB:
				// Validate accepts only CBC and ECB for non-ArcFour algorithms, so OFB, CFB and
				// CTS stored here are rejected when rqieg is used.
				case CipherMode.CTS:
					cipherMode = value;
					break;
				}
			}
		}

		internal string kxcyd
		{
			get
			{
				// Only AES in CBC mode produces a name; the key size in bits, for example 256, is
				// formatted into it.
				if (lmyhl != CipherMode.CBC)
				{
					throw new NotSupportedException(bg.ck(12662));
				}
				if (yihug != SymmetricKeyAlgorithmId.AES)
				{
					throw new NotSupportedException(bg.ck(12570));
				}
				return roihn.ihwnc(bg.ck(12655), lcnfy);
			}
		}

		/// <summary>
		/// Maps a name to AES with a 128, 192 or 256-bit key, or to TripleDES with a 192-bit key,
		/// accepting two spellings for each. One name yields null and any other throws. Every
		/// result is CBC with no padding.
		/// </summary>
		internal static rshtq zfmnh(string name)
		{
			if (name == bg.ck(6728))
			{
				return null;
			}
			rshtq result;
			if (name == bg.ck(12736) || name == bg.ck(12769))
			{
				result = new rshtq(SymmetricKeyAlgorithmId.AES);
				// No key exists yet, so the lcnfy setter's key-length check cannot fail here.
				result.lcnfy = 128;
			}
			else if (name == bg.ck(12751) || name == bg.ck(12781))
			{
				result = new rshtq(SymmetricKeyAlgorithmId.AES);
				result.lcnfy = 192;
			}
			else if (name == bg.ck(12794) || name == bg.ck(12697))
			{
				result = new rshtq(SymmetricKeyAlgorithmId.AES);
				result.lcnfy = 256;
			}
			else if (name == bg.ck(12677) || name == bg.ck(12722))
			{
				result = new rshtq(SymmetricKeyAlgorithmId.TripleDES);
				result.lcnfy = 192;
			}
			else
			{
				throw new CryptographicException(roihn.ihwnc(bg.ck(12735), name));
			}
			result.atppe = PaddingMode.None;
			result.lmyhl = CipherMode.CBC;
			return result;
		}

		public byte[] fqajk()
		{
			return iv;
		}

		public byte[] hndhb()
		{
			return key;
		}

		internal byte[] kgxki()
		{
			return tag;
		}

		internal int wxgyu()
		{
			return tagSize;
		}

		public void uhurd(DeriveBytes p0)
		{
			// Draws lcnfy / 8 bytes, for example 32 bytes for a 256-bit key.
			key = p0.GetBytes(lcnfy / 8);
		}

		public void zieqi(DeriveBytes p0)
		{
			iv = p0.GetBytes(dxzgb / 8);
		}

		public void yvhth()
		{
			key = nlgdm.gpdqm(lcnfy / 8);
		}

		public void ltwft()
		{
			// AEAD uses a fixed 12-byte nonce, so ChaCha20Poly1305 gets 12 bytes rather than 512 /
			// 8 = 64, while AES-CBC gets 16.
			int length = IsAead ? 12 : dxzgb / 8;
			iv = nlgdm.gpdqm(length);
		}

		public void ykccs(byte[] p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException(bg.ck(22048));
			}
			// Allows 1 to 128 bytes, and keySize follows the key, so a 24-byte key sets 192 bits
			// without going through the lcnfy setter.
			if (p0.Length < 1 || p0.Length > 128)
			{
				throw new ArgumentException(bg.ck(482), bg.ck(22048));
			}
			// A copy is stored, so later changes to the caller's array don't affect this instance.
			key = (byte[])p0.Clone();
			keySize = p0.Length * 8;
		}

		public void nnown(byte[] p0)
		{
			iv = p0;
		}

		internal void gpoja(byte[] value)
		{
			tag = value;
			// Clearing the tag with null also resets tagSize to 0.
			tagSize = value != null ? value.Length : 0;
		}

		internal void uspqf(int value)
		{
			// Changes only the size, leaving any stored tag as it is.
			tagSize = value;
		}

		public ICryptoTransform flhlc()
		{
			return CreateTransform(true);
		}

		public ICryptoTransform izeda()
		{
			return CreateTransform(false);
		}

		private ICryptoTransform CreateTransform(bool encrypt)
		{
			// Provider path: only unpadded AES with 128-bit blocks, and only when nlgdm.yghyc is
			// set; a null provider falls through to the SymmetricAlgorithm path.
			if (nlgdm.yghyc && algorithm == SymmetricKeyAlgorithmId.AES && blockSize == 128 && padding == PaddingMode.None)
			{
				mloxn provider = mloxn.hfqre(BCryptAlgorithmName.Aes, cipherMode);
				if (provider != null)
				{
					ntjry factory = provider.gawvf();
					// key and iv are passed by reference, so this call may replace them before the
					// transform is built.
					nlgdm.krujd(ref key, ref iv, keySize, blockSize, cipherMode, factory.gkhul);
					if (!encrypt)
					{
						return factory.yztyw(key, iv);
					}
					return factory.isoiv(key, iv);
				}
			}
			// rqieg validates key, mode and IV first; the algorithm object is disposed once the
			// transform has been created from it.
			SymmetricAlgorithm symmetricAlgorithm = rqieg();
			try
			{
				return encrypt ? symmetricAlgorithm.CreateEncryptor() : symmetricAlgorithm.CreateDecryptor();
			}
			finally
			{
				if (symmetricAlgorithm != null)
				{
					symmetricAlgorithm.Dispose();
				}
			}
		}

		/// <summary>
		/// AES-GCM or ChaCha20Poly1305 decryption of input with associatedData, using the stored
		/// key, iv and tag. The output buffer is sized to input.Count, and the returned segment is
		/// trimmed to the length the decryptor reports.
		/// </summary>
		internal ArraySegment<byte> ewmkx(Rebex.ArrayView<byte> input, Rebex.ArrayView<byte> associatedData, string errorMessage = null)
		{
			IAeadDecryptor cipher = null;
			if (isAead)
			{
				if (algorithm == SymmetricKeyAlgorithmId.AES)
				{
					EnsureAllowed(lfrzj.gnahp, bg.ck(15946));
					// blockSize / 8 gives 16 for AES; tagSize is passed through unchanged.
					cipher = lfrzj.tgmmi(key, blockSize / 8, tagSize);
				}
				else if (algorithm == SymmetricKeyAlgorithmIdExt.ChaCha20Poly1305 && blockSize == 512 && tagSize == 16)
				{
					EnsureAllowed(false, bg.ck(15986));
					cipher = new yigjk(key);
				}
			}
			if (cipher == null)
			{
				throw new CryptographicException(bg.ck(15968));
			}
			try
			{
				byte[] output = new byte[input.Count];
				int length;
				try
				{
					length = cipher.Decrypt(input, output, iv, tag, associatedData);
				}
				catch (CryptographicException ex)
				{
					// With no message given, the original exception is rethrown unchanged;
					// otherwise it is wrapped with errorMessage as the message and the original as the inner
					// exception.
					if (errorMessage == null)
					{
						throw;
					}
					throw new CryptographicException(errorMessage, ex);
				}
				return new ArraySegment<byte>(output, 0, length);
			}
			finally
			{
				// The per-call cipher is disposed whether decryption succeeds or throws.
				cipher.Dispose();
			}
		}

		/// <summary>
		/// Encryption counterpart of ewmkx with the same cipher selection, the same output sizing
		/// and the same disposal in finally; it has no message-wrapping option.
		/// </summary>
		internal ArraySegment<byte> iyatl(Rebex.ArrayView<byte> input, Rebex.ArrayView<byte> associatedData)
		{
			IAeadEncryptor cipher = null;
			if (isAead)
			{
				if (algorithm == SymmetricKeyAlgorithmId.AES)
				{
					EnsureAllowed(lfrzj.gnahp, bg.ck(15946));
					cipher = lfrzj.gtlae(key, blockSize / 8, tagSize);
				}
				else if (algorithm == SymmetricKeyAlgorithmIdExt.ChaCha20Poly1305 && blockSize == 512 && tagSize == 16)
				{
					EnsureAllowed(false, bg.ck(15986));
					cipher = new zwvup(key);
				}
			}
			if (cipher == null)
			{
				throw new CryptographicException(bg.ck(15968));
			}
			try
			{
				byte[] output = new byte[input.Count];
				int length = cipher.Encrypt(input, output, iv, tag, associatedData);
				return new ArraySegment<byte>(output, 0, length);
			}
			finally
			{
				cipher.Dispose();
			}
		}

		private void EnsureAllowed(bool allowed, string name)
		{
			// Throws only when nlgdm.xmtxv is set and the caller passed false, so ChaCha20Poly1305
			// is refused whenever xmtxv is set.
			if (nlgdm.xmtxv && !allowed)
			{
				throw new CryptographicException(bg.ck(15897) + name + bg.ck(15935));
			}
		}

		private void Validate()
		{
			if (key == null)
			{
				throw new CryptographicException(bg.ck(16082));
			}
			// ArcFour needs only a key; mode and IV are not checked.
			if (algorithm == SymmetricKeyAlgorithmId.ArcFour)
			{
				return;
			}
			bool needsIv;
			if (cipherMode == CipherMode.CBC)
			{
				needsIv = true;
			}
			else if (cipherMode == CipherMode.ECB)
			{
				needsIv = false;
			}
			else
			{
				throw new CryptographicException(bg.ck(16095));
			}
			if (needsIv)
			{
				if (iv == null)
				{
					throw new CryptographicException(bg.ck(16121));
				}
				// For a 64-bit block the IV must be exactly 8 bytes; for 128 bits, 16.
				if (iv.Length * 8 != dxzgb)
				{
					throw new CryptographicException(bg.ck(16101));
				}
			}
			else if (iv != null)
			{
				// ECB takes no IV, so a leftover IV is treated as an error rather than ignored.
				throw new CryptographicException(bg.ck(16050));
			}
		}

		internal SymmetricAlgorithm rqieg()
		{
			Validate();
			return hqlto();
		}

		/// <summary>
		/// Builds and configures a SymmetricAlgorithm without calling Validate, so a missing key or
		/// IV is simply left unset.
		/// </summary>
		public SymmetricAlgorithm hqlto()
		{
			SymmetricAlgorithm result = null;
			if (algorithm == SymmetricKeyAlgorithmId.AES)
			{
				// AES and TripleDES use the platform factories; the other algorithms are handled
				// only when result is still null.
				result = Aes.Create();
			}
			else if (algorithm == SymmetricKeyAlgorithmId.TripleDES)
			{
				result = TripleDES.Create();
			}
			if (result == null)
			{
				// When nlgdm.xmtxv is set and the managed bit was not given, the code throws
				// instead of falling back to the algorithm classes below.
				if (nlgdm.xmtxv && !useManaged)
				{
					if (algorithm == SymmetricKeyAlgorithmId.AES)
					{
						throw new CryptographicException(bg.ck(16044));
					}
					throw new CryptographicException(bg.ck(14076) + wkfkx.AlgorithmNames.GetSymmetricAlgorithmName(algorithm) + bg.ck(14056));
				}
				switch (algorithm)
				{
				case SymmetricKeyAlgorithmId.Twofish:
					result = new TwofishManaged(useManaged);
					break;
				case SymmetricKeyAlgorithmId.ArcTwo:
				{
					RC2 rc2;
					if ((effectiveKeySize == 0 || effectiveKeySize == keySize) && !nlgdm.AllowOnlyFipsAlgorithms && (!xrpcj.tfnqe || xrpcj.cqzbk))
					{
						rc2 = RC2.Create();
					}
					else
					{
						rc2 = new xtdjz(useManaged);
						rc2.EffectiveKeySize = effectiveKeySize;
					}
					result = rc2;
					break;
				}
				case SymmetricKeyAlgorithmId.ArcFour:
					result = new ArcFourManaged(useManaged);
					break;
				case SymmetricKeyAlgorithmId.Blowfish:
					result = new hrfum(useManaged);
					break;
				case SymmetricKeyAlgorithmId.DES:
					result = DES.Create();
					break;
				}
				// Ids without a case here, such as ChaCha20Poly1305, end in this exception.
				if (result == null)
				{
					throw new CryptographicException(bg.ck(14085));
				}
			}
			// BlockSize and KeySize are applied before Key and IV, and ArcFour skips Mode and
			// Padding.
			result.BlockSize = blockSize;
			result.KeySize = keySize;
			if (algorithm != SymmetricKeyAlgorithmId.ArcFour)
			{
				result.Mode = cipherMode;
				result.Padding = padding;
			}
			if (key != null)
			{
				result.Key = key;
			}
			if (iv != null)
			{
				result.IV = iv;
			}
			return result;
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// Splits the id, so AES combined with 65536 gives useManaged true and algorithm AES. It
		/// starts from CBC with PKCS7 and per-algorithm default sizes, and any id outside the
		/// listed cases throws.
		/// </summary>
		public rshtq(SymmetricKeyAlgorithmId p0)
		{
			useManaged = (p0 & (SymmetricKeyAlgorithmId)uqbkj) != 0;
			algorithm = (SymmetricKeyAlgorithmId)((int)p0 & 65535);
			cipherMode = CipherMode.CBC;
			padding = PaddingMode.PKCS7;
			switch (algorithm)
			{
			case SymmetricKeyAlgorithmId.AES:
				keySize = 256;
				blockSize = 128;
				break;
			case SymmetricKeyAlgorithmId.TripleDES:
				keySize = 192;
				blockSize = 64;
				break;
			case SymmetricKeyAlgorithmId.Twofish:
				keySize = 192;
				blockSize = 128;
				break;
			case SymmetricKeyAlgorithmId.DES:
				keySize = 64;
				blockSize = 64;
				break;
			case SymmetricKeyAlgorithmId.ArcTwo:
				keySize = 128;
				blockSize = 64;
				break;
			case SymmetricKeyAlgorithmId.ArcFour:
				keySize = 128;
				blockSize = 8;
				break;
			case SymmetricKeyAlgorithmId.Blowfish:
				keySize = 256;
				blockSize = 64;
				break;
			default:
				throw new CryptographicException(bg.ck(7439));
			}
		}

		/// <summary>
		/// Matches against the upper-cased name, using the invariant culture, and sets algorithm,
		/// sizes and the AEAD flag. useManaged stays false here.
		/// </summary>
		internal rshtq(string name)
		{
			if (name == null)
			{
				throw new ArgumentNullException(bg.ck(31416));
			}
			name = name.ToUpper(CultureInfo.InvariantCulture);
			if (name == bg.ck(1586) || name == bg.ck(6380) || name == bg.ck(16224))
			{
				algorithm = SymmetricKeyAlgorithmId.TripleDES;
				keySize = 192;
				blockSize = 64;
			}
			else if (name == bg.ck(6376) || name == bg.ck(1755))
			{
				algorithm = SymmetricKeyAlgorithmId.DES;
				keySize = 64;
				blockSize = 64;
			}
			else if (name == bg.ck(6391) || name == bg.ck(16238) || name == bg.ck(1611))
			{
				algorithm = SymmetricKeyAlgorithmId.AES;
				keySize = 128;
				blockSize = 128;
			}
			else if (name == bg.ck(16145) || name == bg.ck(1634))
			{
				algorithm = SymmetricKeyAlgorithmId.AES;
				keySize = 192;
				blockSize = 128;
			}
			else if (name == bg.ck(16152) || name == bg.ck(1562))
			{
				algorithm = SymmetricKeyAlgorithmId.AES;
				keySize = 256;
				blockSize = 128;
			}
			else if (name == bg.ck(16131))
			{
				algorithm = SymmetricKeyAlgorithmId.AES;
				isAead = true;
				keySize = 128;
				blockSize = 128;
			}
			else if (name == bg.ck(16186))
			{
				algorithm = SymmetricKeyAlgorithmId.AES;
				isAead = true;
				keySize = 192;
				blockSize = 128;
			}
			else if (name == bg.ck(16338))
			{
				algorithm = SymmetricKeyAlgorithmId.AES;
				isAead = true;
				keySize = 256;
				blockSize = 128;
			}
			else if (name == bg.ck(16330))
			{
				algorithm = SymmetricKeyAlgorithmIdExt.ChaCha20Poly1305;
				isAead = true;
				keySize = 256;
				blockSize = 512;
			}
			else if (name == bg.ck(1732) || name == bg.ck(6351))
			{
				algorithm = SymmetricKeyAlgorithmId.ArcTwo;
				keySize = 128;
				blockSize = 64;
			}
			else if (name == bg.ck(1787) || name == bg.ck(6387))
			{
				algorithm = SymmetricKeyAlgorithmId.ArcFour;
				keySize = 128;
				blockSize = 8;
			}
			else
			{
				throw new CryptographicException(roihn.ihwnc(bg.ck(16353), name));
			}
			if (isAead)
			{
				// For AEAD, mode and padding are set to the raw value 0, which the lmyhl and atppe
				// setters would reject; ewmkx and iyatl don't read them.
				cipherMode = 0;
				tagSize = 16;
				padding = 0;
				return;
			}
			if (algorithm == SymmetricKeyAlgorithmId.ArcFour)
			{
				// ArcFour is a stream cipher, so it gets OFB with no padding, and Validate skips
				// its mode check.
				cipherMode = CipherMode.OFB;
				padding = PaddingMode.None;
				return;
			}
			cipherMode = CipherMode.CBC;
			padding = PaddingMode.PKCS7;
		}

		/// <summary>
		/// Reports whether an id can be built. Without nlgdm.xmtxv, or with the managed bit, DES
		/// depends on FIPS-only mode and AES, Twofish, ArcTwo, ArcFour and Blowfish are true.
		/// TripleDES, and every id when xmtxv is set without the bit, fall to the last line, which
		/// accepts only AES and TripleDES.
		/// </summary>
		public static bool frlht(SymmetricKeyAlgorithmId p0)
		{
			bool managed = (p0 & (SymmetricKeyAlgorithmId)uqbkj) != 0;
			p0 = (SymmetricKeyAlgorithmId)((int)p0 & 65535);
			if (!nlgdm.xmtxv || managed)
			{
				switch (p0)
				{
				case SymmetricKeyAlgorithmId.DES:
					return !nlgdm.AllowOnlyFipsAlgorithms;
				case SymmetricKeyAlgorithmId.AES:
				case SymmetricKeyAlgorithmId.Twofish:
				case SymmetricKeyAlgorithmId.ArcTwo:
				case SymmetricKeyAlgorithmId.ArcFour:
				case SymmetricKeyAlgorithmId.Blowfish:
					return true;
				}
			}
			return p0 == SymmetricKeyAlgorithmId.AES || p0 == SymmetricKeyAlgorithmId.TripleDES;
		}
	}
}
