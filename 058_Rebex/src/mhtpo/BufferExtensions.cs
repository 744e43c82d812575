/*
 * Writes spans into an sclav buffer, either as much as currently fits or all of it.
 */
using System;
using System.Buffers.Binary;

namespace mhtpo;

public static class BufferExtensions
{
	/// <summary>
	/// Asks the buffer for a span of data.Length and copies as much as the returned span holds,
	/// returning that count. The span is always handed back through wnfrz, even when it is empty.
	/// </summary>
	public static int TryWrite(this sclav buffer, Span<byte> data)
	{
		Span<byte> span = buffer.tquum(data.Length);
		try
		{
			if (span.Length == 0)
			{
				return 0;
			}
			if (span.Length < data.Length)
			{
				data = data.Slice(0, span.Length);
			}
			data.CopyTo(span);
			return span.Length;
		}
		finally
		{
			buffer.wnfrz(span);
		}
	}

	/// <summary>
	/// Rejects data larger than teaiw up front. After the first write, any later write that does
	/// not take the whole remainder throws.
	/// </summary>
	public static void WriteAll(this sclav buffer, Span<byte> data)
	{
		if (buffer.teaiw < data.Length)
		{
			throw new ArgumentOutOfRangeException();
		}
		int num = TryWrite(buffer, data);
		while (num < data.Length)
		{
			data = data.Slice(num, data.Length - num);
			num = TryWrite(buffer, data);
			if (num != data.Length)
			{
				throw new InvalidOperationException();
			}
		}
	}
}
