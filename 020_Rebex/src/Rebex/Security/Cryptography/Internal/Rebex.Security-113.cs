/*
 * Exposes HKDF as extract, expand and combined derive operations. Each comes in a byte-array form
 * that returns a new array and an ArraySegment form that writes into the caller's buffer. The
 * public methods check their own arguments and pass SensitiveMemory views to three private core
 * methods. The cores validate the hash algorithm, key size and output size before calling
 * HkdfCore. Each core returns the computed material and also copies it into the caller's buffer
 * when a nonempty output buffer or a prk buffer is supplied. The array forms signal that there is
 * no buffer by passing an empty or null target.
 */
using System;

namespace Rebex.Security.Cryptography.Internal
{
    /// <summary>
    /// Performs key derivation using the HMAC-based extract-and-expand key derivation function (RFC 5869).
    /// </summary>
    public static class Hkdf
    {
        /// <summary>
        /// Message templates; the ones with placeholders are filled through StringHelper.Format
        /// with the argument name, sizes or limits.
        /// </summary>
        private const string UnsupportedHashAlgorithmMessage = "Hash algorithm is not supported.";
        private const string EmptyIkmMessage = "Input keying material must have a length greater than 0.";
        private const string PrkTooShortMessage = "Argument 'prk' must be at least {0} bytes long.";
        private const string EmptyArgumentMessage = "Argument '{0}' must have a size greater than 0.";
        private const string ArgumentSizeOutOfRangeMessage = "Argument '{0}' must have a size between 1 and {1}. Current size: {2}.";

        /// <summary>
        /// Performs the 'extract' step and returns the pseudo-random key.
        /// </summary>
        public static byte[] Extract(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, byte[] ikm, byte[] salt = null)
        {
            if (ikm == null)
            {
                throw new ArgumentNullException("ikm");
            }
            if (ikm.Length == 0)
            {
                throw new ArgumentException(EmptyIkmMessage, "ikm");
            }
            // A null salt is passed on as an empty one.
            SensitiveMemory<byte> saltMemory = SensitiveMemory.Create<byte>(salt ?? ByteArrays.Empty);
            // A null prk tells ExtractCore not to copy anything; the key it returns becomes the
            // result array.
            return ExtractCore(hashAlgorithm, (SensitiveMemory<byte>)new ArraySegment<byte>(ikm), saltMemory, null).ToArray();
        }

        /// <summary>
        /// Performs the 'extract' step, writes the pseudo-random key to <paramref name="prk" /> and returns its length.
        /// </summary>
        public static int Extract(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, ArraySegment<byte> ikm, ArraySegment<byte> salt, ArraySegment<byte> prk)
        {
            if (ikm.Count == 0)
            {
                throw new ArgumentException(EmptyIkmMessage, "ikm");
            }
            // Returns the length of the extracted key, which tells how many leading bytes of prk
            // now hold it; this can be less than prk.Count.
            return ExtractCore(hashAlgorithm, (SensitiveMemory<byte>)ikm, (SensitiveMemory<byte>)salt, (SensitiveMemory<byte>)prk).Length;
        }

        /// <summary>
        /// Performs the 'expand' step and returns the output keying material.
        /// </summary>
        public static byte[] Expand(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, byte[] prk, int outputLength, byte[] info = null)
        {
            if (prk == null)
            {
                throw new ArgumentNullException("prk");
            }
            // A null info is treated as empty.
            ArraySegment<byte> infoSegment = new ArraySegment<byte>(info ?? ByteArrays.Empty);
            // The empty output segment makes ExpandCore skip its copy, so only outputLength sets
            // the size, and errors name "outputLength".
            return ExpandCore(hashAlgorithm, (SensitiveMemory<byte>)new ArraySegment<byte>(prk), (SensitiveMemory<byte>)new ArraySegment<byte>(ByteArrays.Empty), (SensitiveMemory<byte>)infoSegment, "outputLength", outputLength).ToArray();
        }

        /// <summary>
        /// Performs the 'expand' step and writes the output keying material to <paramref name="output" />.
        /// </summary>
        public static void Expand(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, ArraySegment<byte> prk, ArraySegment<byte> output, ArraySegment<byte> info)
        {
            if (output.Count == 0)
            {
                throw new ArgumentException(StringHelper.Format(EmptyArgumentMessage, "output"), "output");
            }
            // The requested length is the buffer's full Count, so the output keying material fills
            // the whole segment.
            ExpandCore(hashAlgorithm, (SensitiveMemory<byte>)prk, (SensitiveMemory<byte>)output, (SensitiveMemory<byte>)info, "output", output.Count);
        }

        /// <summary>
        /// Performs both the 'extract' and 'expand' steps and returns the output keying material.
        /// </summary>
        public static byte[] DeriveKey(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, byte[] ikm, int outputLength, byte[] salt = null, byte[] info = null)
        {
            if (ikm == null)
            {
                throw new ArgumentNullException("ikm");
            }
            if (ikm.Length == 0)
            {
                throw new ArgumentException(EmptyIkmMessage, "ikm");
            }
            // A null salt or info is treated as an empty array.
            byte[] saltBytes = salt ?? ByteArrays.Empty;
            byte[] infoBytes = info ?? ByteArrays.Empty;
            // Passes an empty output, so DeriveKeyCore only returns the material without copying
            // it anywhere.
            return DeriveKeyCore(hashAlgorithm, (SensitiveMemory<byte>)ikm, (SensitiveMemory<byte>)saltBytes, (SensitiveMemory<byte>)infoBytes, SensitiveMemory<byte>.Empty, "outputLength", outputLength).ToArray();
        }

