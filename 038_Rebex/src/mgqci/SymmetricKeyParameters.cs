using global::System;
using global::System.Collections.Generic;
using global::System.Globalization;
using global::System.IO;
using global::System.Runtime.InteropServices;
using global::System.Security.Cryptography;
using global::Rebex.Security.Cryptography;

namespace mgqci;

/// <summary>
/// Cryptographic key parameters.
/// </summary>
public class SymmetricKeyParameters : IDisposable
{
	internal const int CustomImplementationFlag = 65536;

	private PaddingMode padding;

	private CipherMode mode;

	private int blockSize;

	private int keySize;

	private int effectiveKeySize;

	private byte[] iv;

	private byte[] key;

	private readonly SymmetricKeyAlgorithmId algorithm;

	private readonly bool customImplementation;

	/// <summary>
	/// Gets the algorithm.
	/// </summary>
	public SymmetricKeyAlgorithmId Algorithm => algorithm;

	/// <summary>
	/// Gets or sets the block size (in bits).
	/// </summary>
	/// <exception cref="T:System.ArgumentException">Specified value is invalid.</exception>
	public int BlockSize
	{
		get
		{
			return blockSize;
		}
		set
		{
			// Accepts whole bytes from 8 to 1024 bits; 12 bits fails the multiple-of-8 test, and
			// so does anything above 1024.
			if (value < 8 || value > 1024 || (value & 7) != 0)
			{
				throw new ArgumentException(ay.bs(327), ay.bs(25918));
			}
			blockSize = value;
		}
	}

	/// <summary>
	/// Gets or sets the key size (in bits).
	/// </summary>
	/// <exception cref="T:System.ArgumentException">Specified value is invalid.</exception>
	public int KeySize
	{
		get
		{
			return keySize;
		}
		set
		{
			// Same range as BlockSize. The key is not cleared when the size changes, so a size
			// that disagrees with the current key length is rejected instead.
			if (value < 8 || value > 1024 || (value & 7) != 0)
			{
				throw new ArgumentException(ay.bs(13252), ay.bs(25918));
			}
			// A 16-byte key forces KeySize to stay 128; call SetKey to change both together.
			if (key != null && key.Length * 8 != value)
			{
				throw new CryptographicException(ay.bs(315));
			}
			keySize = value;
		}
	}

	/// <summary>
	/// Gets or sets the effective key size (in bits).
	/// </summary>
	/// <exception cref="T:System.ArgumentException">Specified value is invalid.</exception>
	public int EffectiveKeySize
	{
		get
		{
			return effectiveKeySize;
		}
		set
		{
			// Unlike the other sizes, zero is allowed here; the RC2 branch of CreateAlgorithm
			// reads zero as "same as KeySize".
			if (value < 0 || value > 1024 || (value & 7) != 0)
			{
				throw new ArgumentException(ay.bs(2041), ay.bs(25918));
			}
			effectiveKeySize = value;
		}
	}

	/// <summary>
	/// Gets or sets the type of padding used with the algorithm.
	/// </summary>
	/// <exception cref="T:System.ArgumentException">Specified value is invalid.</exception>
	public PaddingMode Padding
	{
		get
		{
			return padding;
		}
		set
		{
			int num = (int)value;
			// Unsigned subtraction folds both range checks into one: only enum values 1 to 3 pass,
			// and 0 wraps to a huge value and fails.
			if ((uint)(num - 1) > 2u)
			{
				throw agwoi.mcxrb(ay.bs(25918), value, ay.bs(247));
			}
			padding = value;
		}
	}

	/// <summary>
	/// Gets or sets the type of cipher mode used with the algorithm.
	/// </summary>
	/// <exception cref="T:System.ArgumentException">Specified value is invalid.</exception>
	public CipherMode Mode
	{
		get
		{
			return mode;
		}
		set
		{
			int num = (int)value;
			// Accepts enum values 1 to 5 only, with the same unsigned trick as Padding.
			if ((uint)(num - 1) > 4u)
			{
				throw agwoi.mcxrb(ay.bs(25918), value, ay.bs(1098));
			}
			mode = value;
		}
	}

