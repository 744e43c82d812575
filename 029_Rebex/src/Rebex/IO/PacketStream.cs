using System;
using System.Text;

namespace Rebex.IO
{
	/// <summary>
	/// A growable byte buffer that is written and read as a packet: multi-byte values most
	/// significant byte first, except the Native methods, which use the machine's own order
	/// (little-endian) as the Windows key blobs do. It reads from a view over a caller's buffer
	/// without copying it; a write past the end of that buffer moves the data to a new array.
	/// </summary>
	internal class PacketStream : IBigEndianDataReader
	{
		private const int InitialCapacity = 256;
		private const string NotEnoughData = "Not enough data available.";

		private byte[] _buffer;
		private int _offset;
		private int _length;
		private int _position;

		public PacketStream()
		{
			_buffer = new byte[InitialCapacity];
		}

		public PacketStream(byte[] buffer)
			: this(new ArrayView<byte>(buffer ?? Array.Empty<byte>()))
		{
		}

		public PacketStream(ArrayView<byte> buffer)
		{
			ChangeBufferView(buffer);
		}

		/// <summary>
		/// Number of bytes in the stream: those of the view it reads, or written so far. Setting it
		/// cuts the stream short or extends it with zeros; the position stays within it.
		/// </summary>
		public int Length
		{
			get { return _length; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("value");
				if (_offset + value > _buffer.Length)
				{
					byte[] buffer = new byte[value];
					Buffer.BlockCopy(_buffer, _offset, buffer, 0, _length);
					_buffer = buffer;
					_offset = 0;
				}
				else if (value > _length)
				{
					Array.Clear(_buffer, _offset + _length, value - _length);
				}
				_length = value;
				if (_position > _length)
					_position = _length;
			}
		}

		public int Capacity
		{
			get { return _buffer.Length - _offset; }
		}

		public int Position
		{
			get { return _position; }
			set
			{
				if (value < 0 || value > _length)
					throw new ArgumentOutOfRangeException("value");
				_position = value;
			}
		}

		#region Buffer views

		public ArrayView<byte> GetBufferView()
		{
			return new ArrayView<byte>(_buffer, _offset, _length);
		}

		/// <summary>
		/// The bytes from the start of the stream up to the current position.
		/// </summary>
		public ArrayView<byte> GetBufferFromStartToPosition()
		{
			return new ArrayView<byte>(_buffer, _offset, _position);
		}

		/// <summary>
		/// Makes the stream read the given bytes from their start and returns the view it had.
		/// A chained view is copied into one array first.
		/// </summary>
		public ArrayView<byte> ChangeBufferView(ArrayView<byte> newBuffer)
		{
			ArrayView<byte> previous = _buffer == null ? ArrayView<byte>.Empty : GetBufferView();
			if (newBuffer.IsEmpty)
			{
				_buffer = Array.Empty<byte>();
				_offset = 0;
			}
			else if (newBuffer.IsContiguous)
			{
				_buffer = newBuffer.Array;
				_offset = newBuffer.Offset;
			}
			else
			{
				_buffer = newBuffer.ToArray();
				_offset = 0;
			}
			_length = newBuffer.Count;
			_position = 0;
			return previous;
		}

		/// <summary>
		/// Drops the reference to the buffer, so that the stream keeps nothing alive, and returns
		/// the view it had.
		/// </summary>
		public ArrayView<byte> ReleaseBufferView()
		{
			return ChangeBufferView(ArrayView<byte>.Empty);
		}

		#endregion

		#region Reading

		private int Take(int count)
		{
			if (count < 0)
				throw new ArgumentOutOfRangeException("count");
			if (_length - _position < count)
				throw new PacketStreamException(NotEnoughData);
			int index = _offset + _position;
			_position += count;
			return index;
		}

		public void Ignore(int count)
		{
			Take(count);
		}

		public byte ReadByte()
		{
			return _buffer[Take(1)];
		}

		public bool ReadBoolean()
		{
			return ReadByte() != 0;
		}

		public void ReadData(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");
			int index = Take(count);
			Buffer.BlockCopy(_buffer, index, buffer, offset, count);
		}

		public byte[] ReadData(int count)
		{
			byte[] data = new byte[count];
			ReadData(data, 0, count);
			return data;
		}

		/// <summary>
		/// Returns the next bytes as a view of the stream's own buffer, without copying them.
		/// </summary>
		public ArrayView<byte> ReadDataShared(int count)
		{
			int index = Take(count);
			return new ArrayView<byte>(_buffer, index, count);
		}

		/// <summary>
		/// Reads count bytes that must all be zero; otherwise throws the exception that
		/// createError makes.
		/// </summary>
		public void ReadZeros(int count, Func<Exception> createError)
		{
			int index = Take(count);
			for (int i = 0; i < count; i++)
			{
				if (_buffer[index + i] != 0)
					throw createError();
			}
		}

		public byte[] ReadAll()
		{
			return ReadData(_length - _position);
		}

		public ushort ReadUInt16()
		{
			int i = Take(2);
			return (ushort)((_buffer[i] << 8) | _buffer[i + 1]);
		}

		public short ReadInt16()
		{
			return (short)ReadUInt16();
		}

		public uint ReadUInt32()
		{
			int i = Take(4);
			return ((uint)_buffer[i] << 24) | ((uint)_buffer[i + 1] << 16) | ((uint)_buffer[i + 2] << 8) | _buffer[i + 3];
		}

