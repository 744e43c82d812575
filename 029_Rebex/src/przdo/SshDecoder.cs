/*
 * Base for incoming packet decoders: it gets its MAC through SshMacCodec and puts a checked
 * packet's payload into payloadBuffer, either by copying it or by inflating it through gzyvs. The
 * same payloadBuffer is reused, grown when needed and returned as the payload, so its contents
 * hold only until the next packet is read. With compression on, the enabled flag is taken from a
 * previous SshDecoder.
 */
using System;
using System.Security.Cryptography;
using Rebex.IO.Compression;
using Rebex.Net;

namespace przdo
{
    internal abstract class SshDecoder : SshMacCodec
    {
        // decompression

        private readonly gzyvs decompressor;
        private bool decompressionEnabled;
        private byte[] payloadBuffer;
        private bool headerSkipped;

        public SshDecoder(SshPacketCodec previous, lhecm mac, bool compression)
            : base(previous, mac)
        {
            payloadBuffer = new byte[0];

            if (compression)
            {
                // init
                decompressor = new gzyvs();

                // take over state of the previous decoder
                if (previous is SshDecoder decoder)
                    decompressionEnabled = decoder.decompressionEnabled;
            }
        }

        public override void EnableCompression()
        {
            if (decompressor != null)
                decompressionEnabled = true;
        }

        protected int DecompressPayload(ArraySegment<byte> packet, out byte[] payload, int length)
        {
            // no decompression
            if (!decompressionEnabled)
            {
                // allocate new buffer
                if (payloadBuffer.Length < length)
                    payloadBuffer = new byte[(length + 8191) & ~4095];

                // Example of the growth rule above: length 100 gives (100 + 8191) & ~4095 = 8192,
                // and 5000 gives 12288, so a new buffer is always at least 4096 bytes longer than
                // needed.
                Array.Copy(packet.Array, packet.Offset + PacketOverheadMax, payloadBuffer, 0, length);

                payload = payloadBuffer;
                return length;
            }

            try
            {
                // push compressed data
                if (!headerSkipped)  // the first compressed packet starts with a zlib header
                {
                    // The first two bytes of the first compressed payload are the zlib header, and
                    // they are not given to the inflater.
                    decompressor.SetInput(packet.Array, packet.Offset + PacketOverheadMax + 2, length - 2, default(BlockFlag));  // skip zlib header -- first two bytes
                    headerSkipped = true;
                }
                else
                    decompressor.SetInput(packet.Array, packet.Offset + PacketOverheadMax, length, default(BlockFlag));

                // read stream
                for (int n = 0; ;)
                {
                    // Output is collected from offset n until the inflater asks for new input,
                    // meaning this packet's data is used up. An empty starting buffer grows to
                    // 4096 bytes on the first pass.
                    n += decompressor.Process(payloadBuffer, n, payloadBuffer.Length - n);
                    if (decompressor.State == CompressorState.NewInput)
                    {
                        payload = payloadBuffer;
                        return n;
                    }

                    // decompressed packet does not fit, enlarge the buffer
                    if (n == payloadBuffer.Length)
                    {
                        byte[] previousBuffer = payloadBuffer;
                        payloadBuffer = new byte[(n + 8191) & ~4095];
                        Array.Copy(previousBuffer, 0, payloadBuffer, 0, n);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SshException(Rebex.Net.Internal.SshDisconnectReason.CompressionError, SshMessages.DecompressionError, ex);
            }
        }

        /// <summary>
        /// Decoders only read packets.
        /// </summary>
        public override int WritePacket(byte[] payload, int length, byte[] output) => throw new NotSupportedException();
    }
}
