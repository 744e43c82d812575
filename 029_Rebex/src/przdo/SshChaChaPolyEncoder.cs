/*
 * Frames one outgoing SSH packet without a separate MAC object: the 4-byte length goes through
 * lengthCipher, the padding byte, payload and padding go through mainCipher, and poly1305 appends
 * a 16-byte tag over both. Compression and random padding come from SshEncoder, and the sequence
 * number kept by SshMacCodec is passed with nonce on every packet.
 */
using System;
using System.Security.Cryptography;

namespace przdo
{
    internal class SshChaChaPolyEncoder : SshEncoder
    {
        // chachapoly

        private wfywc poly1305;
        private readonly byte[] lengthKey;
        private readonly byte[] mainKey;
        private ljopc lengthCipher;
        private ljopc mainCipher;

        // nonce and Poly1305 key

        private readonly byte[] nonce;
        private readonly byte[] polyKey;

        public SshChaChaPolyEncoder(SshPacketCodec previous, byte[] key, int? compressionLevel) : base(previous, null, compressionLevel)
        {
            lengthKey = new byte[32];
            mainKey = new byte[32];

            // The key must hold at least 64 bytes: bytes 32 to 63 key the length cipher and bytes
            // 0 to 31 the main cipher.
            Array.Copy(key, 32, lengthKey, 0, 32);
            Array.Copy(key, 0, mainKey, 0, 32);

            nonce = new byte[12];
            polyKey = new byte[32];

            lengthCipher = ljopc.yrnqb(lengthKey, nonce, 0, wlqen.bhvcv);
            mainCipher = ljopc.yrnqb(mainKey, nonce, 0, wlqen.bhvcv);
            poly1305 = wfywc.benql();
        }

        public override int WritePacket(byte[] payload, int length, byte[] output)
        {
            // The payload now sits at offset 5. The padding below makes length + padding + 1 a
            // multiple of 8: for 10 bytes, 10 | 7 = 15 gives padding 5; for 15 bytes, 0 is raised
            // to 8, so 15 + 8 + 1 = 24.
            length = CompressPayload(payload, length, output, 0);

            // smallest padding size, round to next block size
            int padding = (length | 7) - length;

            // padding must be at least 4 bytes
            if (padding < 4)
                padding += 8;

            // encrypt packet length
            IncrementSequenceNumber();
            // IncrementSequenceNumber is used rather than ComputeMac because the tag comes from
            // poly1305. The new number is passed with nonce at offset 4 before either cipher is
            // given nonce.
            mzwzo.lktrk(nonce, 4, SequenceNumber);
            mzwzo.vogtw(output, 0, length + padding + 1);
            lengthCipher.hauts(nonce, 0);
            lengthCipher.iacad(output, 0, 4, output, 0);

            // derive Poly1305 key
            mainCipher.hauts(nonce, 0);
            // polyKey is zeroed so its 32 bytes depend only on mainCipher's output for this
            // packet's nonce.
            Array.Clear(polyKey, 0, polyKey.Length);
            mainCipher.iacad(polyKey, 0, 32, polyKey, 0);

            output[4] = (byte)padding;
            FillRandom(output, length + 5, padding);
            length += padding + 1;

            // encrypt the rest
            mainCipher.iacad(output, 4, length, output, 4);
            poly1305.vqnxg(polyKey);

            // authenticate encrypted length and the rest
            poly1305.cltej(output, 0, length + 4);

            // write MAC
            poly1305.ugctl(output.AsSpan(length + 4, 16));

            // Example: a 10-byte payload makes length 16 here, so 16 + 4 + 16 = 36 bytes are
            // written.
            return length + 4 + 16;
        }

        public override void Dispose()
        {
            lengthCipher?.Dispose();
            mainCipher?.Dispose();
            if (poly1305 != null)
                ((IDisposable)poly1305).Dispose();

            base.Dispose();
        }
    }
}
