/*
 * Serves client requests on a session: path operations, reads from open file handles, and
 * directory listings. HandleFileOperationAsync reads and resolves a path, then acts through an
 * open file or through dataAccessHandler, depending on the packet type. HandleReadAsync fills a
 * pooled packet with file data and writes its header fields by hand. HandleReadDirAsync sends
 * directory entries in batches. Each open file's ExpectedOffset records where its stream stands
 * between reads, so a seek happens only when needed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Net.Servers.FileServer
{
	/// <summary>
	/// Provides server side of SFTP protocol.
	/// </summary>
	internal partial class FtpServerSession : FtpSession, IAsyncDisposable
	{
		// rename flags
		private const uint OverwriteExistingFlag = 1;
		/// <summary>
		/// On version 5 or later, setting this flag skips both the unsupported-flag check and the
		/// existing-destination check.
		/// </summary>
		private const uint NativeRenameFlag = 4;

		/// <summary>
		/// Handles file operations.
		/// </summary>
		private async ValueTask HandleFileOperationAsync(FtpPacket packet, FtpPacketType packetType, int id)
		{
			// Every case reads this first name as its path; Rename then reads a second name after
			// it.
			string path = ReadName(packet);
			path = ResolvePath(path);

			switch (packetType)
			{
				case FtpPacketType.SetStat:
					// If a file at this path is open, its attributes are set through that handle;
					// otherwise they are set through dataAccessHandler.
					FileItem item = ParseItem(new FtpServerRequest(packet, MinSupportedVersion));
					OpenFile? file = FindOpenFile(path);

					if (file != null)
					{
						file.SetAttributes(item);
					}
					else
					{
						dataAccessHandler.DoSetAttribute(path, item);
					}
					break;

				case FtpPacketType.Remove:
					dataAccessHandler.DoRemove(path);
					break;

				case FtpPacketType.MakeDirectory:
					item = ParseItem(new FtpServerRequest(packet, MinSupportedVersion));
					// A request that asks to set access time is refused with InvalidFile, and no
					// directory is created.
					if ((item.Flags & FileItemFlags.AccessTime) != 0)
					{
						await SendStatusAsync(id, StatusCode.InvalidFile, "Cannot set specified flags.").ConfigureAwait(false);
						return;
					}

					dataAccessHandler.DoMakeDirectory(path);
					break;

				case FtpPacketType.RemoveDirectory:
					dataAccessHandler.DoRemoveDirectory(path);
					break;

				case FtpPacketType.RealPath:
					// This case returns instead of breaking because WriteDirEntryAsync has already
					// sent the reply.
					await WriteDirEntryAsync(id, new DirEntryBuilder(new DirEntry(MinSupportedVersion, path))).ConfigureAwait(false);
					return;

				case FtpPacketType.Rename:
					string newPath = ReadName(packet);
					newPath = ResolvePath(newPath);

					// Rename flags are read from the packet only when MinSupportedVersion is 5 or
					// higher; below that, the rename goes ahead directly.
					if (MinSupportedVersion >= 5)
					{
						uint renameFlags = packet.ReadUInt32();

						if ((renameFlags & NativeRenameFlag) == 0)
						{
							if ((renameFlags & UnsupportedRenameFlags) != 0)
							{
								await SendStatusAsync(id, StatusCode.OperationUnsupported, "Unsupported rename flag.").ConfigureAwait(false);
								return;
							}

							// The destination counts as existing when GetNativeObject returns a
							// non-null value for it.
							if ((renameFlags & OverwriteExistingFlag) == 0 && dataAccessHandler.GetNativeObject(newPath) != null)
							{
								// the destination exists while overwriting isn't allowed
								await SendStatusAsync(id, StatusCode.FileAlreadyExists, "Already exists.").ConfigureAwait(false);
								return;
							}
						}
					}

					dataAccessHandler.DoRename(path, newPath);
					break;

				case FtpPacketType.Symlink:
					await SendStatusAsync(id, StatusCode.InvalidFile, "Symlinks not supported.").ConfigureAwait(false);
					return;

				case FtpPacketType.ReadLink:
					await SendStatusAsync(id, StatusCode.InvalidFile, "Not a symlink.").ConfigureAwait(false);
					return;

				default:
					await SendStatusAsync(id, StatusCode.InvalidFile, "Bad packet type.").ConfigureAwait(false);
					break;
			}

			// SetStat, Remove, MakeDirectory, RemoveDirectory and Rename reach this line after
			// their operation; the cases that return have already replied.
			await CompleteRequestAsync(id).ConfigureAwait(false);
		}

		/// <summary>
		/// Handles READ command.
		/// </summary>
		private async ValueTask HandleReadAsync(FtpPacket packet, int id)
		{
			OpenFile? file = await FindFileHandleAsync(packet, id).ConfigureAwait(false);
			if (file == null)
				return;

			if (file.IsAppendMode)
			{
				await SendStatusAsync(id, StatusCode.InvalidFile, "Cannot read in append mode.").ConfigureAwait(false);
				return;
			}

			long offset = await ReadOffsetAsync(packet, id).ConfigureAwait(false);
			// A negative offset ends the request here.
			if (offset < 0)
				return;

			// The requested length is capped: a request for 1,000,000 bytes with a 32,768 cap
			// reads at most 32,768.
			int maxReadPacketSize = Math.Min(packet.ReadInt32(), MaxReadPacketSize);

			int readBytesCount = 0;
			bool isEOF = false;
			bool completed = false;

			FtpPacket response;
			byte[] buffer;

			try
			{
				// A null ExpectedOffset never equals the offset, so a random-access file always
				// seeks after a failed read.
				if (!file.IsSequential && offset != file.ExpectedOffset)
				{
					// set the stream to the asked position
					file.ExpectedOffset = file.Stream.Seek(FileSeekOrigin.Begin, offset);
				}

				response = packetPool.Get();
				// Thirteen bytes are kept ahead of the data for the header: 4 bytes of length, 1
				// of type, 4 of id and 4 of data length.
				response.Reserve(13 + maxReadPacketSize);
				buffer = response.GetBuffer();

				while (maxReadPacketSize > 0)
				{
					// Each read appends after the bytes already read and asks only for the space
					// that is left.
					int returnedBytesCount = await file.Stream.ReadAsync(
							buffer, 13 + readBytesCount, maxReadPacketSize).ConfigureAwait(false);

					if (returnedBytesCount < 0 || returnedBytesCount > maxReadPacketSize)
						throw new FtpException("Invalid read result.");

					if (returnedBytesCount == 0)
					{
						// end of file, no data will follow
						isEOF = true;
						break;
					}
					else
					{
						file.ExpectedOffset += returnedBytesCount;

						maxReadPacketSize -= returnedBytesCount;
						readBytesCount += returnedBytesCount;
					}
				}

				completed = true;
			}
			finally
			{
				// Clearing ExpectedOffset after an exception means the next read will not trust
				// the stream's position.
				if (!completed)
					file.ExpectedOffset = null;
			}

			// If some bytes were read before end of file, they are sent as data, and end of file
			// is reported on the next read.
			if (isEOF && readBytesCount == 0)
			{
				await SendStatusAsync(id, StatusCode.EndOfFile, "End of file.").ConfigureAwait(false);
				return;
			}

			// The length field counts the bytes after itself, so 100 data bytes give 109 here and
			// a BytesInUse of 113.
			PacketUtils.WriteInt32(buffer, 0, readBytesCount + 9);
			buffer[4] = 103;
			PacketUtils.WriteInt32(buffer, 5, id);
			PacketUtils.WriteInt32(buffer, 9, readBytesCount);

			response.BytesInUse = 13 + readBytesCount;
			await SendOutgoingPacketAsync(response).ConfigureAwait(false);
		}

		/// <summary>
		/// Handles READDIR command.
		/// </summary>
		private async ValueTask HandleReadDirAsync(FtpPacket packet, int id)
		{
			OpenFile? file = await FindHandleAsync(packet, id, false).ConfigureAwait(false);
			if (file == null)
				return;

			// Only handles whose node is a VirtualDirInfo can be listed.
			VirtualDirInfo? vd = file.Node as VirtualDirInfo;

			if (vd == null)
			{
				await SendStatusAsync(id, StatusCode.InvalidFile, "Not a directory handle.").ConfigureAwait(false);
				return;
			}

			// One timestamp is shared by every entry in the batch.
			DateTime now = DateTime.Now;

			// collects all single entry packets
			List<DirEntry> packetList = new List<DirEntry>(MaxFileList);
			// The builder wraps the same list, so the entries added below are the ones
			// WriteDirEntryAsync sends.
			DirEntryBuilder builder = new DirEntryBuilder(packetList);
			int totalLength = 0;

			FileItem? item;
			while ((item = vd.GetNextFile()) != null)
			{
				DirEntry entry = GetFileDirEntry(item, now);
				packetList.Add(entry);
				totalLength += entry.PacketSize;

				// each file can be returned to the client at once, but this allows us to
				// collect some of them and combine them to a single network packet
				if (packetList.Count > MaxFileList || totalLength >= 16 * 1024)
					break;
			}

			// An empty batch means the directory has no more entries to return.
			if (packetList.Count > 0)
			{
				// if some entries were collected, return them
				await WriteDirEntryAsync(id, builder).ConfigureAwait(false);
			}
			else
			{
				// otherwise, return all are processed status
				await SendStatusAsync(id, StatusCode.EndOfFile, "End of directory.").ConfigureAwait(false);
			}
		}
	}

}
