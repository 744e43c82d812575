using System;

using Rebex;
using Rebex.Net;

namespace jikdl {

    /// <summary>
    /// Reads data from a websocket.
    /// </summary>
    internal class FrameReader : FrameChannel {

        private const int BufferSize = 32768;

        private readonly ignjt channel;
        private readonly xaarx log;
        private eqzhb<byte> buffered;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameReader"/> class.
        /// </summary>
        public FrameReader(ignjt channel, xaarx log)
            : base(false) {
            this.channel = channel;
            this.log = log;
            // One fixed 32 KiB buffer holds header bytes and any payload bytes that arrived with
            // them; it is reused for every header.
            this.buffered = new eqzhb<byte>(new byte[FrameReader.BufferSize], 0, 0);
        }

        /// <summary>
        /// Receives data from the websocket into the specified buffer, up to the buffer length.
        /// </summary>
        /// <param name="buffer">The buffer to receive the data.</param>
        /// <returns>
        /// A task that represents the asynchronous operation,
        /// whose result is the number of bytes read.
        /// </returns>
        public async zdqhv<int> ReceiveAsync(eqzhb<byte> buffer) {
            int total = 0;
            // Bytes already read past the last header are handed out before the channel is read
            // again, so none are lost.
            if (this.buffered.vzzbs > 0) {
                int count = Math.Min(buffer.vzzbs, this.buffered.vzzbs);
                Array.Copy(this.buffered.skuwq, this.buffered.xrjwz, buffer.skuwq, buffer.xrjwz, count);
                buffer = buffer.urqzy(count);
                this.buffered = this.buffered.urqzy(count);
                total += count;
            }
            // Nothing more is read from the channel once the buffered bytes fill the request, so
            // the call does not block needlessly.
            if (buffer.vzzbs <= 0)
                return total;
            int received = await xafix.nifnq<int>(this.channel.gfsnn((ArraySegment<byte>)buffer), false);
            total += received;
            return total;
        }

        /// <summary>
        /// Receives data from the websocket up to the specified length.
        /// </summary>
        /// <param name="length">The number of bytes to receive.</param>
        /// <returns>A task that represents the asynchronous operation,
        /// whose result is the received data.</returns>
        /// <exception cref="prrey">The connection was closed before
        /// the requested amount of data could be acquired.</exception>
        public async zdqhv<Byte[]> ReceiveExactAsync(int length) {
            Byte[] result = new Byte[length];
            eqzhb<byte> remaining = new eqzhb<byte>(result);
            while (remaining.vzzbs > 0) {
                int received = await xafix.nifnq<int>(this.ReceiveAsync(remaining), false);
                // A zero-byte read means the peer closed; 1006 is the close status for an abnormal
                // closure.
                if (received == 0)
                    throw new prrey((WebSocketCloseStatus)1006, "Channel closed while receiving data.");
                remaining = remaining.urqzy(received);
            }
            return result;
        }

        /// <summary>
        /// Receives the next websocket frame header.
        /// </summary>
        public async zdqhv<FrameHeader> ReceiveHeaderAsync() {
            // Unconsumed bytes are moved to the front so the header always starts at offset 0,
            // which ParseStart and ParseRest assume.
            if (this.buffered.vzzbs > 0) {
                Array.Copy(this.buffered.skuwq, this.buffered.xrjwz, this.buffered.skuwq, 0, this.buffered.vzzbs);
                this.buffered = new eqzhb<byte>(this.buffered.skuwq, 0, this.buffered.vzzbs);
            }
            else {
                this.buffered = new eqzhb<byte>(this.buffered.skuwq, 0, 0);
            }

            // At least two bytes are needed before the full header length can be known.
            while (this.buffered.vzzbs < FrameHeader.MinLength) {
                int start = this.buffered.xrjwz + this.buffered.vzzbs;
                // Each read fills the free tail of the buffer, and it may also pull in payload
                // bytes; those stay buffered for ReceiveAsync.
                int received = await xafix.nifnq<int>(this.channel.gfsnn(new ArraySegment<byte>(this.buffered.skuwq, start, this.buffered.skuwq.Length - start)), false);
                if (received == 0)
                    throw new prrey((WebSocketCloseStatus)1006, "Channel closed while receiving header.");
                this.buffered = new eqzhb<byte>(this.buffered.skuwq, 0, start + received);
            }

            FrameHeader header = new FrameHeader();
            header.ParseStart(this.buffered.skuwq);

            // The largest header is 14 bytes, so it always fits in the 32 KiB buffer.
            while (this.buffered.vzzbs < header.HeaderLength) {
                int start = this.buffered.xrjwz + this.buffered.vzzbs;
                int received = await xafix.nifnq<int>(this.channel.gfsnn(new ArraySegment<byte>(this.buffered.skuwq, start, this.buffered.skuwq.Length - start)), false);
                if (received == 0)
                    throw new prrey((WebSocketCloseStatus)1006, "Channel closed while receiving header.");
                this.buffered = new eqzhb<byte>(this.buffered.skuwq, 0, start + received);
            }

            header.ParseRest(this.buffered.skuwq);
            // Only the header is consumed; any payload bytes read with it stay buffered.
            this.buffered = this.buffered.urqzy(header.HeaderLength);
            // The description is only built when Info messages would be logged, which avoids
            // string formatting on every frame.
            if (this.log.Level <= LogLevel.Info) {
                String text = header.Describe("Received");
                this.log.lqkid(LogLevel.Info, "WebSocket", text);
            }
            return header;
        }

    }

}
