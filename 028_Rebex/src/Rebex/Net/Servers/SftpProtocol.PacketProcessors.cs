/*
 * Serves SFTP requests of three kinds: commands that act on one path, READ on an open file handle,
 * and READDIR on a directory handle. Each method reads its arguments from the packet in wire
 * order, then acts on the shared filesystem or on the handle. It answers with either a status
 * reply or a data or name packet. READ builds its SSH_FXP_DATA reply directly in a pooled buffer,
 * leaving room for a 13-byte header in front of the file bytes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Net.Servers
{
    // SFTP packet processors.

    internal partial class SftpProtocol
    {
        /// <summary>
        /// Processes a request that works with a single path.
        /// </summary>
        private async Task ProcessPathPacket(DataPacket packet, SftpPacketType type, int requestID)
        {
            // obtains the path
            var path = ReadPath(packet);
            // The path is normalized before the switch, so every case works on the normalized
            // form, including the RealPath reply.
            path = NormalizePath(path);

            switch (type)
            {
                case SftpPacketType.SetStat:
                    {
                        // The attributes come right after the path in the packet, so they are read
                        // before anything else is done.
                        var attributes = ReadAttributes(new AttributeReader(packet, version));
                        // If the path is currently open, the change goes through that open handle
                        // instead of straight to the filesystem.
                        var handle = FindOpenHandle(path);
                        if (handle != null)
                        {
                            handle.SetAttributes(attributes);
                        }
                        else
                        {
                            filesystem.SetAttributes(path, attributes);
                        }
                        break;
                    }

                case SftpPacketType.Remove:
                    filesystem.DeleteFile(path);
                    break;

                case SftpPacketType.MakeDirectory:
                    {
                        var attributes = ReadAttributes(new AttributeReader(packet, version));
                        // If the attribute field bit with value 8 is set, the request is refused
                        // with Failure and no directory is created.
                        if (((int)attributes.Fields & 8) != 0)
                        {
                            await SendStatus(requestID, SftpStatus.Failure, "Cannot set specified flags.").ConfigureAwait(false);
                            return;
                        }

                        filesystem.CreateDirectory(path);
                        break;
                    }

                case SftpPacketType.RemoveDirectory:
                    filesystem.DeleteDirectory(path);
                    break;

                case SftpPacketType.RealPath:
                    // RealPath answers with the normalized path itself and returns early, so no
                    // status reply follows it.
                    await SendPacket(requestID, new AggregatingLock(new ReadOnlyPacket(version, path))).ConfigureAwait(false);
                    return;

                case SftpPacketType.Rename:
                    {
                        var target = ReadPath(packet);
                        target = NormalizePath(target);

                        // The flags word exists only from version 5 on; with older versions the
                        // move is done without any of these checks.
                        if (version >= 5)
                        {
                            uint flags = packet.ReadUInt32();
                            // When bit 4 is set, both checks below are skipped. For example, flags
                            // 0 with an existing target gives FileAlreadyExists, flags 1 goes
                            // ahead with the move, and flags 4 moves at once.
                            if ((flags & 4) == 0)
                            {
                                if ((flags & UnsupportedRenameFlags) != 0)
                                {
                                    await SendStatus(requestID, SftpStatus.OperationUnsupported, "Unsupported rename flag.").ConfigureAwait(false);
                                    return;
                                }
                                if ((flags & 1) == 0 && filesystem.GetRealEntry(target) != null)
                                {
                                    await SendStatus(requestID, SftpStatus.FileAlreadyExists, "Already exists.").ConfigureAwait(false);
                                    return;
                                }
                            }
                        }

                        filesystem.MoveFileOrDirectory(path, target);
                        break;
                    }

                case SftpPacketType.Symlink:
                    // Symlinks are never created, and ReadLink always reports that the path is not
                    // a symlink.
                    await SendStatus(requestID, SftpStatus.Failure, "Symlinks not supported.").ConfigureAwait(false);
                    return;

                case SftpPacketType.ReadLink:
                    await SendStatus(requestID, SftpStatus.Failure, "Not a symlink.").ConfigureAwait(false);
                    return;

                default:
                    await SendStatus(requestID, SftpStatus.Failure, "Bad packet type.").ConfigureAwait(false);
                    break;
            }

            // OK
            await SendStatus(requestID).ConfigureAwait(false);
        }

        /// <summary>
        /// Processes a READ request.
        /// </summary>
        private async Task ProcessPacketRead(DataPacket packet, int requestID)
        {
            var handle = await ReadFileHandle(packet, requestID).ConfigureAwait(false);
            // A null handle ends processing here, and this method sends no further reply.
            if (handle == null)
            {
                return;
            }

            var stream = handle.Stream;
            if (handle.IsAppend)
            {
                await SendStatus(requestID, SftpStatus.Failure, "Cannot read in append mode.").ConfigureAwait(false);
                return;
            }

            // obtains the values
            long offset = await ReadOffset(packet, requestID).ConfigureAwait(false);
            // A negative offset also ends processing without any further reply from this method.
            if (offset < 0)
            {
                return;
            }

            // The requested length is capped at MaxReadSize, which keeps the reply buffer below
            // bounded.
            var count = Math.Min(packet.ReadInt32(), MaxReadSize);

            // reads the data
            DataPacket response;
            byte[] buffer;
            int size = 0;
            bool eof = false;
            bool completed = false;
            try
            {
                // Sequential handles ignore the offset and read from the current stream position.
                // Other handles seek only when the offset differs from the tracked position, so
                // back-to-back reads need no seek.
                if (!handle.IsSequential)
                {
                    if (offset != handle.Position)
                    {
                        handle.Position = stream.Seek(StreamSeekOrigin.Begin, offset);
                    }
                }

                response = bufferPool.Rent();
                // The first 13 bytes are kept for the header: a 4-byte length, a 1-byte type, a
                // 4-byte request ID and a 4-byte data length.
                response.EnsureCapacity(13 + count);
                buffer = response.GetBuffer();

                while (count > 0)
                {
                    // Each read appends after the bytes already read. The loop stops when the
                    // requested count is filled or the stream returns 0.
                    int read = await stream.ReadAsync(buffer, 13 + size, count).ConfigureAwait(false);
                    if (read < 0 || read > count)
                    {
                        throw new ProtocolException("Invalid read result.");
                    }

                    if (read == 0)
                    {
                        eof = true;
                        break;
                    }

                    handle.Position += read;
                    count -= read;
                    size += read;
                }

                completed = true;
            }
            finally
            {
                if (!completed)
                {
                    // If the seek or a read throws, the position is no longer known, so it is
                    // cleared. The next non-sequential read then sees a mismatch and seeks.
                    handle.Position = null;
                }
            }

            // EOF is reported only when nothing was read. For example, asking for 100 bytes with
            // 40 left gives a 40-byte DATA reply, and the next read gets EOF.
            if (eof && size == 0)
            {
                await SendStatus(requestID, SftpStatus.EOF, "End of file.").ConfigureAwait(false);
                return;
            }

            // writes the header
            BinaryEncoder.Construct4Bytes(buffer, 0, size + 9);
            // The length field counts everything after itself: 1 type byte, 4 ID bytes, 4 length
            // bytes and the data. So 40 data bytes give a length of 49.
            buffer[4] = 103; // SSH_FXP_DATA
            BinaryEncoder.Construct4Bytes(buffer, 5, requestID);
            BinaryEncoder.Construct4Bytes(buffer, 9, size);

            // sends the out buffer
            response.Length = 13 + size;
            // The header is already built, so the buffer is sent raw.
            await SendRawPacket(response).ConfigureAwait(false);
        }

        /// <summary>
        /// Processes a READDIR request.
        /// </summary>
        private async Task ProcessPacketReadDir(DataPacket packet, int requestID)
        {
            var handle = await ReadHandle(packet, requestID, false).ConfigureAwait(false);
            if (handle == null)
            {
                return;
            }

            // Only handles whose target is a FullFileMapping can be listed.
            var filesystemDirHandle = handle.Target as FullFileMapping;
            if (filesystemDirHandle == null)
            {
                await SendStatus(requestID, SftpStatus.Failure, "Not a directory handle.").ConfigureAwait(false);
                return;
            }

            // One timestamp is shared by every entry in a single reply.
            var now = DateTime.Now;
            var items = new List<ReadOnlyPacket>(MaxDirectoryEntries);
            var response = new AggregatingLock(items);
            int count = 0;

            // load response entries from the fs
            while (true)
            {
                FileSystemItem entry = filesystemDirHandle.GetNextEntry();
                if (entry == null)
                {
                    break;
                }

                var item = ConstructName(entry, now);
                items.Add(item);
                count += item.Length;

                // A batch stops once it has more than MaxDirectoryEntries items or its encoded
                // size reaches 16384 bytes. Entries not yet read stay in the handle for the next
                // READDIR.
                if (items.Count > MaxDirectoryEntries || count >= 16384)
                {
                    break;
                }
            }

            // sends the response
            if (items.Count > 0)
            {
                // A reply with at least one entry is sent as names. An empty batch instead tells
                // the client the listing is done.
                await SendPacket(requestID, response).ConfigureAwait(false);
            }
            else
            {
                await SendStatus(requestID, SftpStatus.EOF, "End of directory.").ConfigureAwait(false);
            }
        }
    }
}
