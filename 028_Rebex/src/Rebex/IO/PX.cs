// Written from its callers (the SFTP packets in Rebex.Net.Protocols, the SSH session and its
// compressors): no file declares PX. A growable byte buffer holding SSH wire data: C is the end of
// the data (the write position), T the read position, J the capacity; numbers are big-endian and
// strings are preceded by their 32-bit length. Reading past the data throws NX.
using System;
using System.Text;

namespace Rebex.IO
{
	internal class PX
	{
		private byte[] m_buffer;

		private int m_end;

		private int m_position;

		private Encoding m_encoding = Encoding.UTF8;

		public PX()
			: this(new byte[256])
		{
		}

		/// <summary>
		/// Writes into the given array, from its start, as long as the data fits in it.
		/// </summary>
		public PX(byte[] buffer)
		{
			m_buffer = buffer;
		}

		/// <summary>
		/// End of the data, where the next value is written.
		/// </summary>
		public int C
		{
			get
			{
				return m_end;
			}
			set
			{
				SD(value);
				m_end = value;
			}
		}

		/// <summary>
		/// Position of the next value to read.
		/// </summary>
		public int T
		{
			get
			{
				return m_position;
			}
			set
			{
				m_position = value;
			}
		}

		public int J
		{
			get
			{
				return m_buffer.Length;
			}
		}

		/// <summary>
		/// Encoding of the strings read by ZD and written by UD(string).
		/// </summary>
		public Encoding U
		{
			get
			{
				return m_encoding;
			}
			set
			{
				m_encoding = value;
			}
		}

		public byte this[int index]
		{
			get
			{
				return m_buffer[index];
			}
		}

		public byte[] Q()
		{
			return m_buffer;
		}

		/// <summary>
		/// A copy of the data written so far.
		/// </summary>
		public byte[] B()
		{
			byte[] data = new byte[m_end];
			Buffer.BlockCopy(m_buffer, 0, data, 0, m_end);
			return data;
		}

		public void O()
		{
			m_end = 0;
			m_position = 0;
		}

		/// <summary>
		/// Drops the first count bytes and moves the rest to the start.
		/// </summary>
		public void L(int count)
		{
			Buffer.BlockCopy(m_buffer, count, m_buffer, 0, m_end - count);
			m_end -= count;
			m_position = Math.Max(0, m_position - count);
		}

		/// <summary>
		/// Makes room for at least size bytes.
		/// </summary>
		public void SD(int size)
		{
			if (size <= m_buffer.Length)
				return;

			byte[] buffer = new byte[Math.Max(size, m_buffer.Length * 2)];
			Buffer.BlockCopy(m_buffer, 0, buffer, 0, m_buffer.Length);
			m_buffer = buffer;
		}

		public void Z(int count)
		{
			Take(count);
		}

		public byte[] AD(int count)
		{
			int offset = Take(count);
			byte[] data = new byte[count];
			Buffer.BlockCopy(m_buffer, offset, data, 0, count);
			return data;
		}

		private int Take(int count)
		{
			if (count < 0 || m_position + count > m_end)
				throw new NX("Not enough data in the packet.");

			int offset = m_position;
			m_position += count;
			return offset;
		}

		public byte FD()
		{
			return m_buffer[Take(1)];
		}

		public uint TD()
		{
			int offset = Take(4);
			return (uint)(m_buffer[offset] << 24 | m_buffer[offset + 1] << 16 | m_buffer[offset + 2] << 8 | m_buffer[offset + 3]);
		}

		public int CD()
		{
			return (int)TD();
		}

		public ulong HD()
		{
			ulong high = TD();
			return (high << 32) | TD();
		}

		public long OD()
		{
			return (long)HD();
		}

		/// <summary>
		/// Reads a string in the encoding U.
		/// </summary>
		public string ZD()
		{
			int length = CD();
			int offset = Take(length);
			return m_encoding.GetString(m_buffer, offset, length);
		}

		/// <summary>
		/// Reads a UTF-8 string (an owner or group name).
		/// </summary>
		public string PD()
		{
			int length = CD();
			int offset = Take(length);
			return Encoding.UTF8.GetString(m_buffer, offset, length);
		}

		/// <summary>
		/// Skips a block of extended attributes: a count of name and value pairs.
		/// </summary>
		public void QD()
		{
			int count = CD();
			for (int i = 0; i < count; i++)
			{
				Z(CD());
				Z(CD());
			}
		}

		private int Put(int count)
		{
			int offset = m_end;
			C = m_end + count;
			return offset;
		}

		public static void UD(byte[] buffer, int offset, uint value)
		{
			buffer[offset] = (byte)(value >> 24);
			buffer[offset + 1] = (byte)(value >> 16);
			buffer[offset + 2] = (byte)(value >> 8);
			buffer[offset + 3] = (byte)value;
		}

		// Put may replace m_buffer when it grows, so the offset is taken before m_buffer is read.
		public void UD(byte value)
		{
			int offset = Put(1);
			m_buffer[offset] = value;
		}

		public void UD(bool value)
		{
			UD(value ? (byte)1 : (byte)0);
		}

		public void UD(uint value)
		{
			int offset = Put(4);
			UD(m_buffer, offset, value);
		}

		public void UD(int value)
		{
			UD((uint)value);
		}

		public void UD(ulong value)
		{
			UD((uint)(value >> 32));
			UD((uint)value);
		}

		public void UD(long value)
		{
			UD((ulong)value);
		}

		public void UD(string value)
		{
			GD(m_encoding.GetBytes(value));
		}

		/// <summary>
		/// Writes a byte string preceded by its length.
		/// </summary>
		public void GD(byte[] value)
		{
			GD(value, 0, value.Length);
		}

		/// <summary>
		/// Writes count bytes of value from offset as they are, without a length.
		/// </summary>
		public void XD(byte[] value, int offset, int count)
		{
			int at = Put(count);
			Buffer.BlockCopy(value, offset, m_buffer, at, count);
		}

		/// <summary>
		/// Writes an unsigned big-endian number as an SSH mpint: without leading zero bytes, with
		/// one zero byte added when the top bit is set, preceded by the length.
		/// </summary>
		public void KD(byte[] value)
		{
			int offset = 0;
			while (offset < value.Length && value[offset] == 0)
				offset++;
			int count = value.Length - offset;
			bool pad = count > 0 && value[offset] >= 0x80;
			UD(count + (pad ? 1 : 0));
			if (pad)
				UD((byte)0);
			XD(value, offset, count);
		}

		/// <summary>
		/// Writes count bytes of value from offset, preceded by their length.
		/// </summary>
		public void GD(byte[] value, int offset, int count)
		{
			UD(count);
			int at = Put(count);
			Buffer.BlockCopy(value, offset, m_buffer, at, count);
		}
	}
}
