/*
 * Seals one outgoing SSH-style packet with ChaCha20 and Poly1305. EncodePacket compresses and pads
 * the payload. It encrypts the 4-byte length with a cipher keyed by one key half, and the
 * padding-length byte, payload and padding with a cipher keyed by the other half. It then appends
 * a Poly1305 tag over both ciphertexts. The cipher and MAC objects are built on the first packet
 * and reinitialized for later ones; Clear disposes them.
 */
using System;
using System.Runtime.CompilerServices;
using Rebex.Helpers;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Symmetric;
using Rebex.Utils;

namespace Rebex.Net
{
    internal class ChachaPolyConnectionStateEncrypt : ConnectionStateWrite
    {
        /// <summary>
        /// Bytes 32..63 of the key, used only to encrypt the length field.
        /// </summary>
        private readonly byte[] _K_1;
        /// <summary>
        /// Bytes 0..31 of the key; this cipher yields the Poly1305 key and encrypts the packet
        /// body.
        /// </summary>
        private readonly byte[] _K_2;
        /// <summary>
        /// Bytes 4..11 hold the current sequence number and bytes 0..3 stay zero; both ciphers use
        /// it.
        /// </summary>
        private readonly byte[] _nonce;
        private readonly byte[] _polyKey;
        private Poly1305Base? _poly1305;
        private ChaCha20TransformBase? _chacha20TransformK1;
        private ChaCha20TransformBase? _chacha20TransformK2;
        public ChachaPolyConnectionStateEncrypt(ConnectionStateBase previousState, byte[] key, int? compressionLevel)
            : base(previousState, null, compressionLevel)
        {
            _K_1 = new byte[32];
            _K_2 = new byte[32];
            Array.Copy(key, 32, _K_1, 0, 32);
            Array.Copy(key, 0, _K_2, 0, 32);
            _nonce = new byte[12];
            _polyKey = new byte[32];
            _chacha20TransformK1 = null;
            _chacha20TransformK2 = null;
            _poly1305 = null;
        }
        public override int EncodePacket(byte[] source, int count, byte[] destination)
        {
            count = Compress(source, count, destination, 0);
            // Pads so that count + 1 + padding is a multiple of 8, with at least 4 padding bytes:
            // count 10 gives 15 - 10 = 5, while count 15 gives 0, which is raised to 8.
            int paddingLength = (count | 7) - count;
            if (paddingLength < 4)
            {
                paddingLength += 8;
            }
            // The sequence is advanced before it is written into the nonce, so each packet is
            // encrypted under a new sequence value.
            IncrementSequence();
            ByteArrayHelper.WriteInt64(_nonce, 4, Sequence);
            ByteArrayHelper.WriteInt32(destination, 0, count + 1 + paddingLength);
            if (_chacha20TransformK1 == null)
            {
                _chacha20TransformK1 = ChaCha20TransformBase.Create(_K_1, _nonce, initialBlock: 0);
            }
            else
            {
                _chacha20TransformK1.Reinitialize(_nonce);
            }
            _chacha20TransformK1.TransformFinalBlock(destination, 0, 4, destination, 0);
            if (_chacha20TransformK2 == null)
            {
                _chacha20TransformK2 = ChaCha20TransformBase.Create(_K_2, _nonce, initialBlock: 0);
            }
            else
            {
                _chacha20TransformK2.Reinitialize(_nonce);
            }
            // Zeroing first makes the encrypted buffer equal to the raw keystream, which becomes
            // the Poly1305 key.
            Array.Clear(_polyKey, 0, _polyKey.Length);
            _chacha20TransformK2.TransformFinalBlock(_polyKey, 0, 32, _polyKey, 0);
            destination[4] = (byte)paddingLength;
            ArrayUtils.RandomFill(destination, count + 5, paddingLength);
            count += paddingLength + 1;
            _chacha20TransformK2.TransformFinalBlock(destination, 4, count, destination, 4);

            if (_poly1305 == null)
            {
                _poly1305 = Poly1305Base.Create(_polyKey);
            }
            else
            {
                _poly1305.ReInitialize(_polyKey);
            }
            // The tag covers the encrypted length and body, bytes 0 through count + 3, and is
            // written right after them; the packet is 4 + body + 16 bytes.
            _poly1305.Process(destination, 0, count + 4);
            _poly1305.GetHash(destination.AsSpan(count + 4, 16));
            return count + 4 + 16;
        }

        public override void Clear()
        {
            _chacha20TransformK1?.Dispose();
            _chacha20TransformK2?.Dispose();
            ((IDisposable)_poly1305)?.Dispose();
            base.Clear();
        }
    }
}