	internal string CipherName
	{
		get
		{
			// Only CBC with AES has a name; any other combination throws rather than returning
			// null.
			if (Mode != CipherMode.CBC)
			{
				throw new NotSupportedException(ay.bs(237));
			}
			if (Algorithm == SymmetricKeyAlgorithmId.AES)
			{
				return fyive.ioyme(ay.bs(196), KeySize);
			}
			throw new NotSupportedException(ay.bs(177));
		}
	}

	internal static SymmetricKeyParameters FromCipherName(string name)
	{
		// This name maps to "no cipher", so callers must handle a null result.
		if (name == ay.bs(12142))
		{
			return null;
		}
		if (name == ay.bs(127) || name == ay.bs(100))
		{
			// Presets use no padding, overriding the constructor's PKCS7 default.
			return new SymmetricKeyParameters(SymmetricKeyAlgorithmId.AES)
			{
				KeySize = 128,
				Padding = PaddingMode.None,
				Mode = CipherMode.CBC
			};
		}
		if (name == ay.bs(80) || name == ay.bs(93))
		{
			return new SymmetricKeyParameters(SymmetricKeyAlgorithmId.AES)
			{
				KeySize = 256,
				Padding = PaddingMode.None,
				Mode = CipherMode.CBC
			};
		}
		if (name == ay.bs(73))
		{
			return new SymmetricKeyParameters(SymmetricKeyAlgorithmId.TripleDES)
			{
				KeySize = 192,
				Padding = PaddingMode.None,
				Mode = CipherMode.CBC
			};
		}
		// An unrecognised name throws and never yields null.
		throw new CryptographicException(fyive.ioyme(ay.bs(52), name));
	}

	/// <summary>
	/// Gets the initialization vector.
	/// </summary>
	/// <returns>The encoded initialization vector, or null if not set.</returns>
	public byte[] GetIV()
	{
		return iv;
	}

	/// <summary>
	/// Gets the encoded key.
	/// </summary>
	/// <returns>The encoded key, or null if not set.</returns>
	public byte[] GetKey()
	{
		return key;
	}

	/// <summary>
	/// Derives a key from a specified derive-bytes instance.
	/// </summary>
	/// <param name="pdb">Source of the derived bytes.</param>
	/// <remarks>Upon return, the <paramref name="pdb" /> instance is left in an indeterminate state, because it would generate different output if used again (because of its internal counter).</remarks>
	public void DeriveKey(DeriveBytes pdb)
	{
		// The byte count follows the current KeySize, so set the size before deriving; 256 bits
		// draws 32 bytes.
		byte[] deriveBytes = pdb.GetBytes(KeySize / 8);
		key = deriveBytes;
	}

	/// <summary>
	/// Derives an IV from a specified derive-bytes instance.
	/// </summary>
	/// <param name="pdb">Source of the derived bytes.</param>
	/// <remarks>Upon return, the <paramref name="pdb" /> instance is left in an indeterminate state, because it would generate different output if used again (because of its internal counter).</remarks>
	public void DeriveIV(DeriveBytes pdb)
	{
		// For a 128-bit block this draws 16 bytes.
		byte[] deriveBytes = pdb.GetBytes(BlockSize / 8);
		iv = deriveBytes;
	}

	/// <summary>
	/// Generates a random value for the encryption key.
	/// </summary>
	public void GenerateKey()
	{
		byte[] array = tednm.hjhah(KeySize / 8);
		key = array;
	}

	/// <summary>
	/// Generates a random value for the initialization vector.
	/// </summary>
	public void GenerateIV()
	{
		byte[] array = tednm.hjhah(BlockSize / 8);
		iv = array;
	}

