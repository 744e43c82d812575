/*
 * Carries the settings for asymmetric encryption padding and turns them into a uebat padding
 * value. The settings are the scheme, the OAEP hash, the mask hash, the label, a flag and a
 * fallback hash. jsfrh picks the padding. PKCS#1 and None both give uebat.cabnp. OAEP checks any
 * explicitly set hash, checks the data length through uivzn and builds an OAEP padding from both
 * hashes and the label. Setting umtcx clears goofh, so a mask hash must be set after the main hash
 * to survive.
 */
using ifmzl;
using Rebex;
using Rebex.Resources;
using Rebex.Security.Cryptography;
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace ifmzl;

public class ksdkl
{
	private EncryptionPaddingScheme paddingScheme;

	private HashingAlgorithmId hashAlgorithm;

	private HashingAlgorithmId maskHashAlgorithm;

	private byte[] label;

	private bool isEnabled;

	private HashingAlgorithmId defaultHashAlgorithm;

	public EncryptionPaddingScheme bdyiy
	{
		get
		{
			return paddingScheme;
		}
		set
		{
			paddingScheme = value;
		}
	}

	public HashingAlgorithmId umtcx
	{
		get
		{
			return hashAlgorithm;
		}
		set
		{
			hashAlgorithm = value;
			// Clearing the mask hash makes jsfrh fall back to the new main hash, so goofh must be
			// set after umtcx or its value is lost.
			goofh = HashingAlgorithmId.None;
		}
	}

	internal HashingAlgorithmId goofh
	{
		get
		{
			return maskHashAlgorithm;
		}
		set
		{
			maskHashAlgorithm = value;
		}
	}

	public byte[] gocih
	{
		get
		{
			return label;
		}
		set
		{
			label = value;
		}
	}

	public bool xjgls
	{
		get
		{
			return isEnabled;
		}
		set
		{
			isEnabled = value;
		}
	}

	internal HashingAlgorithmId ccqag
	{
		get
		{
			return defaultHashAlgorithm;
		}
		set
		{
			defaultHashAlgorithm = value;
		}
	}

	/// <summary>
	/// Defaults are PKCS#1 padding, the flag on, and SHA-1 as the hash used when OAEP has none set.
	/// </summary>
	public ksdkl()
	{
		bdyiy = EncryptionPaddingScheme.Pkcs1;
		xjgls = true;
		ccqag = HashingAlgorithmId.SHA1;
	}

	/// <summary>
	/// Throws through createException when OAEP data would not fit the key. It does nothing when
	/// dataLength is null, the algorithm value isn't 0, options are null or the padding isn't OAEP.
	/// </summary>
	internal static void uivzn(ksdkl options, AsymmetricKeyAlgorithmId algorithm, int keySize, int? dataLength, Func<string, Exception> createException)
	{
		if (!dataLength.HasValue)
		{
			return;
		}
		if (algorithm != 0)
		{
			return;
		}
		if (options == null || options.bdyiy != EncryptionPaddingScheme.Oaep)
		{
			return;
		}
		HashingAlgorithmId hashingAlgorithmId = options.umtcx;
		if (hashingAlgorithmId == HashingAlgorithmId.None)
		{
			hashingAlgorithmId = options.ccqag;
		}
		// An unknown hash has no length, so the limit can't be computed and this fails before any
		// size check.
		int? hashLength = tmnxw.hdpoc(hashingAlgorithmId);
		if (!hashLength.HasValue)
		{
			throw new CryptographicException(aw.bq(4155));
		}
		// The OAEP limit is the key's byte length minus two hash lengths minus 2. A 2048-bit key
		// with a 20-byte hash allows 256 - 40 - 2 = 214 bytes, and a 1023-bit key first rounds up
		// to 128 bytes.
		int maxLength = (keySize + 7) / 8 - 2 * hashLength.Value - 2;
		if (dataLength.Value > maxLength)
		{
			throw createException(aw.bq(893) + zutwf.amgfi(hashingAlgorithmId) + aw.bq(23574));
		}
	}

	/// <summary>
	/// Null options count as PKCS#1. OAEP is accepted only for algorithm value 0, and the mask hash
	/// defaults to the main hash when unset.
	/// </summary>
	internal static void jsfrh(ksdkl options, AsymmetricKeyAlgorithmId algorithm, int keySize, int? dataLength, out uebat padding)
	{
		if (options == null)
		{
			padding = uebat.cabnp;
			return;
		}
		switch (options.bdyiy)
		{
		case EncryptionPaddingScheme.None:
		case EncryptionPaddingScheme.Pkcs1:
			padding = uebat.cabnp;
			break;
		case EncryptionPaddingScheme.Oaep:
		{
			if (algorithm != 0)
			{
				throw new CryptographicException(aw.bq(959));
			}
			HashingAlgorithmId hashingAlgorithmId3 = options.umtcx;
			// Only an explicitly chosen hash goes through the wiyrw check; the fallback taken from
			// ccqag does not.
			if (hashingAlgorithmId3 == HashingAlgorithmId.None)
			{
				hashingAlgorithmId3 = options.ccqag;
			}
			else if (zutwf.wiyrw(hashingAlgorithmId3) == null)
			{
				throw new CryptographicException(aw.bq(4155));
			}
			HashingAlgorithmId hashingAlgorithmId4 = options.goofh;
			if (hashingAlgorithmId4 == HashingAlgorithmId.None)
			{
				hashingAlgorithmId4 = hashingAlgorithmId3;
			}
			else if (zutwf.wiyrw(hashingAlgorithmId4) == null)
			{
				throw new CryptographicException(aw.bq(4155));
			}
			uivzn(options, algorithm, keySize, dataLength, (string message) => new CryptographicException(message));
			padding = new uebat(exemn.udead, hashingAlgorithmId3, hashingAlgorithmId4, options.gocih);
			break;
		}
		// Any other scheme value is rejected rather than mapped to a default padding.
		default:
			throw new InvalidOperationException(aw.bq(1009) + options.bdyiy.ToString() + aw.bq(29800));
		}
	}
}
