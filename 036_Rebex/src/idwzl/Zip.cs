/*
 * Validates archive option enums, maps traversal modes and supplies helpers for archive code: a
 * read-only list view, a stream base that moves byte ranges in place and can shrink a file stream
 * that refuses SetLength, and Unix mode type checks. The Check methods return for the members they
 * list and otherwise throw, mostly what zezvl.qwuoi returns for the parameter name and value, so
 * callers can run them before storing an option. ArchiveStreamBase keeps one buffer of BufferSize
 * bytes, shared by MoveData and the SetLength fallback, and both seek, read and write the same
 * stream. ReadOnlyItemList exposes a list through IList<T>, only AddInternal can grow it, and its
 * lookups compare with OrdinalIgnoreCase. A GzipException type is also declared for Gzip failures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;

namespace idwzl
{
	/// <summary>
	/// Casting any integer to an enum compiles in C#, so each method here checks a value against a
	/// fixed set of members before it is used.
	/// </summary>
	internal static class ArchiveEnumValidator
	{
		/// <summary>
		/// Maps to the TraversalMode used elsewhere; DeepMatch becomes MatchFilesDeep, and any
		/// value outside the three cases throws instead of being passed on.
		/// </summary>
		public static TraversalMode ToTraversalMode(ArchiveTraversalMode mode)
		{
			ArchiveTraversalMode traversalMode = mode;
			switch (traversalMode)
			{
				case ArchiveTraversalMode.Recursive:
					return TraversalMode.Recursive;
				case ArchiveTraversalMode.NonRecursive:
					return TraversalMode.NonRecursive;
				case ArchiveTraversalMode.DeepMatch:
					return TraversalMode.MatchFilesDeep;
				default:
					throw zezvl.qwuoi("mode", mode, "Invalid enum value.");
			}
		}

		/// <summary>
		/// Accepts any combination of the flags in All, including zero: OR-ing with All leaves All
		/// unchanged only when value has no bit outside it, so one stray bit makes the two differ
		/// and throws.
		/// </summary>
		public static void CheckItemTypes(ArchiveItemTypes value, string paramName)
		{
			if ((value | ArchiveItemTypes.All) != ArchiveItemTypes.All)
			{
				throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckTraversalMode(ArchiveTraversalMode value, string paramName)
		{
			ArchiveTraversalMode mode = value;
			switch (mode)
			{
				case ArchiveTraversalMode.Recursive:
				case ArchiveTraversalMode.NonRecursive:
				case ArchiveTraversalMode.DeepMatch:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckSaveAction(ArchiveSaveAction value, string paramName)
		{
			ArchiveSaveAction action = value;
			switch (action)
			{
				case ArchiveSaveAction.Auto:
				case ArchiveSaveAction.None:
				case ArchiveSaveAction.Shrink:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckSaveMode(ArchiveSaveMode value, string paramName)
		{
			ArchiveSaveMode mode = value;
			switch (mode)
			{
				case ArchiveSaveMode.Immediate:
				case ArchiveSaveMode.Delayed:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckLinkMode(ArchiveLinkMode value, string paramName)
		{
			ArchiveLinkMode mode = value;
			switch (mode)
			{
				case ArchiveLinkMode.FollowLinks:
				case ArchiveLinkMode.SkipLinks:
				case ArchiveLinkMode.ThrowExceptionOnLinks:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckUnsupportedFeatureExtractMode(ArchiveUnsupportedFeatureExtractMode value, string paramName)
		{
			ArchiveUnsupportedFeatureExtractMode mode = value;
			switch (mode)
			{
				case ArchiveUnsupportedFeatureExtractMode.ThrowException:
				case ArchiveUnsupportedFeatureExtractMode.SkipAll:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckZip64Mode(Zip64Mode value, string paramName)
		{
			Zip64Mode mode = value;
			switch (mode)
			{
				case Zip64Mode.Auto:
				case Zip64Mode.Never:
				case Zip64Mode.Always:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckProblemActions(ArchiveProblemActions value, string paramName)
		{
			ArchiveProblemActions action = value;
			switch (action)
			{
				case ArchiveProblemActions.Skip:
				case ArchiveProblemActions.Overwrite:
				case ArchiveProblemActions.OverwriteIfOlder:
				case ArchiveProblemActions.OverwriteIfDifferentSize:
				case ArchiveProblemActions.Rename:
				case ArchiveProblemActions.Retry:
				case ArchiveProblemActions.FollowLink:
				case ArchiveProblemActions.Cancel:
				case ArchiveProblemActions.OverwriteIfDifferentChecksum:
				case ArchiveProblemActions.ThrowException:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckActionOnExistingFile(ArchiveActionOnExistingFile value, string paramName)
		{
			ArchiveActionOnExistingFile action = value;
			switch (action)
			{
				case ArchiveActionOnExistingFile.ThrowException:
				case ArchiveActionOnExistingFile.SkipAll:
				case ArchiveActionOnExistingFile.OverwriteAll:
				case ArchiveActionOnExistingFile.OverwriteOlder:
				case ArchiveActionOnExistingFile.OverwriteDifferentSize:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckOpenMode(ArchiveOpenMode value, string paramName)
		{
			ArchiveOpenMode mode = value;
			switch (mode)
			{
				case ArchiveOpenMode.OpenOrCreate:
				case ArchiveOpenMode.CreateNew:
				case ArchiveOpenMode.Create:
				case ArchiveOpenMode.Open:
				case ArchiveOpenMode.Truncate:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckAccessMode(ArchiveAccessMode value, string paramName)
		{
			ArchiveAccessMode mode = value;
			switch (mode)
			{
				case ArchiveAccessMode.Auto:
				case ArchiveAccessMode.Read:
				case ArchiveAccessMode.ReadWrite:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckCompressionMethod(CompressionMethod value, string paramName)
		{
			CompressionMethod method = value;
			switch (method)
			{
				case CompressionMethod.NoCompression:
				case CompressionMethod.Deflate:
				case CompressionMethod.EnhancedDeflate:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckEncryptionAlgorithm(EncryptionAlgorithm value, string paramName)
		{
			EncryptionAlgorithm algorithm = value;
			switch (algorithm)
			{
				case EncryptionAlgorithm.None:
				case EncryptionAlgorithm.Unknown:
				case EncryptionAlgorithm.Aes128:
				case EncryptionAlgorithm.Aes192:
				case EncryptionAlgorithm.Aes256:
				case EncryptionAlgorithm.Zip20:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckPasswordActions(ArchivePasswordActions value, string paramName)
		{
			ArchivePasswordActions action = value;
			switch (action)
			{
				case ArchivePasswordActions.UsePassword:
				case ArchivePasswordActions.SkipFile:
				case ArchivePasswordActions.Cancel:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckStreamCloseMode(ArchiveStreamCloseMode value, string paramName)
		{
			ArchiveStreamCloseMode mode = value;
			switch (mode)
			{
				case ArchiveStreamCloseMode.Close:
				case ArchiveStreamCloseMode.LeaveOpen:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckItemDateTimes(ItemDateTimes value, string paramName)
		{
			ItemDateTimes dateTimes = value;
			switch (dateTimes)
			{
				// None, any pair of the three flags, each single flag and All pass.
				case ItemDateTimes.None:
				case ItemDateTimes.LastWriteTime:
				case ItemDateTimes.CreationTime:
				case ItemDateTimes.LastAccessTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.CreationTime:
				case ItemDateTimes.LastWriteTime | ItemDateTimes.LastAccessTime:
				case ItemDateTimes.CreationTime | ItemDateTimes.LastAccessTime:
				case ItemDateTimes.All:
					return;
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		public static void CheckActionOnExistingFiles(ActionOnExistingFiles value, string paramName)
		{
			ActionOnExistingFiles action = value;
			switch (action)
			{
				case ActionOnExistingFiles.ThrowException:
				case ActionOnExistingFiles.SkipAll:
				case ActionOnExistingFiles.OverwriteAll:
				case ActionOnExistingFiles.OverwriteOlder:
				case ActionOnExistingFiles.OverwriteDifferentSize:
				case ActionOnExistingFiles.OverwriteAllExceptReadOnly:
				case ActionOnExistingFiles.OverwriteDifferentSizeExceptReadOnly:
					return;
				// Rename is a named member but is not supported here, so it gets an
				// ArgumentException naming the value rather than the invalid-value error.
				case ActionOnExistingFiles.Rename:
					throw new ArgumentException(buqhy.hzwmp("Enum value '{0}' is not supported.", value), paramName);
				default:
					throw zezvl.qwuoi(paramName, value, "Invalid enum value.");
			}
		}

		/// <summary>
		/// True when the two share at least one bit; a type whose value is zero never matches.
		/// </summary>
		public static bool HasItemType(ArchiveItemTypes types, ArchiveItemType type)
		{
			return ((int)types & (int)type) != 0;
		}
	}

	internal static class ZipProductInfo
	{
		/// <summary>
		/// Builds a new descriptor from fixed constants on each call; nothing is cached.
		/// </summary>
		public static vssdn GetVersionInfo()
		{
			return new vssdn(fhzbe.Zip, "Zip", 9820, "8.0.9820", ".NET Compact Framework 3.9", gklzx.Release);
		}
	}

	/// <summary>
	/// Every public mutator throws NotSupportedException; the list passed to the constructor is
	/// stored as given, so later changes made through that reference show through this view.
	/// </summary>
	internal class ReadOnlyItemList<T> : IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable
	{
		private IList<T> items;

		public ReadOnlyItemList()
		{
			this.items = new List<T>();
		}

		public ReadOnlyItemList(IList<T> list)
		{
			this.items = list;
		}

		/// <summary>
		/// The only way to grow the list: internal code fills it while callers see it as read-only.
		/// </summary>
		internal void AddInternal(T item)
		{
			this.items.Add(item);
		}

		public int Count
		{
			get
			{
				return this.items.Count;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return true;
			}
		}

		public T this[int index]
		{
			get
			{
				return this.items[index];
			}

			set
			{
				throw new NotSupportedException("Collection is read-only.");
			}
		}

		public bool Contains(T item)
		{
			for (int i = 0; i < this.items.Count; i++)
			{
				// Strings match by ordinal case-insensitive comparison, other items by their own
				// Equals. IndexOf does the same and returns the first match.
				if (StringComparer.OrdinalIgnoreCase.Equals(this.items[i], item))
				{
					return true;
				}
			}

			return false;
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			this.items.CopyTo(array, arrayIndex);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return this.items.GetEnumerator();
		}

		/// <summary>
		/// Returns the index of the first match under the same comparison as Contains, or -1 when
		/// nothing matches.
		/// </summary>
		public int IndexOf(T item)
		{
			for (int i = 0; i < this.items.Count; i++)
			{
				if (StringComparer.OrdinalIgnoreCase.Equals(this.items[i], item))
				{
					return i;
				}
			}

			return -1;
		}

		void IList<T>.Insert(int index, T item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void IList<T>.RemoveAt(int index)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void ICollection<T>.Add(T item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void ICollection<T>.Clear()
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		bool ICollection<T>.Remove(T item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.items.GetEnumerator();
		}
	}

	/// <summary>
	/// Adds exact reads and in-place moves of byte ranges to the stream it wraps; buffer is shared
	/// with subclasses and is grown to BufferSize on demand by MoveData and SetLength.
	/// </summary>
	internal abstract class ArchiveStreamBase : xobhd
	{
		/// <summary>
		/// One mebibyte, 1048576 bytes: the chunk size for moves and for copying during the
		/// SetLength fallback.
		/// </summary>
		private const int BufferSize = 1048576;

		protected byte[] buffer;

		protected ArchiveStreamBase(Stream stream, bool leaveOpen)
			: base(stream, leaveOpen) { }

		public virtual long Remaining
		{
			get
			{
				return this.Length - this.Position;
			}
		}

		public int ReadFully(byte[] data, int offset, int count)
		{
			return yaalf.qibuh(this, data, offset, count);
		}

		/// <summary>
		/// Reads count bytes into the start of buffer; count must not exceed the buffer's length,
		/// and a short read throws through ReadExactly.
		/// </summary>
		protected void FillBuffer(int count)
		{
			this.ReadExactly(this.buffer, 0, count);
		}

		/// <summary>
		/// Unlike a plain Read, a partial result is an error: when ReadFully returns fewer than
		/// count bytes, EndOfStreamException is thrown.
		/// </summary>
		public void ReadExactly(byte[] data, int offset, int count)
		{
			if (this.ReadFully(data, offset, count) != count)
			{
				throw new EndOfStreamException("Unable to read beyond the end of the stream.");
			}
		}

		/// <summary>
		/// Copies length bytes from sourceOffset to targetOffset within this stream, choosing a
		/// direction so overlapping ranges are not corrupted; zero length and equal offsets do
		/// nothing.
		/// </summary>
		public void MoveData<T>(hcawk<T> progress, T state, long sourceOffset, long targetOffset, long length)
		{
			if (length == 0)
			{
				return;
			}

			if (this.buffer == null || this.buffer.Length < BufferSize)
			{
				this.buffer = new byte[BufferSize];
			}

			// Moving toward higher offsets, a range that ends at or before the target can be
			// copied forward; an overlap is copied from the end first so source bytes are read
			// before being overwritten. Example: source 0, target 10, length 20 overlap at bytes
			// 10 to 19, so the backward path is taken.
			if (sourceOffset < targetOffset)
			{
				if (sourceOffset + length <= targetOffset)
				{
					this.MoveForward(progress, state, sourceOffset, targetOffset, length);
				}
				else
				{
					this.MoveBackward(progress, state, sourceOffset, targetOffset, length);
				}
			}
			else if (sourceOffset > targetOffset)
			{
				this.MoveForward(progress, state, sourceOffset, targetOffset, length);
			}
		}

		/// <summary>
		/// Walks chunks from the end: length is reduced first and then serves as the chunk's
		/// offset. With length 2621440 the chunks start at 1572864, 524288 and 0, sized 1048576,
		/// 1048576 and 524288.
		/// </summary>
		private void MoveBackward<T>(hcawk<T> progress, T state, long sourceOffset, long targetOffset, long length)
		{
			do
			{
				int chunk = length < this.buffer.Length ? (int)length : this.buffer.Length;
				length -= chunk;
				this.Seek(sourceOffset + length, SeekOrigin.Begin);
				this.FillBuffer(chunk);
				this.Seek(targetOffset + length, SeekOrigin.Begin);
				this.Write(this.buffer, 0, chunk);

				// Progress receives each chunk's byte count after the chunk is written.
				if (progress != null)
				{
					progress.pzvjv(state, chunk);
				}
			}
			while (length > 0);
		}

		/// <summary>
		/// pos counts bytes copied from the start; each pass copies the smaller of what remains and
		/// the buffer length, so 2621440 bytes move as 1048576, 1048576, then 524288.
		/// </summary>
		private void MoveForward<T>(hcawk<T> progress, T state, long sourceOffset, long targetOffset, long length)
		{
			long pos = 0;
			do
			{
				int chunk = length - pos < this.buffer.Length ? (int)(length - pos) : this.buffer.Length;

				// Reads and writes share one stream position, so each is preceded by its own Seek.
				this.Seek(sourceOffset + pos, SeekOrigin.Begin);
				this.FillBuffer(chunk);
				this.Seek(targetOffset + pos, SeekOrigin.Begin);
				this.Write(this.buffer, 0, chunk);
				pos += chunk;

				if (progress != null)
				{
					progress.pzvjv(state, chunk);
				}
			}
			while (pos < length);
		}

		/// <summary>
		/// Sets the length normally, skipping the call when it is unchanged, then flushes. When the
		/// base throws NotSupportedException and the object rniyl returns is a FileStream being
		/// shortened, the file is rebuilt at the smaller size instead; in every other case the
		/// exception is rethrown.
		/// </summary>
		public override void SetLength(long value)
		{
			try
			{
				if (value != this.Length)
					base.SetLength(value);
			}
			catch (NotSupportedException)
			{
				FileStream fileStream = this.rniyl() as FileStream;
				if (fileStream != null && value < this.Length)
				{
					// Position to restore afterwards, clamped to the new length: a position of 500
					// with value 300 becomes 300.
					long saveOffset = fileStream.Position > value ? value : fileStream.Position;
					string path = fileStream.Name;
					// Two distinct temporary names next to the file: one for the shortened copy,
					// one for holding the original during the swap.
					string tempPath = buqhy.nltqp("{0}.{1}.tmp", path, Guid.NewGuid());
					string swappedPath = buqhy.nltqp("{0}.{1}.tmp", path, Guid.NewGuid());
					try
					{
						// Each probe opens the file while the current handle is still open; only
						// the access that succeeds is added to the share mode used when the file
						// is reopened.
						FileShare fileShare = FileShare.None;

						try
						{
							using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
							{
								fileShare |= FileShare.Read;
							}
						}
						catch (UnauthorizedAccessException) { }
						catch (IOException) { }

						try
						{
							using (File.Open(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
							{
								fileShare |= FileShare.Write;
							}
						}
						catch (UnauthorizedAccessException) { }
						catch (IOException) { }

						using (FileStream tempStream = File.Open(tempPath, FileMode.Create))
						{
							if (this.buffer == null || this.buffer.Length < BufferSize)
							{
								this.buffer = new byte[BufferSize];
							}

							fileStream.Position = 0; //reset position
							fileStream.Flush();
							// Copies the first value bytes into the temp file in buffer-sized
							// chunks, counting value down to zero.
							while (value > 0)
							{
								int chunk = value < this.buffer.Length ? (int)value : this.buffer.Length;
								chunk = fileStream.Read(this.buffer, 0, chunk);
								tempStream.Write(this.buffer, 0, chunk);
								value -= chunk;
							}
						}

						// The original handle has to be released before the file can be renamed;
						// Dispose(bool) is not public on FileStream, so it is invoked through
						// reflection.
						MethodInfo disposeMethodInfo = typeof(FileStream).GetMethod("Dispose",
							BindingFlags.Instance | BindingFlags.NonPublic);
						disposeMethodInfo.Invoke(fileStream, new object[] { true });
						// Original moved aside, shortened copy moved into its place, then the
						// original deleted.
						File.Move(path, swappedPath);
						File.Move(tempPath, path);
						File.Delete(swappedPath);
						using (FileStream newStream = File.Open(path, FileMode.Open, FileAccess.ReadWrite, fileShare))
						{
							// Every instance field is exchanged between the old FileStream object
							// and the new one, so existing references to the old object now use
							// the new handle, and disposing newStream at the end of the block
							// disposes the closed handle's state.
							foreach (FieldInfo fieldInfo in typeof(FileStream).GetFields(
								BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
							{
								object ownValue = fieldInfo.GetValue(fileStream);
								fieldInfo.SetValue(fileStream, fieldInfo.GetValue(newStream));
								fieldInfo.SetValue(newStream, ownValue);
							}
						}

						// Restores the clamped position on what is now the new file.
						fileStream.Position = saveOffset;
						fileStream.Flush();
						return;
					}
					catch
					{
						// On failure the original is moved back if it was set aside and its path
						// is now empty, leftover temp files are deleted, and control falls through
						// to the rethrow.
						if (File.Exists(swappedPath))
						{
							if (!File.Exists(path)) File.Move(swappedPath, path);
							File.Delete(swappedPath);
						}

						if (File.Exists(tempPath))
						{
							File.Delete(tempPath);
						}
					}
				}

				// Reached when the fallback does not apply or did not complete; rethrows the
				// caught NotSupportedException.
				throw;
			}

			// Reached after a normal SetLength or an unchanged length; the rebuild path returns
			// earlier after its own flush.
			this.Flush();
		}
	}

	/// <summary>
	/// The file type sits in the bits of 0xF000 of a Unix mode: 0x81A4 masks to 0x8000, a regular
	/// file, and 0x41ED masks to 0x4000, a directory. A null mode answers false to every check.
	/// </summary>
	internal static class UnixFileMode
	{
		private const int FileTypeMask = 0xF000;
		private const int RegularFile = 0x8000;
		private const int Directory = 0x4000;
		private const int SymbolicLink = 0xA000;
		private const int CharacterDevice = 0x2000;
		private const int BlockDevice = 0x6000;

		public static bool IsRegularFile(int? mode)
		{
			if (!mode.HasValue)
			{
				return false;
			}

			return (mode.Value & FileTypeMask) == RegularFile;
		}

		public static bool IsDirectory(int? mode)
		{
			if (!mode.HasValue)
			{
				return false;
			}

			return (mode.Value & FileTypeMask) == Directory;
		}

		public static bool IsSymbolicLink(int? mode)
		{
			if (!mode.HasValue)
			{
				return false;
			}

			return (mode.Value & FileTypeMask) == SymbolicLink;
		}

		/// <summary>
		/// True for either character or block devices.
		/// </summary>
		public static bool IsDevice(int? mode)
		{
			return IsCharacterDevice(mode) || IsBlockDevice(mode);
		}

		private static bool IsCharacterDevice(int? mode)
		{
			if (!mode.HasValue)
			{
				return false;
			}

			return (mode.Value & FileTypeMask) == CharacterDevice;
		}

		private static bool IsBlockDevice(int? mode)
		{
			if (!mode.HasValue)
			{
				return false;
			}

			return (mode.Value & FileTypeMask) == BlockDevice;
		}
	}
}

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Exception thrown when a Gzip operation fails.
	/// </summary>
	public class GzipException : Exception
	{
		public GzipException(string message)
			: base(message) { }

		/// <summary>
		/// Keeps the underlying cause available as InnerException.
		/// </summary>
		public GzipException(string message, Exception innerException)
			: base(message, innerException) { }
	}
}