	/// <summary>
	/// Sets the key.
	/// </summary>
	/// <param name="value">The key to use.</param>
	/// <exception cref="T:System.ArgumentNullException">value is null.</exception>
	/// <exception cref="T:System.ArgumentException">Length of value is smaller than 1 or larger than 128.</exception>
	public void SetKey(byte[] value)
	{
		if (value == null)
		{
			throw new ArgumentNullException(ay.bs(14155));
		}
		// 1 to 128 bytes matches the 8 to 1024 bit range of the KeySize setter.
		if (value.Length < 1 || value.Length > 128)
		{
			throw new ArgumentException(ay.bs(13252), ay.bs(14155));
		}
		// The array is cloned, so later changes by the caller do not reach the stored key. Unlike
		// SetIV, which keeps the caller's array.
		key = (byte[])value.Clone();
		// Setting keySize directly skips the KeySize check, which would reject the new length
		// against the old key.
		keySize = value.Length * 8;
	}

	/// <summary>
	/// Sets the initialization vector.
	/// </summary>
	/// <param name="value">The initialization vector to use.</param>
	public void SetIV(byte[] value)
	{
		iv = value;
	}

	/// <summary>
	/// Creates <see cref="T:System.Security.Cryptography.ICryptoTransform" /> instance (usable for encryption) according to the key parameters.
	/// </summary>
	/// <returns>
	/// <see cref="T:System.Security.Cryptography.ICryptoTransform" /> instance.
	/// </returns>
	public ICryptoTransform CreateEncryptor()
	{
		return CreateTransform(true);
	}

	/// <summary>
	/// Creates <see cref="T:System.Security.Cryptography.ICryptoTransform" /> instance (usable for decryption) according to the key parameters.
	/// </summary>
	/// <returns>
	/// <see cref="T:System.Security.Cryptography.ICryptoTransform" /> instance.
	/// </returns>
	public ICryptoTransform CreateDecryptor()
	{
		return CreateTransform(false);
	}

	private ICryptoTransform CreateTransform(bool encrypt)
	{
		// The alternative AES path is tried only for 128-bit blocks without padding; anything
		// else, or a null provider, falls through to the framework algorithm.
		if (tednm.hpozg && algorithm == SymmetricKeyAlgorithmId.AES && blockSize == 128 && padding == PaddingMode.None)
		{
			lwica provider = lwica.agddi(xyhqi.ubfzi, mode);
			if (provider != null)
			{
				vjvgr cipher = provider.jfazz();
				// Passed by reference, so this call may replace the stored key and IV before the
				// transform is built.
				tednm.sycul(ref key, ref iv, keySize, blockSize, mode, cipher.uvyhj);
				if (!encrypt)
				{
					return cipher.ijvan(key, iv);
				}
				return cipher.pgmjh(key, iv);
			}
		}
		SymmetricAlgorithm symmetricAlgorithm = CreateCheckedAlgorithm();
		try
		{
			// The transform is created before the algorithm is disposed in finally; the returned
			// transform is used after that disposal.
			return encrypt ? symmetricAlgorithm.CreateEncryptor() : symmetricAlgorithm.CreateDecryptor();
		}
		finally
		{
			if (symmetricAlgorithm != null)
			{
				((IDisposable)symmetricAlgorithm).Dispose();
			}
		}
	}

	/// <exception cref="T:System.Security.Cryptography.CryptographicException">key and initialization vector mismatch</exception>
	private void CheckKeyAndIV()
	{
		if (key == null)
		{
			throw new CryptographicException(ay.bs(1));
		}
		// A stream cipher has no IV, so any IV is neither required nor checked.
		if (algorithm == SymmetricKeyAlgorithmId.ArcFour)
		{
			return;
		}
		bool needsIV;
		switch (mode)
		{
		case CipherMode.CBC:
			needsIV = true;
			break;
		case CipherMode.ECB:
			needsIV = false;
			break;
		default:
			// Only CBC and ECB pass, even though the Mode setter accepts more modes.
			throw new CryptographicException(ay.bs(12));
		}
		if (needsIV)
		{
			if (iv == null)
			{
				throw new CryptographicException(ay.bs(1006));
			}
			// The IV must be exactly one block; for AES that is 16 bytes.
			if (iv.Length * 8 != BlockSize)
			{
				throw new CryptographicException(ay.bs(986));
			}
		}
		else if (iv != null)
		{
			throw new CryptographicException(ay.bs(929));
		}
	}

