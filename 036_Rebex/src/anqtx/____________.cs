/*
 * Supplies the fixed product descriptor for the zip library and the shared plumbing used when
 * reading and writing ZIP data. Public options are checked against their declared values, and the
 * traversal mode is converted to the internal enum. A read-only list wrapper compares string items
 * without regard to case, and helpers test Unix mode bits for the file type. The stream layer has
 * a base that reads exact byte counts and moves byte ranges within the same stream, a
 * little-endian reader and writer that can scan backward for a 4-byte signature, a window over
 * part of an inner stream, and a write stream that tracks a checksum and can lock the archive
 * while it is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rebex.IO;
using Rebex.IO.Compression;
namespace anqtx
{
	/// <summary>
	/// Returns a new nyyvc on every call, built only from literal arguments, so the result never
	/// depends on runtime state.
	/// </summary>
	internal static class ZipAssemblyInfo
	{
		public static nyyvc GetProductInfo()
		{
			return new nyyvc(ybfqv.Zip, "Zip", 8372, "R6.10", ".NET 4.0-4.8", lnqdr.None);
		}
	}
}
namespace anqtx
{
	/// <summary>
	/// Each Check method returns silently for a declared value and throws otherwise; the paramName
	/// passed in is forwarded to the exception so the caller's argument is named.
	/// </summary>
	internal static class ArchiveEnumHelper
	{
		/// <summary>
		/// Maps the public traversal mode one-to-one onto the internal enum; DeepMatch becomes
		/// MatchFilesDeep, and any other value, such as a cast integer, falls through to the throw.
		/// </summary>
		public static TraversalMode ToTraversalMode(ArchiveTraversalMode mode)
		{
			switch (mode)
			{
				case ArchiveTraversalMode.Recursive:
				{
					return TraversalMode.Recursive;
				}
				case ArchiveTraversalMode.NonRecursive:
				{
					return TraversalMode.NonRecursive;
				}
				case ArchiveTraversalMode.DeepMatch:
				{
					return TraversalMode.MatchFilesDeep;
				}
			}
			throw hqopd.hjosu("mode", mode, "Invalid enum value.");
		}
		public static void CheckItemTypes(ArchiveItemTypes value, string paramName)
		{
			// This is a flags mask test: masking with All clears any bit that lies outside All, so
			// the comparison fails exactly when some undeclared bit is set, while zero passes.
			if ((value & ArchiveItemTypes.All) != value)
			{
				throw hqopd.hjosu(paramName, value, "Invalid enum value.");
			}
		}
		public static void CheckTraversalMode(ArchiveTraversalMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveTraversalMode.Recursive:
				case ArchiveTraversalMode.NonRecursive:
				case ArchiveTraversalMode.DeepMatch:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckSaveAction(ArchiveSaveAction value, string paramName)
		{
			switch (value)
			{
				case ArchiveSaveAction.Auto:
				case ArchiveSaveAction.None:
				case ArchiveSaveAction.Shrink:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckSaveMode(ArchiveSaveMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveSaveMode.Immediate:
				case ArchiveSaveMode.Delayed:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckLinkMode(ArchiveLinkMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveLinkMode.FollowLinks:
				case ArchiveLinkMode.SkipLinks:
				case ArchiveLinkMode.ThrowExceptionOnLinks:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckUnsupportedFeatureExtractMode(ArchiveUnsupportedFeatureExtractMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveUnsupportedFeatureExtractMode.ThrowException:
				case ArchiveUnsupportedFeatureExtractMode.SkipAll:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckZip64Mode(Zip64Mode value, string paramName)
		{
			switch (value)
			{
				case Zip64Mode.Auto:
				case Zip64Mode.Never:
				case Zip64Mode.Always:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckProblemAction(ArchiveProblemActions value, string paramName)
		{
			switch (value)
			{
				case ArchiveProblemActions.Skip:
				case ArchiveProblemActions.ThrowException:
				case ArchiveProblemActions.Overwrite:
				case ArchiveProblemActions.OverwriteIfOlder:
				case ArchiveProblemActions.OverwriteIfDifferentSize:
				case ArchiveProblemActions.Rename:
				case ArchiveProblemActions.Retry:
				case ArchiveProblemActions.OverwriteIfDifferentChecksum:
				case ArchiveProblemActions.Cancel:
				case ArchiveProblemActions.FollowLink:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckActionOnExistingFile(ArchiveActionOnExistingFile value, string paramName)
		{
			switch (value)
			{
				case ArchiveActionOnExistingFile.ThrowException:
				case ArchiveActionOnExistingFile.SkipAll:
				case ArchiveActionOnExistingFile.OverwriteAll:
				case ArchiveActionOnExistingFile.OverwriteOlder:
				case ArchiveActionOnExistingFile.OverwriteDifferentSize:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckOpenMode(ArchiveOpenMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveOpenMode.OpenOrCreate:
				case ArchiveOpenMode.CreateNew:
				case ArchiveOpenMode.Create:
				case ArchiveOpenMode.Open:
				case ArchiveOpenMode.Truncate:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckAccessMode(ArchiveAccessMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveAccessMode.Auto:
				case ArchiveAccessMode.Read:
				case ArchiveAccessMode.ReadWrite:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckCompressionMethod(CompressionMethod value, string paramName)
		{
			switch (value)
			{
				case CompressionMethod.NoCompression:
				case CompressionMethod.Deflate:
				case CompressionMethod.EnhancedDeflate:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckEncryptionAlgorithm(EncryptionAlgorithm value, string paramName)
		{
			switch (value)
			{
				case EncryptionAlgorithm.None:
				case EncryptionAlgorithm.Unknown:
				case EncryptionAlgorithm.Aes128:
				case EncryptionAlgorithm.Aes192:
				case EncryptionAlgorithm.Aes256:
				case EncryptionAlgorithm.Zip20:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckPasswordAction(ArchivePasswordActions value, string paramName)
		{
			switch (value)
			{
				case ArchivePasswordActions.UsePassword:
				case ArchivePasswordActions.SkipFile:
				case ArchivePasswordActions.Cancel:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckStreamCloseMode(ArchiveStreamCloseMode value, string paramName)
		{
			switch (value)
			{
				case ArchiveStreamCloseMode.Close:
				case ArchiveStreamCloseMode.LeaveOpen:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckItemDateTimes(ItemDateTimes value, string paramName)
		{
			switch (value)
			{
				// Accepted inputs are None, each single flag, each pair of the three flags, and
				// All; this is a whole-value list, not a mask test.
				case ItemDateTimes.None:
				case ItemDateTimes.CreationTime:
				case ItemDateTimes.LastWriteTime:
				case ItemDateTimes.LastAccessTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.CreationTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.LastAccessTime:
				case ItemDateTimes.CreationTime | ItemDateTimes.LastAccessTime:
				case ItemDateTimes.All:
				{
					return;
				}
			}
			throw hqopd.hjosu(paramName, value, "Invalid enum value.");
		}
		public static void CheckActionOnExistingFiles(ActionOnExistingFiles saveAction, string paramName)
		{
			switch (saveAction)
			{
				case ActionOnExistingFiles.ThrowException:
				case ActionOnExistingFiles.SkipAll:
				case ActionOnExistingFiles.OverwriteAll:
				case ActionOnExistingFiles.OverwriteOlder:
				case ActionOnExistingFiles.OverwriteDifferentSize:
				case ActionOnExistingFiles.OverwriteDifferentChecksum:
				case ActionOnExistingFiles.Cancel:
				{
					return;
				}
				// Rename is a declared member, but this check rejects it with an ArgumentException
				// saying it is unsupported, unlike undeclared values, which get the general
				// invalid-enum error.
				case ActionOnExistingFiles.Rename:
				{
					throw new ArgumentException(bbrkq.tjvzo("Enum value '{0}' is not supported.", saveAction), paramName);
				}
			}
			throw hqopd.hjosu(paramName, saveAction, "Invalid enum value.");
		}
		public static bool HasItemType(ArchiveItemTypes types, ArchiveItemType type)
		{
			// True when the two share at least one bit, so a combined type value matches if any
			// one of its flags is present in types.
			return ((int)types & (int)type) != 0;
		}
	}
}

namespace anqtx
{
	/// <summary>
	/// List wrapper whose public mutators throw NotSupportedException; only AddInternal can grow
	/// it.
	/// </summary>
	internal class ReadOnlyNameCollection<T0> : IList<T0>, ICollection<T0>, IEnumerable<T0>, IEnumerable
	{
		private IList<T0> items;
		public ReadOnlyNameCollection()
		{
			items = new List<T0>();
		}
		/// <summary>
		/// The given list is stored by reference, not copied, so later changes to it by whoever
		/// passed it in show through this wrapper.
		/// </summary>
		public ReadOnlyNameCollection(IList<T0> collection)
		{
			items = collection;
		}
		/// <summary>
		/// Bypasses the read-only surface so internal code can fill the list; IsReadOnly still
		/// reports true.
		/// </summary>
		internal void AddInternal(T0 item)
		{
			items.Add(item);
		}
		public int Count
		{
			get
			{
				return items.Count;
			}
		}
		public bool IsReadOnly
		{
			get
			{
				return true;
			}
		}
		public T0 this[int index]
		{
			get
			{
				return items[index];
			}
			set
			{
				throw new NotSupportedException("Collection is read-only.");
			}
		}
		/// <summary>
		/// Matches with StringComparer.OrdinalIgnoreCase.Equals on objects: string items match
		/// ignoring case, other items by their own Equals.
		/// </summary>
		public bool Contains(T0 item)
		{
			for (int i = 0; i < items.Count; i++)
			{
				if (StringComparer.OrdinalIgnoreCase.Equals((object)items[i], (object)item))
				{
					return true;
				}
			}
			return false;
		}
		public void CopyTo(T0[] array, int arrayIndex)
		{
			items.CopyTo(array, arrayIndex);
		}
		public IEnumerator<T0> GetEnumerator()
		{
			return items.GetEnumerator();
		}
		/// <summary>
		/// Returns the first index that matches under the same rule as Contains, or -1 when nothing
		/// matches or the list is empty.
		/// </summary>
		public int IndexOf(T0 item)
		{
			for (int i = 0; i < items.Count; i++)
			{
				if (StringComparer.OrdinalIgnoreCase.Equals((object)items[i], (object)item))
				{
					return i;
				}
			}
			return -1;
		}
		void IList<T0>.Insert(int index, T0 value)
		{
			throw new NotSupportedException("Collection is read-only.");
		}
		void IList<T0>.RemoveAt(int index)
		{
			throw new NotSupportedException("Collection is read-only.");
		}
		void ICollection<T0>.Add(T0 item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}
		void ICollection<T0>.Clear()
		{
			throw new NotSupportedException("Collection is read-only.");
		}
		bool ICollection<T0>.Remove(T0 item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
namespace anqtx
{
	internal static class UnixModeHelper
	{
		public static bool IsRegularFile(int? attributes)
		{
			if (!attributes.HasValue)
			{
				return false;
			}
			// 61440 is 0xF000, the mask for the file-type field of a Unix mode, and 32768 is
			// 0x8000; a null mode is treated as no type, so every test returns false for it.
			return (attributes.Value & 61440) == 32768;
		}
		public static bool IsDirectory(int? attributes)
		{
			if (!attributes.HasValue)
			{
				return false;
			}
			return (attributes.Value & 61440) == 16384;
		}
		public static bool IsSymbolicLink(int? attributes)
		{
			if (!attributes.HasValue)
			{
				return false;
			}
			return (attributes.Value & 61440) == 40960;
		}
		/// <summary>
		/// True for either a character device (0x2000) or a block device (0x6000).
		/// </summary>
		public static bool IsDevice(int? attributes)
		{
			if (!IsCharacterDevice(attributes))
			{
				return IsBlockDevice(attributes);
			}
			return true;
		}
		private static bool IsCharacterDevice(int? attributes)
		{
			if (!attributes.HasValue)
			{
				return false;
			}
			return (attributes.Value & 61440) == 8192;
		}
		private static bool IsBlockDevice(int? attributes)
		{
			if (!attributes.HasValue)
			{
				return false;
			}
			return (attributes.Value & 61440) == 24576;
		}
	}
}

namespace anqtx
{
	/// <summary>
	/// Base for archive streams that adds exact-length reads and in-place moves of byte ranges on
	/// top of eukeo.
	/// </summary>
	internal abstract class ArchiveDataStream : eukeo
	{
		/// <summary>
		/// 1 MiB chunk size used by Move, so large ranges are copied without buffering the whole
		/// range.
		/// </summary>
		private const int MoveBufferSize = 1048576;
		/// <summary>
		/// Scratch buffer shared by reads, writes and moves; it may be swapped for a larger array
		/// at any time, so callers must not hold a reference across calls.
		/// </summary>
		protected byte[] workBuffer;
		protected ArchiveDataStream(Stream stream, bool leaveOpen) : base(stream, leaveOpen)
		{
		}
		public virtual long Remaining
		{
			get
			{
				return Length - Position;
			}
		}
		public int ReadBlock(byte[] buffer, int bufferOffset, int remaining)
		{
			// Returns the count produced by fbcuz.ljjtm; ReadExactly treats any count other than
			// remaining as a failure.
			return fbcuz.ljjtm(this, buffer, bufferOffset, remaining);
		}
		protected void FillBuffer(int length)
		{
			ReadExactly(workBuffer, 0, length);
		}
		public void ReadExactly(byte[] buffer, int bufferOffset, int remaining)
		{
			// A short read throws EndOfStreamException instead of returning partial data.
			if (ReadBlock(buffer, bufferOffset, remaining) != remaining)
			{
				throw new EndOfStreamException("Unable to read beyond the end of the stream.");
			}
		}
		/// <summary>
		/// Copies length bytes inside this stream from source to destination, choosing the
		/// direction so that overlapping ranges are not corrupted, as memmove does.
		/// </summary>
		public void Move<T>(kewrm<T> observer, T state, long source, long destination, long length)
		{
			if (length == 0L)
			{
				return;
			}
			// Grows the shared buffer to at least 1 MiB; a larger existing buffer is kept.
			if (workBuffer == null || workBuffer.Length < MoveBufferSize)
			{
				workBuffer = new byte[MoveBufferSize];
			}
			if (source < destination)
			{
				// With no overlap, copying forward is enough; when the destination starts inside
				// the source range, the copy must begin at the end so that unread source bytes are
				// not overwritten.
				if (source + length <= destination)
				{
					MoveFromStart(observer, state, source, destination, length);
					return;
				}
				MoveFromEnd(observer, state, source, destination, length);
				return;
			}
			// When source equals destination, nothing happens.
			if (source > destination)
			{
				MoveFromStart(observer, state, source, destination, length);
			}
		}
		/// <summary>
		/// Copies chunks from the tail toward the head; for example, a 3 MiB range is moved as the
		/// last MiB first, then the middle one, then the first, with length left at 2 MiB, 1 MiB
		/// and 0 after each chunk.
		/// </summary>
		private void MoveFromEnd<T>(kewrm<T> observer, T state, long source, long destination, long length)
		{
			do
			{
				int count = (length < (long)workBuffer.Length) ? ((int)length) : workBuffer.Length;
				length -= (long)count;
				Seek(source + length, SeekOrigin.Begin);
				FillBuffer(count);
				Seek(destination + length, SeekOrigin.Begin);
				Write(workBuffer, 0, count);
				if (observer != null)
				{
					// The observer, if given, is called after each chunk with the caller's state
					// and that chunk's byte count.
					observer.curud(state, count);
				}
			}
			while (length > 0L);
		}
		/// <summary>
		/// Copies chunks from the head forward; this is correct when the destination lies before
		/// the source, since every read happens ahead of the writes.
		/// </summary>
		private void MoveFromStart<T>(kewrm<T> observer, T state, long source, long destination, long length)
		{
			long bytesProcessed = 0L;
			do
			{
				int count = (length - bytesProcessed < (long)workBuffer.Length) ? ((int)(length - bytesProcessed)) : workBuffer.Length;
				Seek(source + bytesProcessed, SeekOrigin.Begin);
				FillBuffer(count);
				Seek(destination + bytesProcessed, SeekOrigin.Begin);
				Write(workBuffer, 0, count);
				bytesProcessed += (long)count;
				if (observer != null)
				{
					observer.curud(state, count);
				}
			}
			while (bytesProcessed < length);
		}
	}
}
namespace anqtx
{
	/// <summary>
	/// Reads and writes little-endian integers and scans backward for 4-byte signatures.
	/// </summary>
	internal class ZipBinaryStream : ArchiveDataStream
	{
		protected const int SignatureSearchBufferSize = 65280;
		public ZipBinaryStream(Stream inner, bool leaveOpen) : base(inner, leaveOpen)
		{
			// Eight bytes is enough for the largest fixed-size value, an Int64, handled through
			// workBuffer.
			workBuffer = new byte[8];
		}
		public ushort ReadUInt16()
		{
			FillBuffer(2);
			// Little-endian: the bytes 0x34 then 0x12 give 0x1234.
			return (ushort)((int)workBuffer[0] | (int)workBuffer[1] << 8);
		}
		public static int ToInt32(byte[] buffer)
		{
			return (int)buffer[0] | (int)buffer[1] << 8 | (int)buffer[2] << 16 | (int)buffer[3] << 24;
		}
		public uint ReadUInt32()
		{
			FillBuffer(4);
			return (uint)ZipBinaryStream.ToInt32(workBuffer);
		}
		public bool TryReadUInt32(out uint value)
		{
			if (ReadBlock(workBuffer, 0, 4) == 4)
			{
				value = (uint)ZipBinaryStream.ToInt32(workBuffer);
				return true;
			}
			value = 0u;
			return false;
		}
		public static long CombineInt64(uint valueLSB, uint valueMSB)
		{
			// For example, LSB 1 and MSB 2 combine to 0x0000000200000001.
			return (long)((ulong)valueLSB | (ulong)valueMSB << 32);
		}
		public long ReadInt64()
		{
			// C# evaluates arguments left to right, so the first four bytes read become the low
			// half.
			return ZipBinaryStream.CombineInt64(ReadUInt32(), ReadUInt32());
		}
		public void WriteUInt16(ushort value)
		{
			workBuffer[0] = (byte)value;
			workBuffer[1] = (byte)(value >> 8);
			Write(workBuffer, 0, 2);
		}
		public void WriteUInt32(uint value)
		{
			workBuffer[0] = (byte)value;
			workBuffer[1] = (byte)(value >> 8);
			workBuffer[2] = (byte)(value >> 16);
			workBuffer[3] = (byte)(value >> 24);
			Write(workBuffer, 0, 4);
		}
		public void WriteInt64(long value)
		{
			workBuffer[0] = (byte)value;
			workBuffer[1] = (byte)(value >> 8);
			workBuffer[2] = (byte)(value >> 16);
			workBuffer[3] = (byte)(value >> 24);
			workBuffer[4] = (byte)(value >> 32);
			workBuffer[5] = (byte)(value >> 40);
			workBuffer[6] = (byte)(value >> 48);
			workBuffer[7] = (byte)(value >> 56);
			Write(workBuffer, 0, 8);
		}
		public string ReadString(out byte[] data, int length, Encoding encoding)
		{
			// An empty read allocates nothing, and data comes back null rather than as an empty
			// array.
			if (length == 0)
			{
				data = null;
				return string.Empty;
			}
			// A fresh array is handed to the caller, unlike the overload below, which decodes from
			// the shared workBuffer.
			data = new byte[length];
			ReadExactly(data, 0, length);
			return encoding.GetString(data, 0, length);
		}
		public string ReadString(int length, Encoding encoding)
		{
			if (length == 0)
			{
				return string.Empty;
			}
			if (workBuffer.Length < length)
			{
				workBuffer = new byte[length];
			}
			ReadExactly(workBuffer, 0, length);
			return encoding.GetString(workBuffer, 0, length);
		}
		/// <summary>
		/// Returns the offset of the last occurrence of the signature at or before position,
		/// looking back at most length bytes, or -1; on success the stream is left just past the
		/// signature.
		/// </summary>
		public long FindSignatureBackward(uint signatureLSB, long position, long length)
		{
			Seek(position, SeekOrigin.Begin);
			// The value at position itself is checked first, and this read also primes the rolling
			// window used by the backward scan.
			uint scanned = ReadUInt32();
			if (signatureLSB == scanned)
			{
				return position;
			}
			if (workBuffer.Length < SignatureSearchBufferSize)
			{
				workBuffer = new byte[SignatureSearchBufferSize];
			}
			while (length > 0L)
			{
				long count = Math.Min((long)workBuffer.Length, length);
				// Steps back one chunk; near the start, the chunk shrinks to the bytes that remain
				// before offset 0 and the scan ends after it, and at position 0 the chunk is
				// empty, so the result is -1.
				if (position > count)
				{
					position -= count;
					length -= count;
				}
				else
				{
					count = position;
					position = 0L;
					length = 0L;
				}
				Seek(position, SeekOrigin.Begin);
				FillBuffer((int)count);
				for (int i = (int)(count - 1L); i >= 0; i--)
				{
					// Shifting left drops the highest byte and puts workBuffer[i] in the lowest,
					// so scanned always holds the little-endian uint that starts at position + i,
					// and matches that span two chunks are still found.
					scanned = (scanned << 8 | (uint)workBuffer[i]);
					if (signatureLSB == scanned)
					{
						position += (long)i;
						// Seeks past the 4 signature bytes, matching where the first check leaves
						// the stream after its ReadUInt32.
						Seek(position + 4L, SeekOrigin.Begin);
						return position;
					}
				}
			}
			return -1L;
		}
	}
}

namespace anqtx
{
	/// <summary>
	/// Exposes length bytes of an inner stream, starting at the inner position at construction
	/// time, as a stream with its own positions starting at 0.
	/// </summary>
	internal class SubStream : eukeo
	{
		private long startPosition;
		private long position;
		private long length;
		public SubStream(Stream inner, long length, bool leaveOpen) : base(inner, leaveOpen)
		{
			// For a stream that cannot seek, startPosition stays 0, so absolute and relative
			// offsets are the same.
			if (inner.CanSeek)
			{
				startPosition = inner.Position;
			}
			this.length = length;
		}
		public override long Position
		{
			get
			{
				return position;
			}
			set
			{
				// Relative positions are converted to absolute ones for the inner stream; the
				// value is not checked against length here.
				base.Position = startPosition + value;
				position = value;
			}
		}
		public override long Length
		{
			get
			{
				return length;
			}
		}
		private long Remaining
		{
			get
			{
				// A position before 0 or at or past the end counts as nothing left, so reads there
				// return 0.
				if (position >= 0L && position < length)
				{
					return length - position;
				}
				return 0L;
			}
		}
		public override int Read(byte[] buffer, int offset, int count)
		{
			long remaining = Remaining;
			// Caps each read at the window end; for example, with length 100 and position 95, a
			// request for 10 bytes reads only 5.
			if ((long)count > remaining)
			{
				count = (int)remaining;
			}
			if (count == 0)
			{
				return 0;
			}
			int bytesRead = base.Read(buffer, offset, count);
			position += (long)bytesRead;
			return bytesRead;
		}
		/// <summary>
		/// Begin and End offsets are translated to absolute ones; Current passes through unchanged.
		/// The return value is the relative position, the same as Position.
		/// </summary>
		public override long Seek(long offset, SeekOrigin origin)
		{
			switch (origin)
			{
				case SeekOrigin.Begin:
				{
					offset = startPosition + offset;
					break;
				}
				case SeekOrigin.End:
				{
					offset = startPosition + length + offset;
					origin = SeekOrigin.Begin;
					break;
				}
			}
			long num;
			num = base.Seek(offset, origin);
			// The relative position is derived from the absolute result, so it stays consistent
			// whichever origin was used.
			position = num - startPosition;
			return position;
		}
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}
	}
}

namespace anqtx
{
	/// <summary>
	/// Write wrapper for an entry's data that tracks a checksum of the bytes written and can hold
	/// the archive locked while the stream is open.
	/// </summary>
	internal class ZipEntryWriteStream : eukeo
	{
		private ZipArchive archive;
		private bool locking;
		private owkkn checksum;
		private long knownChecksum;
		private aukwc checksumCalculator;
		public ZipEntryWriteStream(ZipArchive zip, Stream inner, bool locking, bool computeCrc32) : base(inner, false)
		{
			archive = zip;
			this.locking = locking;
			// The checksum source is chosen once: when zip.magjx is set, either an aukwc built
			// from zip.zczja, when its uxkzw is set, or the fixed value zczja.zipgk; otherwise a
			// new owkkn.
			if (computeCrc32)
			{
				if (zip.magjx)
				{
					if (zip.zczja.uxkzw)
					{
						checksumCalculator = new aukwc(zip.zczja);
					}
					else
					{
						knownChecksum = zip.zczja.zipgk;
					}
				}
				else
				{
					checksum = new owkkn();
				}
			}
			// With locking on, archive.ydxbm(true) is called here, and the matching
			// archive.liotq() runs in ssddx.
			if (this.locking)
			{
				archive.ydxbm(true);
			}
		}
		public long Checksum
		{
			get
			{
				// Returns the owkkn result if one exists, then the aukwc result, then the fixed
				// known value, which stays 0 when computeCrc32 was false.
				if (checksum != null)
				{
					return checksum.dymef;
				}
				if (checksumCalculator != null)
				{
					return checksumCalculator.secmj;
				}
				return knownChecksum;
			}
		}
		public override void Write(byte[] buffer, int offset, int count)
		{
			// Bytes are fed to the checksum before they are passed to the inner stream.
			if (checksum != null)
			{
				checksum.Process(buffer, offset, count);
			}
			if (checksumCalculator != null)
			{
				checksumCalculator.yhcxd(buffer, offset, count);
			}
			base.Write(buffer, offset, count);
		}
		protected override void ssddx()
		{
			// Releases the archive lock before the base ssddx runs.
			if (locking)
			{
				archive.liotq();
			}
			base.ssddx();
		}
	}
}
