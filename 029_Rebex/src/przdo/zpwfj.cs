using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using static gp;

namespace przdo {
/// <summary>
/// Simple "data block" writer using BinaryWriter-like API and concept.
/// Useful for SSH.
/// </summary>
internal abstract class zpwfj
{
	private bool flag;

	public bool dnpje
	{
		get
		{
			return flag;
		}
		set
		{
			flag = value;
		}
	}

	public virtual void rpalm(unumi writer)
	{
		throw new NotSupportedException();
	}

	/// <summary>
	/// Requires rpalm to be overridden; the base version throws NotSupportedException.
	/// </summary>
	public byte[] sbpvl(Encoding encoding)
	{
		unumi writer = new unumi(encoding);
		rpalm(writer);
		return writer.ToArray();
	}

	public static void wzvas(unumi writer, byte value)
	{
		writer.WriteByte(value);
	}

	public static void qoosz(unumi writer, bool value)
	{
		writer.WriteByte((byte)(value ? 1 : 0));
	}

	public static void phokr(unumi writer, uint value)
	{
		// Big-endian, matching the reader's ezdzj: 258 is written as 00 00 01 02.
		writer.WriteByte((byte)((value >> 24) & 0xFFu));
		writer.WriteByte((byte)((value >> 16) & 0xFFu));
		writer.WriteByte((byte)((value >> 8) & 0xFFu));
		writer.WriteByte((byte)(value & 0xFFu));
	}

	public static void npwwc(unumi writer, long value)
	{
		// Negative values keep their two's-complement bits, so -1 is written as eight FF bytes.
		ulong num = (ulong)value;
		phokr(writer, (uint)((num >> 32) & 0xFFFFFFFFu));
		phokr(writer, (uint)(num & 0xFFFFFFFFu));
	}

	/// <summary>
	/// Writes mpint.
	/// </summary>
	public static void yqhtz(unumi writer, byte[] value)
	{
		int length = value.Length;
		// A zero byte is prepended when the top bit is set so the value is not read as negative;
		// an empty array is written as length 1 with a single zero.
		if (length == 0 || value[0] >= 128)
		{
			phokr(writer, (uint)(length + 1));
			writer.WriteByte(0);
		}
		else
		{
			phokr(writer, (uint)length);
		}

		writer.Write(value, 0, value.Length);
	}

	/// <summary>
	/// Writes binary data. Unless <paramref name="raw" /> is <c>true</c>,
	/// the data is preceded by its 4-byte length.
	/// </summary>
	public static void uyhqa(unumi writer, byte[] value, bool raw)
	{
		if (!raw)
		{
			phokr(writer, (uint)value.Length);
		}

		writer.Write(value, 0, value.Length);
	}

	public static void ployx(unumi writer, byte[] buffer, int offset, int count, bool raw)
	{
		// Only negative values are rejected here; range against the buffer is left to
		// writer.Write.
		if (offset < 0)
		{
			throw khwxb.sirmd(he(27838), offset, roihn.ihwnc(he(27829), offset));
		}

		if (count < 0)
		{
			throw khwxb.sirmd(he(27804), count, roihn.ihwnc(he(27802), count));
		}

		if (!raw)
		{
			phokr(writer, (uint)count);
		}

		writer.Write(buffer, offset, count);
	}

	/// <summary>
	/// Writes name-list.
	/// </summary>
	public static void iefix(unumi writer, string[] names)
	{
		ctveo(writer, string.Join(he(27901), names));
	}

	/// <summary>
	/// Writes the string in SSH form (using the writer's encoding).
	/// </summary>
	public static void ctveo(unumi writer, string value)
	{
		byte[] bytes = writer.acbmd.GetBytes(value);
		uyhqa(writer, bytes, false);
	}

	/// <summary>
	/// Converts the binary representation <paramref name="value" /> to hexadecimal string.
	/// </summary>
	public static string lbabu(byte[] value)
	{
		// Leading zero hex digits are trimmed; when all digits were zero or the input was empty a
		// fixed fallback string is returned.
		string text = BitConverter.ToString(value).Replace(he(27903), "").TrimStart('0');
		if (text.Length == 0)
		{
			return he(29865);
		}

		return text;
	}
}
}