	internal SymmetricAlgorithm CreateCheckedAlgorithm()
	{
		// Validation runs first so mismatched parameters fail here and not inside the framework
		// setters.
		CheckKeyAndIV();
		return CreateAlgorithm();
	}

	/// <summary>
	/// Creates <see cref="T:System.Security.Cryptography.SymmetricAlgorithm" /> instance according to the key parameters.
	/// </summary>
	/// <returns>
	/// Algorithm instance the parameters of which equals to this.
	/// </returns>
	public SymmetricAlgorithm CreateAlgorithm()
	{
		SymmetricAlgorithm symmetricAlgorithm = null;
		if (algorithm == SymmetricKeyAlgorithmId.AES)
		{
			symmetricAlgorithm = Aes.Create();
		}
		else if (algorithm == SymmetricKeyAlgorithmId.TripleDES)
		{
			symmetricAlgorithm = TripleDES.Create();
		}
		// Framework AES and TripleDES are preferred; the fallback runs only when Create returns
		// null.
		if (symmetricAlgorithm == null)
		{
			// Under this condition only algorithms flagged as custom may use the local
			// implementations below.
			if (tednm.clyjg && !customImplementation)
			{
				if (algorithm == SymmetricKeyAlgorithmId.AES)
				{
					throw new CryptographicException(ay.bs(899));
				}
				throw new CryptographicException(ay.bs(15127) + mfbtz.iktyc(algorithm) + ay.bs(15107));
			}
			switch (algorithm)
			{
			case SymmetricKeyAlgorithmId.Twofish:
				symmetricAlgorithm = new tvcrb(customImplementation);
				break;
			case SymmetricKeyAlgorithmId.ArcTwo:
			{
				RC2 rC;
				// The framework RC2 is used only when the effective key size equals the key size
				// (zero counts as equal) and the flags allow it; otherwise the local class honours
				// EffectiveKeySize.
				if ((effectiveKeySize == 0 || effectiveKeySize == keySize) && !tednm.nxbuq && (!gdnsk.uixmr || gdnsk.echae))
				{
					rC = RC2.Create();
				}
				else
				{
					rC = new cxwhj(customImplementation)
					{
						EffectiveKeySize = effectiveKeySize
					};
				}
				symmetricAlgorithm = rC;
				break;
			}
			case SymmetricKeyAlgorithmId.ArcFour:
				symmetricAlgorithm = new clizg(customImplementation);
				break;
			case SymmetricKeyAlgorithmId.Blowfish:
				symmetricAlgorithm = new nwzjt(customImplementation);
				break;
			case SymmetricKeyAlgorithmId.DES:
				symmetricAlgorithm = DES.Create();
				break;
			}
			if (symmetricAlgorithm == null)
			{
				throw new CryptographicException(ay.bs(14974));
			}
		}
		// Sizes are set before the key and IV, because assigning Key or IV must match the sizes
		// already set.
		symmetricAlgorithm.BlockSize = blockSize;
		symmetricAlgorithm.KeySize = keySize;
		// Mode and padding are left at their defaults for the stream cipher.
		if (algorithm != SymmetricKeyAlgorithmId.ArcFour)
		{
			symmetricAlgorithm.Mode = mode;
			symmetricAlgorithm.Padding = padding;
		}
		if (key != null)
		{
			symmetricAlgorithm.Key = key;
		}
		if (iv != null)
		{
			symmetricAlgorithm.IV = iv;
		}
		return symmetricAlgorithm;
	}

