/*
 * Adds TLS-oriented read helpers to IBigEndianDataReader: a three-byte integer, length-bounded
 * item lists, ASCII strings, and views of the underlying buffer relative to the current position.
 * Every method rejects a null reader with ArgumentNullException, except ReadTlsArrayView. The read
 * methods advance the reader as they consume bytes, while the ToArrayViewFromCurrentPosition
 * overloads only slice and leave Position unchanged.
 */
using System;
using Rebex.IO;
using Rebex.Net.Misc;
using Rebex.Utils;

namespace Rebex.Net.Tls13.Utils {
	/// <summary>
	/// Provides additional methods for reading Tls data for <see cref="IBigEndianDataReader"/>.
	/// </summary>
	internal static class IBigEndianDataReaderExtensions {
		public static UInt24 ReadUint24(this IBigEndianDataReader reader) {
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}
			byte b0 = reader.ReadByte();
			byte b1 = reader.ReadByte();
			byte b2 = reader.ReadByte();
			// The bytes are read in stream order, but the first byte read is passed last to the
			// UInt24 constructor and the third byte first.
			return new UInt24(b2, b1, b0);
		}

		public static ArrayView<byte> SafeReadData(this IBigEndianDataReader reader, int bytesCount) {
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}
			// A zero count returns the shared empty constant without calling ReadData; any other
			// count, including a negative one, goes to ReadData.
			return (bytesCount == 0) ? Tls13CommonConstants.EMPTY_ARRAY : reader.ReadData(bytesCount);
		}

		/// <summary>
		/// Reads exactly numberOfElements items by calling readItemFunc repeatedly on the same
		/// reader, so each call must advance past its own item; zero yields an empty array.
		/// </summary>
		public static TITem[] ReadArray<TITem>(this IBigEndianDataReader reader, Func<IBigEndianDataReader, TITem> readItemFunc, int numberOfElements) {
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}
			if (numberOfElements < 0) {
				throw new ArgumentOutOfRangeException("numberOfElements");
			}
			TITem[] result = new TITem[numberOfElements];
			for (int i = 0; i < numberOfElements; ++i) {
				result[i] = readItemFunc(reader);
			}
			return result;
		}

		public static bool IsPositionAtEnd(this IBigEndianDataReader reader) {
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}
			// Only exact equality counts as the end, so a Position past Length returns false.
			return reader.Position == reader.Length;
		}

		public static string ReadAsciiString(this IBigEndianDataReader reader, int length) {
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}
			if (length < 0) {
				throw new ArgumentOutOfRangeException("length");
			}
			// Compares against the bytes remaining, e.g. Length 10, Position 7 and length 5 leaves
			// 3 available and throws.
			if (length > reader.Length - reader.Position) {
				throw new PacketStreamException("Not enough data available.");
			}
			// Coalesce gives one contiguous array, so the decode can address it directly at Offset
			// plus Position.
			ArrayView<byte> inputBuffer = reader.GetBufferView().Coalesce();
			string asciiString = EncodingTools.ASCII.GetString(inputBuffer.Array, inputBuffer.Offset + reader.Position, length);
			// The decode reads the buffer directly and does not move the reader, so Ignore is what
			// advances Position past the string.
			reader.Ignore(length);
			return asciiString;
		}

		public static ArrayView<byte> ToArrayViewFromCurrentPosition(this IBigEndianDataReader reader) {
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}
			return reader.GetBufferView().Slice(reader.Position);
		}

		public static ArrayView<byte> ToArrayViewFromCurrentPosition(this IBigEndianDataReader reader, int offset, int length) {
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}
			// The offset is relative to the current Position, not to the buffer start.
			return reader.GetBufferView().Slice(reader.Position + offset, length);
		}

		public static ArrayView<byte> ToArrayViewFromCurrentPosition(this IBigEndianDataReader reader, int offset) {
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}
			return reader.GetBufferView().Slice(reader.Position + offset);
		}

		/// <summary>
		/// Reads items until the bytes they consume reach itemsLength, measuring each item by how
		/// far Position moved. For example, with itemsLength 4 and 3-byte items, the first item
		/// leaves 3 &lt; 4, so the loop reads a second and reaches 6, which throws below. An
		/// itemsLength of 0 or less reads nothing.
		/// </summary>
		public static ArrayView<TItem> ReadTlsArrayView<TItem>(this IBigEndianDataReader reader, Func<IBigEndianDataReader, TItem> itemReader, int itemsLength) {
			int totalLength = 0;
			LightList<TItem, ArrayPoolSharedStorageAllocator<TItem>> lightList = LightListFactory.CreateLegacyLightList<TItem>(8);
			while (totalLength < itemsLength) {
				int curPosition = reader.Position;
				TItem readItem = itemReader(reader);
				lightList.Add(readItem);
				totalLength += (reader.Position - curPosition);
			}
			if (totalLength > itemsLength) {
				throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
			}
			// With pooling enabled, the list's pooled storage is handed over as the result and
			// released from the list; otherwise a copy is returned.
			return Tls13FeatureToggles.UsePooledResources ? lightList.ToArrayAndReleaseInnerSpan() : lightList.ToArray();
		}
	}
}
