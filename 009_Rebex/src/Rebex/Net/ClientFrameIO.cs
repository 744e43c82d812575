/*
 * Reads incoming WebSocket frames from a receive channel by parsing headers and handing out
 * payload bytes. Header reads pull as much as the 32768-byte delayedHeader buffer can hold, so
 * bytes past the header can land there. ReceiveDataAsync and ReceiveArrayAsync use up those
 * leftover bytes before asking the channel for more. Both paths share delayedHeader, so a header
 * read leaves any bytes after the header for the next payload read. Received byte counts are
 * logged at Info level and dumped at Debug level.
 */
using System;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
    /// <summary>
    /// Represents an object transferring WebSocket frame data.
    /// </summary>
    internal class ClientFrameIO : FrameIO
    {
        private readonly ReceiveChannel channel;
        private readonly LoggerAdapter socket;
        private readonly bool expectMasked;
        /// <summary>
        /// Holds bytes read from the channel but not yet used; Offset and Length mark the unread
        /// part, which after a header read is the start of the payload or of later frames.
        /// </summary>
        private DataBuffer<byte> delayedHeader;

        public ClientFrameIO(ReceiveChannel channel, LoggerAdapter socket, bool expectMasked) : base(false)
        {
            this.channel = channel;
            this.socket = socket;
            this.expectMasked = expectMasked;
            delayedHeader = new DataBuffer<byte>(new byte[32768], 0, 0);
        }

        /// <summary>
        /// Receives socket data.
        /// </summary>
        /// <param name="buf">Target buffer.</param>
        /// <returns>The number of bytes received.</returns>
        public async Task<int> ReceiveDataAsync(DataBuffer<byte> buf)
        {
            var logLevel = socket.Level;
            int totalLength = 0;

            // take any unused data from the delayed header
            if (delayedHeader.Length > 0)
            {
                // Example: if buf has room for 100 bytes and 30 bytes are pending, 30 are copied,
                // buf shrinks to its last 70 bytes, and the channel is asked for at most 70.
                int length = Math.Min(buf.Length, delayedHeader.Length);
                Array.Copy(delayedHeader.Buffer, delayedHeader.Offset, buf.Buffer, buf.Offset, length);
                buf = buf.Subset(length);
                delayedHeader = delayedHeader.Subset(length);
                totalLength += length;
            }

            // If the pending bytes filled buf, the channel is not read at all, so the call returns
            // without waiting.
            if (buf.Length > 0)
            {
                // receive the data
                var length = await channel.ReceiveAsync((ArraySegment<byte>)buf).ConfigureAwait(false);

                // trace
                totalLength += length;
                if (logLevel <= LogLevel.Info)
                {
                    socket.Write(LogLevel.Info, "WebSocket", "Received {0} bytes.", length);
                    if (logLevel <= LogLevel.Debug)
                    {
                        socket.Dump(LogLevel.Debug, "WebSocket", "Received data:", buf.Buffer, buf.Offset, length);
                    }
                }
            }

            // This is zero only when nothing was pending and the channel returned zero, which
            // ReceiveArrayAsync treats as a closed channel.
            return totalLength;
        }

        /// <summary>
        /// Receives array that has the specified length.
        /// </summary>
        /// <param name="length">The length of the array to be received.</param>
        /// <returns>The array received.</returns>
        public async Task<byte[]> ReceiveArrayAsync(int length)
        {
            var buf = new byte[length];
            var target = new DataBuffer<byte>(buf);

            // Loops because each ReceiveDataAsync call may fill only part of the target; Subset
            // moves past the bytes already written.
            while (target.Length > 0)
            {
                var count = await ReceiveDataAsync(target).ConfigureAwait(false);
                if (count == 0)
                    throw new ProtocolException(WebSocketCloseStatus.AbnormalClosure, "Channel closed while receiving data.");

                target = target.Subset(count);
            }

            return buf;
        }

        /// <summary>
        /// Receives a header.
        /// </summary>
        /// <returns>Received WebSocket header.</returns>
        /// <exception cref="ProtocolException">
        /// Channel was closed while receiving the header.
        /// </exception>
        public async Task<FrameHeader> ReceiveHeaderAsync()
        {
            var logLevel = socket.Level;

            // move the unprocessed bytes to the buffer start
            if (delayedHeader.Length > 0)
            {
                // Moves leftover bytes to index 0 so new reads append after them and the header
                // parse can read from the start of the buffer.
                System.Array.Copy(delayedHeader.Buffer, delayedHeader.Offset, delayedHeader.Buffer, 0, delayedHeader.Length);
                delayedHeader = new DataBuffer<byte>(delayedHeader.Buffer, 0, delayedHeader.Length);
            }
            else
            {
                delayedHeader = new DataBuffer<byte>(delayedHeader.Buffer, 0, 0);
            }

            // ReadFrom is only called once at least two bytes are buffered; a single read may
            // return fewer, hence the loop.
            while (delayedHeader.Length < 2)
            {
                int start = delayedHeader.Offset + delayedHeader.Length;
                // Reads into the whole free tail of the buffer, so the data may run past the
                // header into payload bytes.
                int length = await channel.ReceiveAsync(new ArraySegment<byte>(delayedHeader.Buffer, start, delayedHeader.Buffer.Length - start)).ConfigureAwait(false);
                if (length == 0)
                    throw new ProtocolException(WebSocketCloseStatus.AbnormalClosure, "Channel closed while receiving header.");

                if (logLevel <= LogLevel.Info)
                {
                    socket.Write(LogLevel.Info, "WebSocket", "Received {0} bytes.", length);
                    if (logLevel <= LogLevel.Debug)
                    {
                        socket.Dump(LogLevel.Debug, "WebSocket", "Received data:", delayedHeader.Buffer, start, length);
                    }
                }

                delayedHeader = new DataBuffer<byte>(delayedHeader.Buffer, 0, start + length);
            }

            var header = new FrameHeader();
            // The first bytes set RawLength, the full header size, which controls the loop below.
            header.ReadFrom(delayedHeader.Buffer, expectMasked);

            // receive the rest of the header
            for (; delayedHeader.Length < header.RawLength; )
            {
                int start = delayedHeader.Offset + delayedHeader.Length;
                int length = await channel.ReceiveAsync(new ArraySegment<byte>(delayedHeader.Buffer, start, delayedHeader.Buffer.Length - start)).ConfigureAwait(false);
                if (length == 0)
                    throw new ProtocolException(WebSocketCloseStatus.AbnormalClosure, "Channel closed while receiving header.");

                if (logLevel <= LogLevel.Info)
                {
                    socket.Write(LogLevel.Info, "WebSocket", "Received {0} bytes.", length);
                    if (logLevel <= LogLevel.Debug)
                    {
                        socket.Dump(LogLevel.Debug, "WebSocket", "Received data:", delayedHeader.Buffer, start, length);
                    }
                }
                delayedHeader = new DataBuffer<byte>(delayedHeader.Buffer, 0, start + length);
            }

            // Parses the remaining header fields once all RawLength bytes are present.
            header.ReadRestFrom(delayedHeader.Buffer);

            // trace
            if (logLevel <= LogLevel.Info)
            {
                var description = header.Describe("Received");
                socket.Trace(LogLevel.Info, "WebSocket", description);
            }

            // Drops the header bytes; anything after them stays pending for ReceiveDataAsync.
            delayedHeader = delayedHeader.Subset(header.RawLength);
            return header;
        }

    }
}