	/// <inheritdoc />
	public void Dispose()
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="SymmetricKeyParameters" /> class.
	/// </summary>
	/// <param name="algorithm">The algorithm for which key parameters should be created.</param>
	/// <exception cref="T:System.Security.Cryptography.CryptographicException">Algorithm is unsupported.</exception>
	public SymmetricKeyParameters(SymmetricKeyAlgorithmId algorithm)
	{
		// The high flag bit selects the local implementation and is stripped off, so Algorithm
		// always holds the plain id.
		customImplementation = (algorithm & (SymmetricKeyAlgorithmId)CustomImplementationFlag) != 0;
		int num = (int)algorithm & 65535;
		this.algorithm = (SymmetricKeyAlgorithmId)num;
		// Defaults are CBC with PKCS7. Key and IV stay null until generated, derived or set.
		mode = CipherMode.CBC;
		padding = PaddingMode.PKCS7;
		switch (this.algorithm)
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
			throw new CryptographicException(ay.bs(11283));
		}
	}

	internal SymmetricKeyParameters(string oid)
	{
		if (oid == null)
		{
			throw new ArgumentNullException(ay.bs(20013));
		}
		// Upper-casing makes the comparison ignore case, using the invariant culture.
		oid = oid.ToUpper(CultureInfo.InvariantCulture);
		if (oid == ay.bs(10418) || oid == ay.bs(855) || oid == ay.bs(11024))
		{
			algorithm = SymmetricKeyAlgorithmId.TripleDES;
			keySize = 192;
			blockSize = 64;
		}
		else if (oid == ay.bs(11007) || oid == ay.bs(10446))
		{
			algorithm = SymmetricKeyAlgorithmId.DES;
			keySize = 64;
			blockSize = 64;
		}
		else if (oid == ay.bs(11119) || oid == ay.bs(10459) || oid == ay.bs(861))
		{
			algorithm = SymmetricKeyAlgorithmId.AES;
			keySize = 128;
			blockSize = 128;
		}
		else if (oid == ay.bs(838) || oid == ay.bs(11072))
		{
			algorithm = SymmetricKeyAlgorithmId.AES;
			keySize = 192;
			blockSize = 128;
		}
		else if (oid == ay.bs(847) || oid == ay.bs(11064))
		{
			algorithm = SymmetricKeyAlgorithmId.AES;
			keySize = 256;
			blockSize = 128;
		}
		else if (oid == ay.bs(10986) || oid == ay.bs(10451))
		{
			algorithm = SymmetricKeyAlgorithmId.ArcTwo;
			keySize = 128;
			blockSize = 64;
		}
		else
		{
			throw new CryptographicException(fyive.ioyme(ay.bs(816), oid));
		}
		// Mode and padding are set only after a recognised id, since unknown ids throw first.
		mode = CipherMode.CBC;
		padding = PaddingMode.PKCS7;
	}

	public static bool IsSupported(SymmetricKeyAlgorithmId algorithm)
	{
		bool custom = (algorithm & (SymmetricKeyAlgorithmId)CustomImplementationFlag) != 0;
		int num = (int)algorithm & 65535;
		algorithm = (SymmetricKeyAlgorithmId)num;
		// Without the restriction, or with the custom flag, the local implementations count;
		// otherwise only AES and TripleDES do. TripleDES is never reported through the switch.
		if (!tednm.clyjg || custom)
		{
			switch (algorithm)
			{
			case SymmetricKeyAlgorithmId.DES:
				return !tednm.nxbuq;
			case SymmetricKeyAlgorithmId.AES:
			case SymmetricKeyAlgorithmId.Twofish:
			case SymmetricKeyAlgorithmId.ArcTwo:
			case SymmetricKeyAlgorithmId.ArcFour:
			case SymmetricKeyAlgorithmId.Blowfish:
				return true;
			}
		}
		if (algorithm == SymmetricKeyAlgorithmId.AES)
		{
			return true;
		}
		return algorithm == SymmetricKeyAlgorithmId.TripleDES;
	}
}
