/*
 * Implements HKDF key derivation as public wrappers over HkdfFunctionsCore. Extract turns input
 * keying material and a salt into a pseudorandom key, Expand stretches a pseudorandom key plus
 * info into output of a requested length, and DeriveKey runs both steps in one call. Each
 * operation has two forms: one takes arrays and returns a new array, the other takes ArraySegments
 * and writes into a buffer the caller supplies. The public forms check null or empty input, then
 * hand off to a private core method that checks the hash algorithm, the prk size and the maximum
 * output length before calling the core functions.
 */
using System;
using Rebex.Utils;
using HkdfCore = Rebex.Security.Cryptography.HkdfFunctionsCore;
using InputKeyMaterial = Rebex.Security.Cryptography.InputKeyingMaterial;
using ExpandResult = Rebex.Security.Cryptography.OutputKeyingMaterial;

namespace Rebex.Security.Cryptography
{
    public static class HKDF
    {
        private const string HashNotSupportedMessage = "Hash algorithm is not supported.";
        private const string EmptyIkmMessage = "Input keying material must have a length greater than 0.";
        /// <summary>
        /// Formatted with the hash length in bytes, which is the smallest size a pseudorandom key
        /// or prk buffer may have.
        /// </summary>
        private const string PrkTooShortMessage = "Argument 'prk' must be at least {0} bytes long.";
        private const string EmptyArgumentMessage = "Argument '{0}' must have a size greater than 0.";
        /// <summary>
        /// Placeholders are the argument name, the largest allowed length and the length that was
        /// requested.
        /// </summary>
        private const string ArgumentSizeMessage = "Argument '{0}' must have a size between 1 and {1}. Current size: {2}.";

        /// <summary>
        /// Returns a new array holding the pseudorandom key; a null salt is passed on as an empty
        /// salt.
        /// </summary>
        public static byte[] Extract(HashingAlgorithmId hashingAlgorithmId, byte[] ikm, byte[] salt = null)
        {
            if (ikm == null)
            {
                throw new ArgumentNullException("ikm");
            }
            if (ikm.Length == 0)
            {
                throw new ArgumentException(EmptyIkmMessage, "ikm");
            }
            ArrayView<byte> saltSegment = (ArrayView<byte>)(salt ?? CommonConstants.EMPTY_ARRAY);
            // Passing null for prk tells ExtractCore to skip the copy step and only return the key
            // it computed.
            return ExtractCore(hashingAlgorithmId, (ArrayView<byte>)new ArraySegment<byte>(ikm), saltSegment, null).ToArray();
        }

        /// <summary>
        /// Writes the pseudorandom key into the start of prk, which must hold at least one hash
        /// length, and returns the key's length rather than prk's size.
        /// </summary>
        public static int Extract(HashingAlgorithmId hashingAlgorithmId, ArraySegment<byte> ikm, ArraySegment<byte> salt, ArraySegment<byte> prk)
        {
            if (ikm.Count == 0)
            {
                throw new ArgumentException(EmptyIkmMessage, "ikm");
            }
            return ExtractCore(hashingAlgorithmId, (ArrayView<byte>)ikm, (ArrayView<byte>)salt, (ArrayView<byte>)prk).Count;
        }

        /// <summary>
        /// Returns a new array of outputLength bytes; a null info counts as empty.
        /// </summary>
        public static byte[] Expand(HashingAlgorithmId hashingAlgorithmId, byte[] prk, int outputLength, byte[] info = null)
        {
            if (prk == null)
            {
                throw new ArgumentNullException("prk");
            }
            ArraySegment<byte> infoSegment = new ArraySegment<byte>(info ?? CommonConstants.EMPTY_ARRAY);
            // An empty output view tells ExpandCore not to copy, so the result comes back only
            // through the returned key.
            return ExpandCore(hashingAlgorithmId, (ArrayView<byte>)new ArraySegment<byte>(prk), (ArrayView<byte>)new ArraySegment<byte>(CommonConstants.EMPTY_ARRAY), (ArrayView<byte>)infoSegment, "outputLength", outputLength).ToArray();
        }

        /// <summary>
        /// output.Count is the number of bytes derived, so the whole segment is filled and its size
        /// must lie between 1 and the maximum that ExpandCore allows.
        /// </summary>
        public static void Expand(HashingAlgorithmId hashingAlgorithmId, ArraySegment<byte> prk, ArraySegment<byte> output, ArraySegment<byte> info)
        {
            if (output.Count == 0)
            {
                throw new ArgumentException(StringUtil.Format(EmptyArgumentMessage, "output"), "output");
            }
            ExpandCore(hashingAlgorithmId, (ArrayView<byte>)prk, (ArrayView<byte>)output, (ArrayView<byte>)info, "output", output.Count);
        }

        /// <summary>
        /// Runs extract and then expand in one call and returns a new outputLength-byte array; null
        /// salt and info count as empty.
        /// </summary>
        public static byte[] DeriveKey(HashingAlgorithmId hashingAlgorithmId, byte[] ikm, int outputLength, byte[] salt = null, byte[] info = null)
        {
            if (ikm == null)
            {
                throw new ArgumentNullException("ikm");
            }
            if (ikm.Length == 0)
            {
                throw new ArgumentException(EmptyIkmMessage, "ikm");
            }
            byte[] saltBytes = salt ?? CommonConstants.EMPTY_ARRAY;
            byte[] infoBytes = info ?? CommonConstants.EMPTY_ARRAY;
            // ArrayView<byte>.Empty as output makes DeriveKeyCore skip the copy and return the key
            // alone.
            return DeriveKeyCore(hashingAlgorithmId, (ArrayView<byte>)ikm, (ArrayView<byte>)saltBytes, (ArrayView<byte>)infoBytes, ArrayView<byte>.Empty, "outputLength", outputLength).ToArray();
        }

