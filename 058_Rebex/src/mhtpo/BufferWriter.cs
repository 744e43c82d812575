/*
 * Wraps an sclav of the given capacity; each Write must fit entirely or WriteAll throws.
 */
using System;
using System.Buffers.Binary;

namespace mhtpo;

public class BufferWriter
{
	private readonly sclav buffer;

	public BufferWriter(int capacity)
	{
		buffer = new sclav(capacity);
	}

	public void Write(Span<byte> data)
	{
		buffer.WriteAll(data);
	}
}
