using System;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
    /// <summary>
    /// Represents an object transferring WebSocket frame data.
    /// </summary>
    internal class ServerFrameIO : FrameIO
    {
        private readonly SendChannel channel;
        private readonly WebSocketClientOptions clientOptions;
        private readonly LoggerAdapter socket;
        private readonly CancellationToken token;
        // allocate the buffer
        private readonly byte[] buffer;

        public ServerFrameIO(SendChannel channel, WebSocketClientOptions clientOptions, LoggerAdapter socket, CancellationToken token) : base(true)
        {
            this.channel = channel;
            this.clientOptions = clientOptions;
            this.socket = socket;
            this.token = token;
            buffer = new byte[32768];
        }

        /// <summary>
        /// Sends an array of bytes.
        /// </summary>
        /// <param name="opcode">Type of the frame.</param>
        /// <param name="buffer">Data buffer to write.</param>
        /// <param name="final">Whether this is the final frame of a message.</param>
        /// <param name="compressed">Whether the payload is compressed.</param>
        public async Task SendAsync(OpcodeType opcode, DataBuffer<byte> buffer, bool final, bool compressed = false)
        {
            var logLevel = socket.Level;
            // A fresh mask is made for every frame, and the mask position is reset to match it.
            uint mask = CreateMask();
            var header = new FrameHeader(opcode, final, compressed, buffer.Length, mask);

            if (logLevel <= LogLevel.Info)
            {
                // use separate string to make it computed only once
                var s = header.Describe("Sending");
                socket.Trace(LogLevel.Info, "WebSocket", s);
                if (clientOptions.MaskPayload && (logLevel <= LogLevel.Debug))
                {
                    socket.Dump(LogLevel.Debug, "WebSocket", "Sending masked payload:", buffer);
                }
            }

            // The header goes at the start of the shared send buffer and the first payload chunk
            // follows it, so the header is sent together with the payload.
            header.WriteTo(this.buffer);

            var offset = header.RawLength;
            // With a 32768-byte buffer and a 14-byte header, at most 32754 payload bytes go out in
            // the first chunk.
            var count = Math.Min(this.buffer.Length - offset, buffer.Length);

            // copy data to the send buffer
            Mask(buffer.Buffer, buffer.Offset, this.buffer, offset, count);
            buffer = buffer.Subset(count);
            count += offset;

            while (true)
            {
                // write data
                if (logLevel <= LogLevel.Info)
                {
                    socket.Write(LogLevel.Info, "WebSocket", "Sending {0} bytes.", count);
                    if (logLevel <= LogLevel.Debug)
                    {
                        socket.Dump(LogLevel.Debug, "WebSocket", "Sending data:", this.buffer, 0, count);
                    }
                }

                // Cancellation is checked only between sends; a send already started is not
                // interrupted.
                token.ThrowIfCancellationRequested();

                // The channel may accept fewer bytes than offered, which the branch below handles.
                var sent = await channel.SendAsync((ArraySegment<byte>)new DataBuffer<byte>(this.buffer, 0, count)).ConfigureAwait(false);
                if (count == sent)
                {
                    // everything was sent
                    if (buffer.Length == 0)
                        break;

                    // Later chunks hold no header and can fill the whole buffer.
                    count = Math.Min(this.buffer.Length, buffer.Length);
                    Mask(buffer.Buffer, buffer.Offset, this.buffer, 0, count);
                    buffer = buffer.Subset(count);
                    continue;
                }

                // some data was not sent, move the remainder at the buffer start and load the data after it
                var left = count - sent;
                // Unsent bytes are already masked, so they are moved as they are and not masked
                // again; the mask position carries on with the new data after them.
                System.Array.Copy(this.buffer, sent, this.buffer, 0, left);
                // The remaining payload may be empty, giving a count of zero, in which case only
                // the leftover bytes are resent.
                count = Math.Min(this.buffer.Length - left, buffer.Length);
                Mask(buffer.Buffer, buffer.Offset, this.buffer, left, count);
                if (logLevel <= LogLevel.Info)
                {
                    socket.Write(LogLevel.Info, "WebSocket", "Some data was not sent by the underlying channel ({0} bytes). It will be included in the next packet.", left);
                }
                buffer = buffer.Subset(count);
                count += left;
            }
        }

    }
}