		public int ReadInt32()
		{
			return (int)ReadUInt32();
		}

		public ulong ReadUInt64()
		{
			ulong high = ReadUInt32();
			return (high << 32) | ReadUInt32();
		}

		public long ReadInt64()
		{
			return (long)ReadUInt64();
		}

		public int ReadNativeInt32()
		{
			int i = Take(4);
			return _buffer[i] | (_buffer[i + 1] << 8) | (_buffer[i + 2] << 16) | (_buffer[i + 3] << 24);
		}

		/// <summary>
		/// A block is a 32-bit length followed by that many bytes.
		/// </summary>
		public byte[] ReadBlock()
		{
			uint length = ReadUInt32();
			if (length > (uint)(_length - _position))
				throw new PacketStreamException(NotEnoughData);
			return ReadData((int)length);
		}

		public byte[] ReadBigInt()
		{
			return ReadBlock();
		}

		public string ReadString()
		{
			return Encoding.UTF8.GetString(ReadBlock());
		}

		/// <summary>
		/// A block read byte for byte as characters (ISO-8859-1), for names that are not text.
		/// </summary>
		public string ReadRawString()
		{
			byte[] data = ReadBlock();
			char[] chars = new char[data.Length];
			for (int i = 0; i < data.Length; i++)
				chars[i] = (char)data[i];
			return new string(chars);
		}

		/// <summary>
		/// A comma-separated list in one string; an empty string is an empty list.
		/// </summary>
		public string[] ReadList()
		{
			string list = ReadString();
			return list.Length == 0 ? new string[0] : list.Split(',');
		}

		public string ReadNullTerminatedString()
		{
			int start = _offset + _position;
			int end = Array.IndexOf(_buffer, (byte)0, start, _length - _position);
			if (end < 0)
				throw new PacketStreamException(NotEnoughData);
			string value = Encoding.UTF8.GetString(_buffer, start, end - start);
			_position += end - start + 1;
			return value;
		}

		#endregion

		#region Writing

		private int Reserve(int count)
		{
			int needed = _offset + _position + count;
			if (needed > _buffer.Length)
			{
				int size = Math.Max(Math.Max(InitialCapacity, (_position + count)), 2 * _length);
				byte[] buffer = new byte[size];
				Buffer.BlockCopy(_buffer, _offset, buffer, 0, _length);
				_buffer = buffer;
				_offset = 0;
			}
			int index = _offset + _position;
			_position += count;
			if (_position > _length)
				_length = _position;
			return index;
		}

		public void Write(byte value)
		{
			_buffer[Reserve(1)] = value;
		}

		public void Write(ushort value)
		{
			int i = Reserve(2);
			_buffer[i] = (byte)(value >> 8);
			_buffer[i + 1] = (byte)value;
		}

		public void Write(uint value)
		{
			int i = Reserve(4);
			_buffer[i] = (byte)(value >> 24);
			_buffer[i + 1] = (byte)(value >> 16);
			_buffer[i + 2] = (byte)(value >> 8);
			_buffer[i + 3] = (byte)value;
		}

		public void Write(int value)
		{
			Write((uint)value);
		}

		/// <summary>
		/// A string is written as a block of its UTF-8 bytes, as ReadString reads it.
		/// </summary>
		public void Write(string value)
		{
			WriteBlock(Encoding.UTF8.GetBytes(value));
		}

		public void WriteNativeInt32(int value)
		{
			int i = Reserve(4);
			_buffer[i] = (byte)value;
			_buffer[i + 1] = (byte)(value >> 8);
			_buffer[i + 2] = (byte)(value >> 16);
			_buffer[i + 3] = (byte)(value >> 24);
		}

		public void WriteData(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");
			int index = Reserve(count);
			Buffer.BlockCopy(buffer, offset, _buffer, index, count);
		}

		public void WriteData(byte[] buffer)
		{
			WriteData(buffer, 0, buffer == null ? 0 : buffer.Length);
		}

		public void WriteZeros(int count)
		{
			int index = Reserve(count);
			Array.Clear(_buffer, index, count);
		}

		public void WriteMultipleBytes(byte value, int count)
		{
			int index = Reserve(count);
			for (int i = 0; i < count; i++)
				_buffer[index + i] = value;
		}

		/// <summary>
		/// A block is a 32-bit length followed by that many bytes, as ReadBlock reads it.
		/// </summary>
		public void WriteBlock(byte[] data)
		{
			Write((uint)data.Length);
			WriteData(data);
		}

		/// <summary>
		/// Writes an mpint: a value that is empty or whose top bit is set gets a leading zero byte,
		/// so that it reads back as positive; 80 01 is written as 00 00 00 03 00 80 01.
		/// </summary>
		public void WriteBigInt(byte[] data)
		{
			if (data.Length == 0 || data[0] >= 128)
			{
				Write((uint)(data.Length + 1));
				Write((byte)0);
			}
			else
			{
				Write((uint)data.Length);
			}
			WriteData(data);
		}

		/// <summary>
		/// A copy of all the bytes in the stream.
		/// </summary>
		public byte[] ToArray()
		{
			byte[] data = new byte[_length];
			Buffer.BlockCopy(_buffer, _offset, data, 0, _length);
			return data;
		}

		#endregion

		public virtual void Dispose()
		{
		}
	}
}
