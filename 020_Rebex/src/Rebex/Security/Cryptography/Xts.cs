/*
 * Encrypts and decrypts data units in XTS mode with two AES instances in ECB mode without padding.
 * The tweak key encrypts the caller's 16-byte tweak once per call, and the data key transforms the
 * blocks. Each block is XORed with its tweak, transformed and XORed again, and the tweak is
 * multiplied by alpha in GF(2^128) from one block to the next. FillTweakBuffer precomputes up to
 * 4096 bytes of successive tweaks so that many blocks pass through a single TransformBlock call,
 * and a final partial block is handled by ciphertext stealing. The data encryptor and decryptor
 * are created on first use and kept until Dispose releases every transform.
 */
using System;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
    public sealed class Xts : IDisposable
    {
        /// <summary>
        /// Low byte of the reduction polynomial x^128 + x^7 + x^2 + x + 1 (0x87), XORed into byte 0
        /// when a shift carries out of the top bit.
        /// </summary>
        private const int ReductionPolynomial = 135;
        internal const int BlockLength = 16;
        /// <summary>
        /// A multiple of BlockLength, so one fill holds up to 256 tweaks.
        /// </summary>
        private const int TweakBufferSize = 4096;

        private readonly SymmetricKeyAlgorithm _encryptionAlgorithm;
        private readonly SymmetricKeyAlgorithm _tweakAlgorithm;
        /// <summary>
        /// Created once in the constructor and used on the caller's tweak to get the first block's
        /// tweak.
        /// </summary>
        private readonly ICryptoTransform _tweakEncryptor;
        /// <summary>
        /// Holds successive tweaks laid out block by block for the current pass; every
        /// FillTweakBuffer call overwrites it, so sector calls on one instance share this buffer.
        /// </summary>
        private readonly byte[] _tweakBuffer;
        /// <summary>
        /// Created lazily by GetEncryptor and GetDecryptor so that an instance used in only one
        /// direction builds only one transform.
        /// </summary>
        private ICryptoTransform _encryptor;
        private ICryptoTransform _decryptor;

        private ICryptoTransform GetEncryptor()
        {
            if (_encryptor == null)
            {
                _encryptor = _encryptionAlgorithm.CreateEncryptor();
            }
            return _encryptor;
        }

        private ICryptoTransform GetDecryptor()
        {
            if (_decryptor == null)
            {
                _decryptor = _encryptionAlgorithm.CreateDecryptor();
            }
            return _decryptor;
        }

        /// <summary>
        /// mask is read from index 0 while input and output use their offsets, so mask must hold at
        /// least count bytes. Input and output may be the same region because each byte is read
        /// before it is written.
        /// </summary>
        private static void Xor(byte[] mask, byte[] input, int inputOffset, int count, byte[] output, int outputOffset)
        {
            for (int i = 0; i < count; i++)
            {
                output[outputOffset + i] = (byte)(input[inputOffset + i] ^ mask[i]);
            }
        }

        /// <summary>
        /// Treats the 16 bytes as a little-endian 128-bit number, shifts it left by one bit and
        /// reduces. For example, if byte 15 is 0x80 and the rest are zero, the shift drops that
        /// bit, carryOut becomes 1, and byte 0 becomes 0x87.
        /// </summary>
        private static void MultiplyByAlpha(byte[] tweak)
        {
            int carryIn = 0;
            int carryOut = 0;
            for (int i = 0; i < BlockLength; i++)
            {
                carryOut = tweak[i] >> 7 & 1;
                tweak[i] = (byte)((tweak[i] << 1) + carryIn & 255);
                carryIn = carryOut;
            }
            // -carryOut is either 0 or all ones, so the mask applies the reduction without a
            // branch.
            tweak[0] ^= (byte)(ReductionPolynomial & -carryOut);
        }

        /// <summary>
        /// Copies count/16 tweaks (count capped at 4096) into _tweakBuffer and advances tweak in
        /// place after each copy, so it is ready for the next block, then returns the bytes filled.
        /// For example, count 40 gives 2 tweaks and returns 32, leaving the remainder to the
        /// caller.
        /// </summary>
        private int FillTweakBuffer(byte[] tweak, int count)
        {
            int filled = 0;
            count = Math.Min(count, TweakBufferSize);
            count /= BlockLength;
            for (int i = 0; i < count; i++)
            {
                Array.Copy(tweak, 0, _tweakBuffer, filled, BlockLength);
                MultiplyByAlpha(tweak);
                filled += BlockLength;
            }
            return filled;
        }

        /// <summary>
        /// Stores the sector number as 16 little-endian bytes; bytes 8 to 15 are always zero, and
        /// the cast to ulong keeps the bit pattern of a negative number.
        /// </summary>
        private static byte[] SectorNumberToTweak(long sectorNumber)
        {
            ulong value = (ulong)sectorNumber;
            byte[] tweak = new byte[BlockLength];
            for (int i = 0; i < tweak.Length; i++)
            {
                tweak[i] = (byte)(value & 255ul);
                value >>= 8;
            }
            return tweak;
        }

        /// <summary>
        /// Only regions in the same array can overlap; both ranges are count bytes long because
        /// output is as long as input.
        /// </summary>
        private static bool RegionsOverlap(byte[] inputBuffer, int inputOffset, int count, byte[] outputBuffer, int outputOffset)
        {
            if (inputBuffer != outputBuffer)
            {
                return false;
            }
            if (inputOffset == outputOffset)
            {
                return true;
            }
            // For example, with count 16, offsets 0 and 10 overlap because 0+16 > 10, and offsets
            // 20 and 10 overlap because 20-16 < 10.
            return inputOffset < outputOffset && inputOffset + count > outputOffset || inputOffset > outputOffset && inputOffset - count < outputOffset;
        }

        /// <summary>
        /// Input shorter than one block is rejected because ciphertext stealing needs a full
        /// earlier block. Overlap is refused because blocks are transformed in place in output
        /// while input is still being read.
        /// </summary>
        private void ValidateArguments(byte[] tweak, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            if (tweak == null)
            {
                throw new ArgumentNullException("tweak");
            }
            if (inputBuffer == null)
            {
                throw new ArgumentNullException("inputBuffer");
            }
            if (outputBuffer == null)
            {
                throw new ArgumentNullException("outputBuffer");
            }
            if (inputOffset < 0)
            {
                throw new ArgumentOutOfRangeException("inputOffset", "Offset is out of range of valid values.");
            }
            if (outputOffset < 0)
            {
                throw new ArgumentOutOfRangeException("outputOffset", "Offset is out of range of valid values.");
            }
            if (inputCount < 0)
            {
                throw new ArgumentOutOfRangeException("inputCount", "Count is out of range of valid values.");
            }
            if (inputOffset + inputCount > inputBuffer.Length)
            {
                throw new ArgumentException("Count is greater than the number of elements from index to the end of the array.");
            }
            if (outputOffset + inputCount > outputBuffer.Length)
            {
                throw new ArgumentException("Count is greater than the number of elements from index to the end of the array.");
            }
            if (tweak.Length != BlockLength)
            {
                throw new ArgumentException("Invalid tweak length.", "tweak");
            }
            if (inputCount < BlockLength)
            {
                throw new ArgumentException("Input is too short.", "inputCount");
            }
            if (RegionsOverlap(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset))
            {
                throw new NotSupportedException("Overlapped regions are not supported.");
            }
        }

        public int BlockSize
        {
            get { return BlockLength; }
        }

        /// <summary>
        /// Each key drives its own AES instance in ECB mode with no padding, so TransformBlock
        /// handles each 16-byte block independently and the position dependence comes only from the
        /// tweaks.
        /// </summary>
        public Xts(byte[] encryptionKey, byte[] tweakingKey)
        {
            _tweakBuffer = new byte[TweakBufferSize];
            _encryptionAlgorithm = new SymmetricKeyAlgorithm(SymmetricKeyAlgorithmId.AES);
            _encryptionAlgorithm.Mode = CipherMode.ECB;
            _encryptionAlgorithm.Padding = PaddingMode.None;
            _encryptionAlgorithm.SetKey(encryptionKey);
            _tweakAlgorithm = new SymmetricKeyAlgorithm(SymmetricKeyAlgorithmId.AES);
            _tweakAlgorithm.Mode = CipherMode.ECB;
            _tweakAlgorithm.Padding = PaddingMode.None;
            _tweakAlgorithm.SetKey(tweakingKey);
            _tweakEncryptor = _tweakAlgorithm.CreateEncryptor();
        }

        /// <summary>
        /// Full blocks are processed in passes of up to 4096 bytes: fill the tweaks, XOR them in,
        /// encrypt in place in output, then XOR again. For example, 40 bytes give one pass of 32
        /// bytes and leave 8 bytes for stealing.
        /// </summary>
        public void EncryptSector(byte[] tweak, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            ValidateArguments(tweak, inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
            byte[] currentTweak = new byte[BlockLength];
            _tweakEncryptor.TransformBlock(tweak, 0, BlockLength, currentTweak, 0);
            ICryptoTransform encryptor = GetEncryptor();
            while (inputCount >= BlockLength)
            {
                int count = FillTweakBuffer(currentTweak, inputCount);
                Xor(_tweakBuffer, inputBuffer, inputOffset, count, outputBuffer, outputOffset);
                encryptor.TransformBlock(outputBuffer, outputOffset, count, outputBuffer, outputOffset);
                Xor(_tweakBuffer, outputBuffer, outputOffset, count, outputBuffer, outputOffset);
                inputOffset += count;
                outputOffset += count;
                inputCount -= count;
            }
            // Ciphertext stealing: the first inputCount bytes of the last full ciphertext block
            // move to the tail as the short final block. The leftover plaintext then overwrites
            // the front of that block, and the merged block is encrypted with currentTweak, which
            // already holds the next tweak.
            if (inputCount > 0)
            {
                Array.Copy(outputBuffer, outputOffset - BlockLength, outputBuffer, outputOffset, inputCount);
                outputOffset -= BlockLength;
                Array.Copy(inputBuffer, inputOffset, outputBuffer, outputOffset, inputCount);
                Xor(currentTweak, outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
                encryptor.TransformBlock(outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
                Xor(currentTweak, outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
            }
        }

        /// <summary>
        /// When the final block is partial, the last full block is held back from the main loop
        /// because stealing must decrypt it with the later tweak first.
        /// </summary>
        public void DecryptSector(byte[] tweak, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            ValidateArguments(tweak, inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
            byte[] currentTweak = new byte[BlockLength];
            _tweakEncryptor.TransformBlock(tweak, 0, BlockLength, currentTweak, 0);
            ICryptoTransform decryptor = GetDecryptor();
            bool stealing;
            // For example, 40 bytes reduce inputCount to 24, the loop decrypts one block and
            // leaves 8, and the 16 held-back bytes are added back afterwards.
            if (inputCount % BlockLength != 0)
            {
                stealing = true;
                inputCount -= BlockLength;
            }
            else
            {
                stealing = false;
            }
            while (inputCount >= BlockLength)
            {
                int count = FillTweakBuffer(currentTweak, inputCount);
                Xor(_tweakBuffer, inputBuffer, inputOffset, count, outputBuffer, outputOffset);
                decryptor.TransformBlock(outputBuffer, outputOffset, count, outputBuffer, outputOffset);
                Xor(_tweakBuffer, outputBuffer, outputOffset, count, outputBuffer, outputOffset);
                inputOffset += count;
                outputOffset += count;
                inputCount -= count;
            }
            if (stealing)
            {
                inputCount += BlockLength;
                // Stores the held-back block position's tweak in _tweakBuffer and advances
                // currentTweak to the following tweak, the one the stored ciphertext block was
                // encrypted with.
                FillTweakBuffer(currentTweak, BlockLength);
                Xor(currentTweak, inputBuffer, inputOffset, BlockLength, outputBuffer, outputOffset);
                decryptor.TransformBlock(outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
                Xor(currentTweak, outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
                // The front of the decrypted block becomes the short final plaintext. The tail
                // from input fills the front of the block again, rebuilding the full ciphertext
                // block, which is then decrypted with the earlier tweak held in _tweakBuffer.
                Array.Copy(outputBuffer, outputOffset, outputBuffer, outputOffset + BlockLength, inputCount - BlockLength);
                Array.Copy(inputBuffer, inputOffset + BlockLength, outputBuffer, outputOffset, inputCount - BlockLength);
                Xor(_tweakBuffer, outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
                decryptor.TransformBlock(outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
                Xor(_tweakBuffer, outputBuffer, outputOffset, BlockLength, outputBuffer, outputOffset);
            }
        }

        /// <summary>
        /// Derives the tweak from a sector number through SectorNumberToTweak; DecryptSectorNumber
        /// does the same for decryption.
        /// </summary>
        internal void EncryptSectorNumber(long sectorNumber, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            EncryptSector(SectorNumberToTweak(sectorNumber), inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
        }

        internal void DecryptSectorNumber(long sectorNumber, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            DecryptSector(SectorNumberToTweak(sectorNumber), inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
        }

        /// <summary>
        /// The data transforms stay null unless a sector was processed in that direction, which is
        /// why each field is checked before it is disposed.
        /// </summary>
        public void Dispose()
        {
            if (_decryptor != null)
            {
                _decryptor.Dispose();
            }
            if (_encryptor != null)
            {
                _encryptor.Dispose();
            }
            if (_encryptionAlgorithm != null)
            {
                _encryptionAlgorithm.Dispose();
            }
            if (_tweakEncryptor != null)
            {
                _tweakEncryptor.Dispose();
            }
            if (_tweakAlgorithm != null)
            {
                _tweakAlgorithm.Dispose();
            }
        }
    }
}
