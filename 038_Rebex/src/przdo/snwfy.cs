/*
 * A growable byte buffer over an ArrayView<byte> that keeps one cursor (position) and one logical
 * length (size), shared by reads and writes. Writers reserve room from the cursor through
 * EnsureSpace, which grows the backing array in 4096-byte steps, and then raise size to the cursor
 * as a high-water mark. Readers check the cursor against size and throw yrszp instead of reading
 * past it. Multi-byte values are big-endian, except the kmhxh/yxmya writers and the cjfvo/rwdsg
 * readers, which use host order. Length-prefixed blocks and strings carry a 4-byte big-endian
 * length, and the IBigEndianDataReader members at the end map onto these methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;
using Rebex;
using Rebex.IO;
using lkhtd = Rebex.IO.IBigEndianDataReader;

namespace przdo
{
	internal class snwfy : lkhtd, IDisposable
	{
		/// <summary>
		/// Upper bound of 1048576 bytes on lengths read from length-prefixed blocks and strings;
		/// ngdau uses its own limit of 4096.
		/// </summary>
		public const int dkdth = 1048576;

		private const string NotContiguousMessage = "Buffer is not available. Source view (ArrayView<byte>) is not contiguous memory. Consider using GetBufferView() method.";

		private const string NotAtOffsetZeroMessage = "Buffer is not available. Source view (ArrayView<byte>) does not start on offset 0. Consider using GetBufferView() method.";

		/// <summary>
		/// The view may be chained or may start at a nonzero offset, which is why lzozr and
		/// GetBackingArray check its shape before using its array.
		/// </summary>
		private ArrayView<byte> buffer;

		/// <summary>
		/// Serves as the cursor for both reading and writing; writes past size carry size along
		/// with them.
		/// </summary>
		private int position;

		/// <summary>
		/// Count of valid bytes, which can be less than buffer.Length, the capacity.
		/// </summary>
		private int size;

		private Encoding encoding;

		/// <summary>
		/// Eight-byte work area for all fixed-size reads; each read overwrites it.
		/// </summary>
		private readonly byte[] scratch;

		public Encoding peigd
		{
			get
			{
				return encoding;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				encoding = value;
			}
		}

		public int graen
		{
			get
			{
				return size;
			}
			// Growing past capacity asks EnsureSpace for value - position bytes beyond the cursor,
			// which is capacity for value bytes in total; shrinking below the cursor pulls the
			// cursor back to the new end.
			set
			{
				if (value > buffer.Length)
				{
					EnsureSpace(value - position);
				}
				size = value;
				if (position > size)
				{
					position = size;
				}
			}
		}

		public int lmsgk
		{
			get
			{
				return position;
			}
			// Moving the cursor past size extends size but does not grow the buffer.
			set
			{
				position = value;
				if (position > size)
				{
					size = position;
				}
			}
		}

		public int pfqyv => buffer.Length;

		/// <summary>
		/// Index 0 is the byte at the cursor, not the first byte of the buffer.
		/// </summary>
		public byte this[int index] => buffer[position + index];

		/// <summary>
		/// Starts with 4096 bytes of capacity but no valid data, ready for writing; the other
		/// constructors treat the whole given view as readable data.
		/// </summary>
		public snwfy()
			: this(new ArrayView<byte>(new byte[4096]))
		{
			size = 0;
		}

		public snwfy(byte[] data)
			: this(new ArrayView<byte>(data))
		{
		}

		public snwfy(byte[] data, int count)
			: this(new ArrayView<byte>(data, 0, count))
		{
		}

		public snwfy(ArrayView<byte> view)
		{
			encoding = Encoding.UTF8;
			position = 0;
			scratch = new byte[8];
			size = view.Length;
			buffer = view;
		}

		public virtual void Dispose()
		{
		}

		/// <summary>
		/// Copies the first size bytes into a new array, whatever the cursor is.
		/// </summary>
		public byte[] xneiw()
		{
			byte[] array = new byte[size];
			buffer.Slice(0, size).CopyTo((ArrayView<byte>)array);
			return array;
		}

		/// <summary>
		/// Discards the first count bytes by shifting the rest of the buffer down; for example,
		/// size 10, position 6 and count 4 leave size 6 and position 2, and a cursor inside the
		/// discarded part ends at 0.
		/// </summary>
		public void tekwn(int count)
		{
			int newSize = size - count;
			ArrayView<byte> source = buffer.Skip(count);
			source.CopyTo(buffer);
			size = newSize;
			position -= count;
			if (position < 0)
			{
				position = 0;
			}
		}

		public void lpvbk()
		{
			size = 0;
			position = 0;
		}

		/// <summary>
		/// Returns the raw array only when its indices match the view's, that is, when the view is
		/// contiguous and starts at offset 0; otherwise it throws yrszp.
		/// </summary>
		public byte[] lzozr()
		{
			if (!buffer.IsContiguous)
			{
				throw new yrszp(NotContiguousMessage);
			}
			if (buffer.Offset != 0)
			{
				throw new yrszp(NotAtOffsetZeroMessage);
			}
			return buffer.Array;
		}

		public void nkhnp(int byteCount)
		{
			int newPosition = position + byteCount;
			if (newPosition > size)
			{
				throw new yrszp("Unexpected end of the binary buffer");
			}
			position = newPosition;
		}

		/// <summary>
		/// Skips a length-prefixed block: it reads the 4-byte length, checks it against dkdth, then
		/// moves the cursor past the data.
		/// </summary>
		public void gmllv()
		{
			int length = ickvd();
			if (length < 0 || length > dkdth)
			{
				throw new yrszp("String length found in binary message buffer is not allowed - invalid value.");
			}
			nkhnp(length);
		}

		public byte douit()
		{
			if (position >= size)
			{
				throw new yrszp("Unexpected end of the binary buffer");
			}
			byte result = buffer[position];
			position++;
			return result;
		}

		public void bzpyl(byte[] data, int offset, int count)
		{
			// A zero count returns before the bounds check, so it succeeds even with the cursor at
			// size.
			if (count == 0)
			{
				return;
			}
			// The bounds check comes before any change, so a short buffer leaves position where it
			// was.
			int end = position + count;
			if (end > size)
			{
				throw new yrszp("Unexpected end of the binary buffer");
			}
			buffer.Slice(position, count).CopyTo(new ArrayView<byte>(data, offset, count));
			position = end;
		}

		public byte[] naoop(int count)
		{
			byte[] array = new byte[count];
			bzpyl(array, 0, count);
			return array;
		}

		/// <summary>
		/// Like naoop, but returns a slice of the buffer view instead of copying into a new array.
		/// </summary>
		public ArrayView<byte> ontuv(int count)
		{
			if (count == 0)
			{
				return ArrayView<byte>.Empty;
			}
			int end = position + count;
			if (end > size)
			{
				throw new yrszp("Unexpected end of the binary buffer");
			}
			ArrayView<byte> result = buffer.Slice(position, count);
			position = end;
			return result;
		}

		/// <summary>
		/// Reads everything from the cursor to size.
		/// </summary>
		public byte[] esmtx()
		{
			return naoop(size - position);
		}

		/// <summary>
		/// Consumes expectedByteCount bytes that must all be zero; the first nonzero byte throws
		/// the exception built by specializedExceptionCreator, or a yrszp when that returns null.
		/// </summary>
		public void sttxr(int expectedByteCount, Func<Exception> specializedExceptionCreator)
		{
			int index = 0;
			while (index < expectedByteCount)
			{
				if (douit() != 0)
				{
					throw specializedExceptionCreator() ?? new yrszp("System error");
				}
				index++;
			}
		}

		public void njlih(int minSize)
		{
			if (buffer.Length >= minSize)
			{
				return;
			}
			// Rounds up to a multiple of 4096: minSize 5000 gives (5000 + 4095) & -4096 = 8192.
			// The whole old view is copied, bytes beyond size included, and the new view starts at
			// offset 0.
			byte[] grown = new byte[(minSize + 4095) & -4096];
			buffer.CopyTo((ArrayView<byte>)grown);
			buffer = (ArrayView<byte>)grown;
		}

		/// <summary>
		/// Capacity is measured from the cursor, not from size, because writes land at position.
		/// </summary>
		private void EnsureSpace(int lengthToAdd)
		{
			njlih(position + lengthToAdd);
		}

		/// <summary>
		/// Keeps size as the high-water mark of writes, so writing after moving the cursor back
		/// does not shorten the data.
		/// </summary>
		private void SyncBufferSize()
		{
			if (position > size)
			{
				size = position;
			}
		}

		public void olsyd(byte value)
		{
			EnsureSpace(1);
			buffer[position++] = value;
			SyncBufferSize();
		}

		public void inztm(bool value)
		{
			EnsureSpace(1);
			buffer[position++] = (byte)(value ? 1 : 0);
			SyncBufferSize();
		}

		public void xaadq(ushort value)
		{
			EnsureSpace(2);
			buffer[position++] = (byte)((value >> 8) & 0xFF);
			buffer[position++] = (byte)(value & 0xFF);
			SyncBufferSize();
		}

		public void uiror(uint value)
		{
			EnsureSpace(4);
			buffer[position++] = (byte)((value >> 24) & 0xFFu);
			buffer[position++] = (byte)((value >> 16) & 0xFFu);
			buffer[position++] = (byte)((value >> 8) & 0xFFu);
			buffer[position++] = (byte)(value & 0xFFu);
			SyncBufferSize();
		}

		/// <summary>
		/// Writes in host byte order: a little-endian host writes 0x01020304 as 04 03 02 01, and a
		/// big-endian host defers to uiror, which matches its native layout.
		/// </summary>
		public void yxmya(uint value)
		{
			if (BitConverter.IsLittleEndian)
			{
				EnsureSpace(4);
				buffer[position++] = (byte)(value & 0xFFu);
				buffer[position++] = (byte)((value >> 8) & 0xFFu);
				buffer[position++] = (byte)((value >> 16) & 0xFFu);
				buffer[position++] = (byte)((value >> 24) & 0xFFu);
				SyncBufferSize();
			}
			else
			{
				uiror(value);
			}
		}

		public void nqrnz(ulong value)
		{
			EnsureSpace(8);
			buffer[position++] = (byte)((value >> 56) & 0xFF);
			buffer[position++] = (byte)((value >> 48) & 0xFF);
			buffer[position++] = (byte)((value >> 40) & 0xFF);
			buffer[position++] = (byte)((value >> 32) & 0xFF);
			buffer[position++] = (byte)((value >> 24) & 0xFF);
			buffer[position++] = (byte)((value >> 16) & 0xFF);
			buffer[position++] = (byte)((value >> 8) & 0xFF);
			buffer[position++] = (byte)(value & 0xFF);
			SyncBufferSize();
		}

		public void vpsko(byte[] data, int offset, int count)
		{
			// xrpcj.olpeo runs before any space is reserved or bytes are copied, so if it throws,
			// the buffer is unchanged.
			xrpcj.olpeo(data, offset, count);
			EnsureSpace(count);
			new ArrayView<byte>(data, offset, count).CopyTo(buffer.Slice(position, count));
			position += count;
			SyncBufferSize();
		}

		/// <summary>
		/// Writes the encoded text and then one zero byte, with no length prefix; this is the
		/// layout that ixowa reads back.
		/// </summary>
		public void eqwlz(string text)
		{
			rokfw(encoding.GetBytes(text));
			olsyd(0);
		}

		public void slvlk(int count)
		{
			EnsureSpace(count);
			for (int index = 0; index < count; index++)
			{
				buffer[position++] = 0;
			}
			SyncBufferSize();
		}

		/// <summary>
		/// Rejects counts of zero or less, whereas slvlk simply writes nothing for zero.
		/// </summary>
		public void cqfni(byte value, int count)
		{
			if (count <= 0)
			{
				throw new ArgumentOutOfRangeException("count");
			}
			EnsureSpace(count);
			for (int index = 0; index < count; index++)
			{
				buffer[position++] = value;
			}
			SyncBufferSize();
		}

		public void eyqdw(short value)
		{
			xaadq((ushort)value);
		}

		public void qxhoj(int value)
		{
			uiror((uint)value);
		}

		public void kmhxh(int value)
		{
			yxmya((uint)value);
		}

		public void mnjsj(long value)
		{
			nqrnz((ulong)value);
		}

		public void rokfw(byte[] data)
		{
			vpsko(data, 0, data.Length);
		}

		/// <summary>
		/// Writes a 4-byte big-endian count, then the bytes.
		/// </summary>
		public void rqtmq(byte[] data, int offset, int count)
		{
			qxhoj(count);
			vpsko(data, offset, count);
		}

		public void bucgx(byte[] data)
		{
			qxhoj(data.Length);
			vpsko(data, 0, data.Length);
		}

		/// <summary>
		/// The prefix is the encoded byte count, which differs from the character count for
		/// multibyte text.
		/// </summary>
		public void erxir(string text)
		{
			byte[] bytes = encoding.GetBytes(text);
			rqtmq(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// A null sequence writes only a zero length, which reads back as an empty string.
		/// Otherwise the items go to roihn.uieog with a comma, and the result is written as a
		/// length-prefixed string that jfuqs splits on commas.
		/// </summary>
		public void zxxpb(IEnumerable<string> array)
		{
			if (array == null)
			{
				qxhoj(0);
				return;
			}
			erxir(roihn.uieog(",", array));
		}

		public void swumt(byte[] data)
		{
			efblz(data, 0, data.Length);
		}

		/// <summary>
		/// Strips leading zero bytes, then adds a zero byte in front when the first remaining byte
		/// has its high bit set or when nothing remains. For example, 00 00 80 is written as length
		/// 2 then 00 80, 00 7F as length 1 then 7F, and all zeros as length 1 then 00.
		/// </summary>
		public void efblz(byte[] data, int offset, int length)
		{
			while (length > 0 && data[offset] == 0)
			{
				offset++;
				length--;
			}
			if (length == 0 || data[offset] >= 128)
			{
				qxhoj(length + 1);
				olsyd(0);
			}
			else
			{
				qxhoj(length);
			}
			vpsko(data, offset, length);
		}

		public void ykwmw(duecw value)
		{
			value.bqjaf(this);
		}

		public bool llvtu()
		{
			return douit() != 0;
		}

		public long xwbrj()
		{
			// The bytes arrive big-endian; reversing them on a little-endian host lets
			// BitConverter read them in native order.
			bzpyl(scratch, 0, 8);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(scratch, 0, 8);
			}
			return BitConverter.ToInt64(scratch, 0);
		}

		public ulong bqjoh()
		{
			bzpyl(scratch, 0, 8);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(scratch, 0, 8);
			}
			return BitConverter.ToUInt64(scratch, 0);
		}

		public int ickvd()
		{
			bzpyl(scratch, 0, 4);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(scratch, 0, 4);
			}
			return BitConverter.ToInt32(scratch, 0);
		}

		public int cjfvo()
		{
			// Has no reversal: the four bytes are read in host order, matching what kmhxh writes.
			bzpyl(scratch, 0, 4);
			return BitConverter.ToInt32(scratch, 0);
		}

		public uint daeky()
		{
			bzpyl(scratch, 0, 4);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(scratch, 0, 4);
			}
			return BitConverter.ToUInt32(scratch, 0);
		}

		public uint rwdsg()
		{
			bzpyl(scratch, 0, 4);
			return BitConverter.ToUInt32(scratch, 0);
		}

		public short uenrz()
		{
			bzpyl(scratch, 0, 2);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(scratch, 0, 2);
			}
			return BitConverter.ToInt16(scratch, 0);
		}

		public ushort xhwzi()
		{
			bzpyl(scratch, 0, 2);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(scratch, 0, 2);
			}
			return BitConverter.ToUInt16(scratch, 0);
		}

		public byte[] jwssj()
		{
			int length = ickvd();
			if (length < 0 || length > dkdth)
			{
				throw new yrszp("String length found in binary message buffer is not allowed - invalid value.");
			}
			byte[] result = new byte[length];
			bzpyl(result, 0, length);
			return result;
		}

		/// <summary>
		/// Scans from the cursor to a zero byte; end counts the bytes consumed, terminator
		/// included. So "ab" followed by 0 gives end - startIndex = 3, and 2 bytes are decoded.
		/// Reaching size first throws yrszp.
		/// </summary>
		public string ixowa()
		{
			int startIndex;
			byte[] array = GetBackingArray(out startIndex);
			int end = startIndex;
			while (true)
			{
				if (position >= size)
				{
					throw new yrszp("Unexpected end of the binary buffer");
				}
				byte b = buffer[position];
				position++;
				end++;
				if (b == 0)
				{
					break;
				}
			}
			return encoding.GetString(array, startIndex, end - startIndex - 1);
		}

		public string zcgkw()
		{
			return ReadDWordLengthPrefixedString(lenientDecodingPolicy: true);
		}

		private string ReadDWordLengthPrefixedString(bool lenientDecodingPolicy)
		{
			int length = ickvd();
			if (length < 0 || length > dkdth)
			{
				throw new yrszp("Received string length exceeds the maximum length according to the protocol specification.");
			}
			// Bounds are checked before decoding, and position moves only afterwards, so a failed
			// decode leaves the cursor at the string's data.
			int end = position + length;
			if (end > size)
			{
				throw new yrszp("Unexpected end of the binary buffer");
			}
			if (length == 0)
			{
				return "";
			}
			int startIndex;
			byte[] array = GetBackingArray(out startIndex);
			// The lenient path goes through qhzro.kjond; the strict path calls encoding.GetString
			// directly.
			string result = (lenientDecodingPolicy ? qhzro.kjond(encoding, array, startIndex, length) : encoding.GetString(array, startIndex, length));
			position = end;
			return result;
		}

		/// <summary>
		/// A non-chained view is decoded from its own array without a copy, with position +
		/// buffer.Offset turning the cursor into an array index; a chained view is first flattened
		/// by ToArray, and the index is 0.
		/// </summary>
		private byte[] GetBackingArray(out int stringStartIndexInArray)
		{
			bool needsCopy = buffer.IsChained;
			byte[] array;
			if (!needsCopy)
			{
				array = buffer.Array;
			}
			else
			{
				array = buffer.ToArray();
			}
			stringStartIndexInArray = needsCopy ? 0 : position + buffer.Offset;
			return array;
		}

		public string uojcq()
		{
			return ReadDWordLengthPrefixedString(lenientDecodingPolicy: false);
		}

		public ArrayView<byte> eduxf()
		{
			return buffer;
		}

		/// <summary>
		/// Returns the bytes before the cursor.
		/// </summary>
		public ArrayView<byte> anowd()
		{
			return buffer.Slice(0, position);
		}

		/// <summary>
		/// Hands the current view to the caller and leaves this instance with an empty buffer and
		/// zeroed counters; later writes grow a new array through njlih.
		/// </summary>
		public ArrayView<byte> jzgab()
		{
			ArrayView<byte> result = buffer;
			buffer = ArrayView<byte>.Empty;
			lpvbk();
			return result;
		}

		/// <summary>
		/// Swaps in newBuffer as fully readable data starting at position 0 and returns the
		/// previous view.
		/// </summary>
		public ArrayView<byte> pvrbq(ArrayView<byte> newBuffer)
		{
			ArrayView<byte> result = buffer;
			position = 0;
			size = newBuffer.Length;
			buffer = newBuffer;
			return result;
		}

		public string[] jfuqs()
		{
			return zcgkw().Split(new char[1] { ',' });
		}

		/// <summary>
		/// Reads a 4-byte length of at most 4096 and drops leading zero bytes: length 3 with 00 80
		/// 01 returns {80, 01}, and all zeros or length 0 return an empty array. Each skipped byte
		/// lowers length, so the array holds the first nonzero byte plus length more.
		/// </summary>
		public byte[] ngdau()
		{
			int length = ickvd();
			if (length < 0 || length > 4096)
			{
				throw new yrszp("String length found in binary message buffer is not allowed - invalid value.");
			}
			byte b = 0;
			do
			{
				if (length == 0)
				{
					return new byte[0];
				}
				b = douit();
				length--;
			}
			while (b == 0);
			byte[] array = new byte[length + 1];
			array[0] = b;
			bzpyl(array, 1, length);
			return array;
		}

		// lkhtd is Rebex.IO.IBigEndianDataReader: its members, by the names this class gives them.
		int IBigEndianDataReader.Length => graen;
		int IBigEndianDataReader.Position { get => lmsgk; set => lmsgk = value; }
		void IBigEndianDataReader.Ignore(int count) => nkhnp(count);
		byte IBigEndianDataReader.ReadByte() => douit();
		/// <summary>
		/// Inside this expression body, buffer is the parameter, not the field.
		/// </summary>
		void IBigEndianDataReader.ReadData(byte[] buffer, int offset, int count) => bzpyl(buffer, offset, count);
		byte[] IBigEndianDataReader.ReadData(int count) => naoop(count);
		ArrayView<byte> IBigEndianDataReader.ReadDataShared(int count) => ontuv(count);
		byte[] IBigEndianDataReader.ReadAll() => esmtx();
		bool IBigEndianDataReader.ReadBoolean() => llvtu();
		long IBigEndianDataReader.ReadInt64() => xwbrj();
		ulong IBigEndianDataReader.ReadUInt64() => bqjoh();
		int IBigEndianDataReader.ReadInt32() => ickvd();
		uint IBigEndianDataReader.ReadUInt32() => daeky();
		short IBigEndianDataReader.ReadInt16() => uenrz();
		ushort IBigEndianDataReader.ReadUInt16() => xhwzi();
		byte[] IBigEndianDataReader.ReadBlock() => jwssj();
		string IBigEndianDataReader.ReadNullTerminatedString() => ixowa();
		string IBigEndianDataReader.ReadString() => zcgkw();
		string[] IBigEndianDataReader.ReadList() => jfuqs();
		byte[] IBigEndianDataReader.ReadBigInt() => ngdau();
		string IBigEndianDataReader.ReadRawString() => uojcq();
		ArrayView<byte> IBigEndianDataReader.GetBufferView() => eduxf();
		ArrayView<byte> IBigEndianDataReader.ReleaseBufferView() => jzgab();
		ArrayView<byte> IBigEndianDataReader.ChangeBufferView(ArrayView<byte> newBuffer) => pvrbq(newBuffer);
	}
}
