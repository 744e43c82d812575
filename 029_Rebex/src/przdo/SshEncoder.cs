/*
 * Base for outgoing packet encoders. It places the payload in output after 5 bytes of header
 * space, deflating it first once compression is enabled, and supplies random bytes for padding.
 * The first compressed packet gets a two-byte zlib header written here. Each compressed packet
 * passes BlockFlag.FlushBlock and must leave the compressor waiting for new input. The reading
 * members throw because an encoder only writes.
 */
using System;
using System.Security.Cryptography;
using Rebex.IO.Compression;
using Rebex.Net;

namespace przdo
{
    internal abstract class SshEncoder : SshMacCodec
    {
        // compression

        private readonly DeflateCompressor compressor;

        private bool compressionEnabled;

        private bool headerWritten;

        // padding

        private RandomNumberGenerator random;

        public SshEncoder(SshPacketCodec previous, lhecm mac, int? compressionLevel)
            : base(previous, mac)
        {
            // Without a level no compressor exists, so EnableCompression stays a no-op.
            if (compressionLevel.HasValue)
            {
                // init
                compressor = new DeflateCompressor(compressionLevel.Value);

                // take over state of the previous encoder
                if (previous is SshEncoder encoder)
                    compressionEnabled = encoder.compressionEnabled;
            }

            // padding
            random = RandomNumberGenerator.Create();
        }

        /// <summary>
        /// Encoders report 0 because no read block applies to them.
        /// </summary>
        public override int BlockSize => 0;

        public override void EnableCompression()
        {
            if (compressor != null)
                compressionEnabled = true;
        }

        public override int DecryptFirstBlock(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        public override int ReadHeader(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        public override int ReadPacket(ArraySegment<byte> packet, out byte[] payload) => throw new NotSupportedException();

        protected void FillRandom(byte[] buffer, int offset, int count)
        {
            random.GetBytes(buffer, offset, count);
        }

        protected int CompressPayload(byte[] payload, int length, byte[] output, int offset)
        {
            if (compressionEnabled)
            {
                try
                {
                    compressor.SetInput(payload, 0, length, BlockFlag.FlushBlock);

                    if (!headerWritten)  // the first compressed packet starts with a zlib header
                    {
                        // zlib-compatible header
                        //
                        //   header: 0x78 (deflate algorithm, maximum window size), 0x9c (no dictionary, default compression level)

                        // header
                        output[offset + PacketOverheadMax + 0] = 0x78;
                        output[offset + PacketOverheadMax + 1] = 0x9c;

                        // The space offered runs from after the header bytes to the end of output.
                        // The result counts only deflate output, so the 2 header bytes are added
                        // back.
                        length = compressor.Process(output, offset + PacketOverheadMax + 2, output.Length - PacketOverheadMax - 2 - offset);
                        length += 2; // header

                        headerWritten = true;
                    }
                    else
                        length = compressor.Process(output, offset + PacketOverheadMax, output.Length - PacketOverheadMax - offset);

                    // Any other state means the compressor had not finished with this packet's
                    // input when the output space ran out, which is reported as a compression
                    // error.
                    if (compressor.State != CompressorState.NewInput)
                        throw new SshException(Rebex.Net.Internal.SshDisconnectReason.Unspecified, SshMessages.CompressionError, new InvalidOperationException(SshMessages.InvalidDecoderState));
                }
                catch (Exception ex)
                {
                    throw new SshException(Rebex.Net.Internal.SshDisconnectReason.Unspecified, SshMessages.CompressionError, ex);
                }
            }
            else
                Array.Copy(payload, 0, output, offset + PacketOverheadMax, length);

            // The result is the byte count now at offset + 5: the compressed size including any
            // header, or the unchanged length when the payload was copied.
            return length;
        }

        public override void Dispose()
        {
            // padding
            random.Dispose();

            base.Dispose();
        }
    }
}