        /// <summary>
        /// Performs both the 'extract' and 'expand' steps and writes the output keying material to <paramref name="output" />.
        /// </summary>
        public static void DeriveKey(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, ArraySegment<byte> ikm, ArraySegment<byte> output, ArraySegment<byte> salt, ArraySegment<byte> info)
        {
            if (ikm.Count == 0)
            {
                throw new ArgumentException(EmptyIkmMessage, "ikm");
            }
            // output.Count serves as both the requested length and the copy target; a zero Count
            // fails inside DeriveKeyCore.
            DeriveKeyCore(hashAlgorithm, (SensitiveMemory<byte>)ikm, (SensitiveMemory<byte>)salt, (SensitiveMemory<byte>)info, (SensitiveMemory<byte>)output, "output", output.Count);
        }

        /// <summary>
        /// Checks the algorithm, and the prk size when a prk buffer is given, before any hashing,
        /// so a buffer that is too small fails without doing work. For example, a hash size of 32
        /// with a 20-byte prk throws, while a 48-byte prk receives the key at its start. The key is
        /// returned whether or not it was copied.
        /// </summary>
        private static SensitiveMemory<byte> ExtractCore(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, SensitiveMemory<byte> ikm, SensitiveMemory<byte> salt, SensitiveMemory<byte>? prk)
        {
            if (!HashAlgorithms.IsSupported(hashAlgorithm))
            {
                throw new ArgumentException(UnsupportedHashAlgorithmMessage, "hashingAlgorithmId");
            }
            int hashSize = HashAlgorithms.GetHashSize(hashAlgorithm).Value;
            bool hasPrk = prk.HasValue;
            if (hasPrk)
            {
                if (prk.Value.Length < hashSize)
                {
                    throw new ArgumentException(StringHelper.Format(PrkTooShortMessage, hashSize), "prk");
                }
            }
            PseudoRandomKey key = HkdfCore.Extract(salt, new InputKeyMaterial(ikm), hashSize, hashAlgorithm);
            if (hasPrk)
            {
                key.Key.CopyTo(prk.Value);
            }
            return (SensitiveMemory<byte>)key;
        }

        private static SensitiveMemory<byte> ExpandCore(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, SensitiveMemory<byte> prk, SensitiveMemory<byte> output, SensitiveMemory<byte> info, string argumentName, int outputLength)
        {
            // Checks run in this order: a positive length, a supported algorithm, a prk at least
            // one hash long, then the HkdfCore.GetMaxOutputLength limit for that hash size.
            if (outputLength <= 0)
            {
                throw new ArgumentException(argumentName, StringHelper.Format(EmptyArgumentMessage, argumentName));
            }
            if (!HashAlgorithms.IsSupported(hashAlgorithm))
            {
                throw new ArgumentException(UnsupportedHashAlgorithmMessage, "hashingAlgorithmId");
            }
            int hashSize = HashAlgorithms.GetHashSize(hashAlgorithm).Value;
            // A prk longer than hashSize is accepted and passed to HkdfCore whole.
            if (prk.Length < hashSize)
            {
                throw new ArgumentException(StringHelper.Format(PrkTooShortMessage, hashSize), "prk");
            }
            int maxLength = HkdfCore.GetMaxOutputLength(hashSize);
            if (outputLength > maxLength)
            {
                throw new ArgumentException(StringHelper.Format(ArgumentSizeOutOfRangeMessage, argumentName, maxLength, outputLength), argumentName);
            }
            HkdfOutput result = HkdfCore.Expand(new PseudoRandomKey(prk), info, hashSize, outputLength, hashAlgorithm);
            // Copies only when the caller supplied a nonempty output buffer; the array overload
            // passes an empty one.
            if (output.Length != 0)
            {
                result.OutputKeyMaterial.CopyTo(output);
            }
            return result.OutputKeyMaterial;
        }

        /// <summary>
        /// Runs the same checks as ExpandCore except the prk length, because the pseudo-random key
        /// comes straight from HkdfCore.Extract inside this call and is passed to Expand without
        /// being returned or stored.
        /// </summary>
        private static SensitiveMemory<byte> DeriveKeyCore(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, SensitiveMemory<byte> ikm, SensitiveMemory<byte> salt, SensitiveMemory<byte> info, SensitiveMemory<byte> output, string argumentName, int outputLength)
        {
            if (outputLength <= 0)
            {
                throw new ArgumentException(argumentName, StringHelper.Format(EmptyArgumentMessage, argumentName));
            }
            if (!HashAlgorithms.IsSupported(hashAlgorithm))
            {
                throw new ArgumentException(UnsupportedHashAlgorithmMessage, "hashingAlgorithmId");
            }
            int hashSize = HashAlgorithms.GetHashSize(hashAlgorithm).Value;
            int maxLength = HkdfCore.GetMaxOutputLength(hashSize);
            if (outputLength > maxLength)
            {
                throw new ArgumentException(StringHelper.Format(ArgumentSizeOutOfRangeMessage, argumentName, maxLength, outputLength), argumentName);
            }
            HkdfOutput result = HkdfCore.Expand(HkdfCore.Extract(salt, new InputKeyMaterial(ikm), hashSize, hashAlgorithm), info, hashSize, outputLength, hashAlgorithm);
            if (output.Count != 0)
            {
                result.OutputKeyMaterial.CopyTo(output);
            }
            return result.OutputKeyMaterial;
        }
    }
}