        /// <summary>
        /// Derives output.Count bytes directly into output; an empty output is caught by the length
        /// check in DeriveKeyCore.
        /// </summary>
        public static void DeriveKey(HashingAlgorithmId hashingAlgorithmId, ArraySegment<byte> ikm, ArraySegment<byte> output, ArraySegment<byte> salt, ArraySegment<byte> info)
        {
            if (ikm.Count == 0)
            {
                throw new ArgumentException(EmptyIkmMessage, "ikm");
            }
            DeriveKeyCore(hashingAlgorithmId, (ArrayView<byte>)ikm, (ArrayView<byte>)salt, (ArrayView<byte>)info, (ArrayView<byte>)output, "output", output.Count);
        }

        /// <summary>
        /// Shared by both Extract forms. When prk has a value, its size is checked before any
        /// hashing so a short buffer fails early, and the computed key is copied into it
        /// afterwards.
        /// </summary>
        private static ArrayView<byte> ExtractCore(HashingAlgorithmId hashingAlgorithmId, ArrayView<byte> ikm, ArrayView<byte> salt, ArrayView<byte>? prk)
        {
            if (!HashingAlgorithm.IsSupported(hashingAlgorithmId))
            {
                throw new ArgumentException(HashNotSupportedMessage, "hashingAlgorithmId");
            }
            // The hash length is both the key size passed to the core Extract and the minimum prk
            // size.
            int hashLength = HashingAlgorithm.GetHashLength(hashingAlgorithmId).Value;
            bool hasPrk = prk.HasValue;
            if (hasPrk)
            {
                if (prk.Value.Count < hashLength)
                {
                    throw new ArgumentException(StringUtil.Format(PrkTooShortMessage, hashLength), "prk");
                }
            }
            PseudoRandomKey key = HkdfCore.Extract(salt, new InputKeyMaterial(ikm), hashLength, hashingAlgorithmId);
            if (hasPrk)
            {
                // Only the first hash-length bytes of prk are written; the returned view is the
                // key itself, not prk.
                key.Key.CopyTo(prk.Value);
            }
            return (ArrayView<byte>)key;
        }

        /// <summary>
        /// Checks run in this order: positive length, supported hash, prk at least one hash long,
        /// length no more than the core maximum. Length errors name lengthName, so the caller's own
        /// parameter, outputLength or output, appears in the message.
        /// </summary>
        private static ArrayView<byte> ExpandCore(HashingAlgorithmId hashingAlgorithmId, ArrayView<byte> prk, ArrayView<byte> output, ArrayView<byte> info, string lengthName, int length)
        {
            if (length <= 0)
            {
                throw new ArgumentException(StringUtil.Format(EmptyArgumentMessage, lengthName), lengthName);
            }
            if (!HashingAlgorithm.IsSupported(hashingAlgorithmId))
            {
                throw new ArgumentException(HashNotSupportedMessage, "hashingAlgorithmId");
            }
            int hashLength = HashingAlgorithm.GetHashLength(hashingAlgorithmId).Value;
            if (prk.Count < hashLength)
            {
                throw new ArgumentException(StringUtil.Format(PrkTooShortMessage, hashLength), "prk");
            }
            // The largest output the core Expand permits depends only on the hash length.
            int maxLength = HkdfCore.CalculateMaxAllowedOutputKeyMaterialSize(hashLength);
            if (length > maxLength)
            {
                throw new ArgumentException(StringUtil.Format(ArgumentSizeMessage, lengthName, maxLength, length), lengthName);
            }
            ExpandResult result = HkdfCore.Expand(new PseudoRandomKey(prk), info, hashLength, length, hashingAlgorithmId);
            // An empty output view means the caller wants only the returned key.
            if (output.Count != 0)
            {
                result.Key.CopyTo(output);
            }
            return result.Key;
        }

        /// <summary>
        /// No prk size check is needed here because the pseudorandom key comes straight from the
        /// core Extract with the hash length.
        /// </summary>
        private static ArrayView<byte> DeriveKeyCore(HashingAlgorithmId hashingAlgorithmId, ArrayView<byte> ikm, ArrayView<byte> salt, ArrayView<byte> info, ArrayView<byte> output, string lengthName, int length)
        {
            if (length <= 0)
            {
                throw new ArgumentException(StringUtil.Format(EmptyArgumentMessage, lengthName), lengthName);
            }
            if (!HashingAlgorithm.IsSupported(hashingAlgorithmId))
            {
                throw new ArgumentException(HashNotSupportedMessage, "hashingAlgorithmId");
            }
            int hashLength = HashingAlgorithm.GetHashLength(hashingAlgorithmId).Value;
            int maxLength = HkdfCore.CalculateMaxAllowedOutputKeyMaterialSize(hashLength);
            if (length > maxLength)
            {
                throw new ArgumentException(StringUtil.Format(ArgumentSizeMessage, lengthName, maxLength, length), lengthName);
            }
            ExpandResult result = HkdfCore.Expand(HkdfCore.Extract(salt, new InputKeyMaterial(ikm), hashLength, hashingAlgorithmId), info, hashLength, length, hashingAlgorithmId);
            // Skips the copy for the array form, which passes an empty view and uses the returned
            // key.
            if (output.Length != 0)
            {
                result.Key.CopyTo(output);
            }
            return result.Key;
        }
    }
}
