using System;
using System.Text;
using static gp;

namespace przdo {
/// <summary>
/// Simple "data block" reader using BinaryReader-like API and concept.
/// Useful for SSH (where data is embedded in byte[] blocks and cannot be
/// easily read using streams) or when all data is available in advance
/// (like binary-serialized form).
/// </summary>
internal class qfqhy
{
	private readonly byte[] data;
	private readonly Encoding encoding;
	private int offset;
	private int remaining;

	public const string NotEnoughDataMessage = "Not enough data.";

	public const string DataTooLongMessage = "Data too long.";

	public const string InvalidDataMessage = "Invalid data.";

	public byte[] rvaya()
	{
		return data;
	}

	public int eazmj => offset;

	public int ekcei => remaining;

	/// <summary>
	/// Initializes a new instance of the <see cref="qfqhy" /> class.
	/// </summary>
	/// <param name="data">The data.</param>
	/// <param name="offset">Start offset within <paramref name="data" />.</param>
	/// <param name="length">Data length.</param>
	/// <param name="encoding">Text encoding.</param>
	public qfqhy(byte[] data, int offset, int length, Encoding encoding)
	{
		this.data = data;
		this.offset = offset;
		remaining = length;
		this.encoding = encoding;
	}

	/// <summary>
	/// Reads one byte.
	/// </summary>
	public byte vlfkt()
	{
		// Every read checks remaining first, so reads never cross the length given to the
		// constructor.
		if (remaining == 0)
		{
			throw new InvalidOperationException(he(27092));
		}

		byte result = data[offset];
		offset++;
		remaining--;
		return result;
	}

	/// <summary>
	/// Reads one boolean value.
	/// </summary>
	public bool odroq()
	{
		return vlfkt() != 0;
	}

	/// <summary>
	/// Reads int value.
	/// </summary>
	public int qauno()
	{
		return (int)ezdzj();
	}

	/// <summary>
	/// Reads unsigned int value.
	/// </summary>
	public uint ezdzj()
	{
		if (remaining < 4)
		{
			throw new InvalidOperationException(he(27092));
		}

		// Big-endian: bytes 00 00 01 02 give 258. The int sum can go negative for a first byte of
		// 128 or more, but the cast back to uint restores the bits.
		int result = data[offset] * 16777216 + data[offset + 1] * 65536 + data[offset + 2] * 256 + data[offset + 3];
		offset += 4;
		remaining -= 4;
		return (uint)result;
	}

	/// <summary>
	/// Reads long value.
	/// </summary>
	public long xqqfv()
	{
		return (long)pssqq();
	}

	/// <summary>
	/// Reads unsigned long value.
	/// </summary>
	public ulong pssqq()
	{
		uint high = ezdzj();
		uint low = ezdzj();
		// Big-endian 64-bit value: high word first, then low.
		return ((ulong)high << 32) + low;
	}

	/// <summary>
	/// Reads fixed-length binary value.
	/// </summary>
	public byte[] yxlnq(int length)
	{
		if (remaining < length)
		{
			throw new InvalidOperationException(he(27092));
		}

		byte[] result = new byte[length];
		Array.Copy(data, offset, result, 0, length);
		offset += length;
		remaining -= length;
		return result;
	}

	/// <summary>
	/// Reads binary data.
	/// </summary>
	public byte[] quxfp(bool isMpint)
	{
		uint length = ezdzj();
		// Limits a declared length to 65535 before allocating, so a corrupt length cannot force a
		// huge array.
		if (length > 65535)
		{
			throw new InvalidOperationException(he(28505));
		}

		if (remaining < length)
		{
			throw new InvalidOperationException(he(27092));
		}

		if (length == 0)
		{
			return new byte[0];
		}

		if (!isMpint)
		{
			return yxlnq((int)length);
		}

		// A set top bit would mean a negative mpint, which is rejected.
		if (data[offset] >= 128)
		{
			throw new InvalidOperationException(he(27816));
		}

		// A leading zero is only sign padding and is dropped, so 00 80 is returned as the single
		// byte 80.
		if (data[offset] == 0)
		{
			length--;
			offset++;
			remaining--;
		}

		return yxlnq((int)length);
	}

	/// <summary>
	/// Reads binary data preceded by 4-byte length.
	/// </summary>
	public byte[] fxezb()
	{
		uint length = ezdzj();
		// Here the limit is 65536, one more than in quxfp.
		if (length > 65536)
		{
			throw new InvalidOperationException(he(28505));
		}

		if (remaining < length)
		{
			throw new InvalidOperationException(he(27092));
		}

		return yxlnq((int)length);
	}

	/// <summary>
	/// Reads string represented as byte[].
	/// </summary>
	/// <returns></returns>
	public string xpkfb()
	{
		byte[] bytes = fxezb();
		string @string = encoding.GetString(bytes, 0, bytes.Length);
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < @string.Length; i++)
		{
			char c = @string[i];
			// Control characters other than CR, LF and tab are dropped from decoded text.
			if (c >= ' ' || c == '\r' || c == '\n' || c == '\t')
			{
				stringBuilder.Append(c);
			}
		}

		return stringBuilder.ToString();
	}

	/// <summary>
	/// Reads list of names from SSH data representation.
	/// </summary>
	/// <returns></returns>
	public string[] yhhhk()
	{
		string text = xpkfb();
		if (text.Length == 0)
		{
			return new string[0];
		}

		// A trailing comma is ignored; an empty string yields an empty array rather than one empty
		// name.
		return text.TrimEnd(',').Split(',');
	}

	public byte[] wnsmt()
	{
		// Returns everything left and leaves remaining at zero.
		return yxlnq(remaining);
	}
}
}
