/*
 * Implements the HKDF extract and expand steps, with the HMAC supplied by the caller as a function
 * of key and then data, so the hash is not fixed here. Extract turns input keying material and a
 * salt into a pseudo-random key. Expand stretches that key with an info label into output keying
 * material of the requested length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.PseudoRandomComputation
{
    internal static class HkdfFunctions
    {
        public static PseudoRandomKey Extract(ArrayView<byte> salt, InputKeyingMaterial ikm, int hashSizeInBytes, Func<ArrayView<byte>, ArrayView<byte>, ArrayView<byte>> hMacFunc)
        {
            if (hashSizeInBytes <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(hashSizeInBytes));
            }

            if (ikm.Key.IsEmpty)
            {
                throw new ArgumentException(nameof(ikm));
            }

            if (hMacFunc == null)
            {
                throw new ArgumentNullException(nameof(hMacFunc));
            }

            // An empty salt is replaced by hashSizeInBytes zero bytes, which serve as the HMAC
            // key.
            var keyToUse = salt.IsEmpty ? new byte[hashSizeInBytes] : salt;

            return new PseudoRandomKey(hMacFunc(keyToUse, ikm));
        }

        public static OutputKeyingMaterial Expand(PseudoRandomKey key, ArrayView<byte> info, int hashSize, int requiredOutputLength, Func<ArrayView<byte>, ArrayView<byte>, ArrayView<byte>> hMacFunc)
        {
            if (key.Key.IsEmpty)
            {
                throw new ArgumentException(nameof(key));
            }

            if (requiredOutputLength <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(requiredOutputLength));
            }

            if (hMacFunc == null)
            {
                throw new ArgumentNullException(nameof(hMacFunc));
            }

            if (hashSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(hashSize));
            }

            // The key must be at least one hash length long.
            if (key.Key.Count < hashSize)
            {
                throw new ArgumentException(nameof(key));
            }

            var infoToUse = info.IsEmpty ? Tls13CommonConstants.EMPTY_ARRAY : info;

            var outputKeyingMaterial = new byte[requiredOutputLength].Slice();
            var resultOutput = new byte[0].Slice();

            // Each block is HMAC(key, previous block | info | i), with i starting at 1. For 40
            // bytes with hashSize 32, block 1 supplies 32 bytes and block 2 only its first 8.
            for (int i = 1; requiredOutputLength > 0; i++)
            {
                var bufferSize = resultOutput.Count + info.Count + 1;
                var bufferForHashInput = new byte[bufferSize].Slice();

                resultOutput.CopyTo(bufferForHashInput);

                var infoSlice = bufferForHashInput.Slice(resultOutput.Count);
                infoToUse.CopyTo(infoSlice);

                bufferForHashInput[bufferSize - 1] = (byte)i;

                resultOutput = hMacFunc(key.Key, bufferForHashInput);

                var lengthReqToUse = Math.Min(requiredOutputLength, hashSize);
                // Truncation only happens when fewer than hashSize bytes remain, and that ends the
                // loop, so a shortened block is never fed into the next round.
                resultOutput = resultOutput.Slice(0, lengthReqToUse);
                resultOutput.CopyTo(outputKeyingMaterial);

                outputKeyingMaterial = outputKeyingMaterial.Slice(lengthReqToUse);

                requiredOutputLength -= resultOutput.Count;
            }


            // outputKeyingMaterial has been advanced past every written byte, so the full result
            // is rebuilt from its underlying array.
            return new OutputKeyingMaterial(outputKeyingMaterial.Array.Slice());
        }
    }
}
