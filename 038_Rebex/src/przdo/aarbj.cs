/*
 * Represents an asymmetric key size as a bit count together with the byte count needed to hold it,
 * and compares, equates and hashes values by the bit count alone. kmjkh parses a key size out of a
 * name: it picks one of three parsers by testing the name with wzsol predicates, strips a
 * fixed-length prefix and reads the number. The number is accepted only if it lies in that
 * parser's range and is a multiple of 64.
 */
namespace przdo;

using System;
using System.Collections.Generic;
using System.Numerics;
using System.Security.Cryptography;

internal struct aarbj : IComparable<aarbj>, IComparable, IEquatable<aarbj>
{
	public const int rpdzp = 255;

	public const int dtboe = 256;

	public const int wfzzd = 384;

	public const int jigvn = 512;

	public const int xvofw = 521;

	public const int phnul = 1024;

	public const int nlrkz = 2048;

	public const int utixt = 3072;

	public const int qtqax = 4096;

	public const int ilpbp = 8192;

	public const int bpscj = 16384;

	private const int ByteRoundingAddend = 7;

	private const int BitsPerByteShift = 3;

	private const string InvalidTypeMessage = "Object must be of type BCryptAsymmetricAlgorithmKeySize.";

	/// <summary>
	/// Negative sizes throw. Zero is accepted, which also matches the default value of the struct.
	/// </summary>
	public aarbj(int size)
	{
		if (size < 0)
			throw new ArgumentOutOfRangeException(bg.ck(65501));
		this.kqrit = size;
		// Rounds up to whole bytes: 521 bits gives (521 + 7) >> 3 = 66 bytes, 256 bits gives 32
		// and 255 bits also gives 32.
		this.lckkx = size + 7 >> 3;
	}

	public int kqrit { readonly get; private set; }

	public int lckkx { readonly get; private set; }

	public static aarbj bmtnd => new aarbj(dtboe);

	public static aarbj ssagx => new aarbj(wfzzd);

	public static aarbj yhadt => new aarbj(jigvn);

	public static aarbj tqseg => new aarbj(xvofw);

	public static aarbj vtvyw => new aarbj(phnul);

	public static aarbj fottz => new aarbj(nlrkz);

	public static aarbj ikvpf => new aarbj(qtqax);

	public static aarbj kfgma => new aarbj(ilpbp);

	public static aarbj dnpbk => new aarbj(bpscj);

	public static aarbj zlbhe => new aarbj(rpdzp);

	public static aarbj almzj => new aarbj(utixt);

	/// <summary>
	/// Returns null when no predicate matches or the chosen parser rejects the number. The
	/// predicates are tried in this order, so a name matching several goes to the first.
	/// </summary>
	public static aarbj? kmjkh(string naming)
	{
		if (wzsol.wizlp(naming))
			return ParseMediumKeySize(naming);

		if (wzsol.rkara(naming))
			return ParseLargeKeySize(naming);

		if (wzsol.iqpdx(naming))
			return ParseSmallKeySize(naming);

		return null;
	}

	public int CompareTo(aarbj other) => kqrit.CompareTo(other.kqrit);

	/// <summary>
	/// Null sorts before every value, as the IComparable contract requires; any other object that
	/// is not an aarbj throws.
	/// </summary>
	public int CompareTo(object? obj)
	{
		if (obj == null)
			return 1;

		if (obj is not aarbj other)
		{
			throw new ArgumentException(bg.ck(65480));
		}

		return CompareTo(other);
	}

	/// <summary>
	/// Comparer&lt;aarbj&gt;.Default dispatches to CompareTo(aarbj), so these operators order
	/// values by bit count.
	/// </summary>
	public static bool operator <(aarbj left, aarbj right)
		=> Comparer<aarbj>.Default.Compare(left, right) < 0;

	public static bool operator >(aarbj left, aarbj right)
		=> Comparer<aarbj>.Default.Compare(left, right) > 0;

	public static bool operator <=(aarbj left, aarbj right)
		=> Comparer<aarbj>.Default.Compare(left, right) <= 0;

	public static bool operator >=(aarbj left, aarbj right)
		=> Comparer<aarbj>.Default.Compare(left, right) >= 0;

	public bool Equals(aarbj other)
	{
		return this.kqrit == other.kqrit;
	}

	public override bool Equals(object? obj)
	{
		if (obj is not aarbj other)
			return false;

		return Equals(other);
	}

	/// <summary>
	/// The bit count serves as the hash, which stays consistent with Equals because the byte count
	/// is derived from it.
	/// </summary>
	public override int GetHashCode() => kqrit;

	public static bool operator ==(aarbj left, aarbj right) => left.Equals(right);

	public static bool operator !=(aarbj left, aarbj right) => !left.Equals(right);

	public override string ToString()
		=> roihn.ozcij(bg.ck(65409), kqrit, lckkx);

	private static aarbj? ParseLargeKeySize(string str)
	{
		int? keySize = ParseNumber(RemovePrefix(str, bg.ck(7705)));
		if (keySize != null)
		{
			int bits = keySize.GetValueOrDefault();
			if (keySize.HasValue && IsValidLargeKeySize(bits))
			{
				return new aarbj(bits);
			}
		}
		return null;
	}

	private static aarbj? ParseSmallKeySize(string str)
	{
		int? keySize = ParseNumber(RemovePrefix(str, bg.ck(7709)));
		if (keySize != null)
		{
			int bits = keySize.GetValueOrDefault();
			if (keySize.HasValue && IsValidSmallKeySize(bits))
			{
				return new aarbj(bits);
			}
		}
		return null;
	}

	private static aarbj? ParseMediumKeySize(string str)
	{
		int? keySize = ParseNumber(RemovePrefix(str, bg.ck(7729)));
		if (keySize != null)
		{
			int bits = keySize.GetValueOrDefault();
			if (keySize.HasValue && mxcmg(bits))
			{
				return new aarbj(bits);
			}
		}
		return null;
	}

	/// <summary>
	/// Drops prefix.Length characters without checking that they match the prefix; Substring throws
	/// if str is shorter than the prefix.
	/// </summary>
	private static string RemovePrefix(string str, string prefix)
	{
		return str.Substring(prefix.Length);
	}

	/// <summary>
	/// The success flag of the parse is ignored. A result of zero, whatever its cause, yields null,
	/// so the text "0" can never become a key size.
	/// </summary>
	private static int? ParseNumber(string str)
	{
		roihn.ovskg(str, out var result);
		if (result != 0)
		{
			return result;
		}
		return null;
	}

	/// <summary>
	/// Accepts 512 to 1024 in steps of 64, so 576 and 960 pass but 600 does not.
	/// </summary>
	private static bool IsValidSmallKeySize(int size)
	{
		if (IsInRange(size, 512, 1024))
			return IsMultipleOf64(size);

		return false;
	}

	private static bool IsValidLargeKeySize(int size)
		=> IsInRange(size, 512, 16384) && IsMultipleOf64(size);

	/// <summary>
	/// Public so other code can check a size against the 512 to 4096 range; 4096 passes and 4160
	/// does not.
	/// </summary>
	public static bool mxcmg(int size)
		=> IsInRange(size, 512, 4096) && IsMultipleOf64(size);

	private static bool IsInRange(int size, int min, int max)
		=> size >= min && size <= max;

	/// <summary>
	/// 0x3F masks the low six bits, which are all zero only for multiples of 64.
	/// </summary>
	private static bool IsMultipleOf64(int size)
		=> (size & 0x3F) == 0;
}
