/*
 * Derives keys in the two HKDF steps: xzfxm turns a salt and input keying material into a
 * pseudorandom key, and nersp stretches that key with info into output keying material of a chosen
 * length. Callers run xzfxm first and feed its msfnx into nersp. Both methods hand MD4 and SHA224
 * to a managed HMAC built on innwl and leave every other algorithm to
 * System.Security.Cryptography.HKDF.
 */
using System;
using System.Security.Cryptography;

namespace tzguv
{
    /// <summary>
    /// HKDF methods.
    /// </summary>
    /// <see href="https://tools.ietf.org/html/rfc5869"/>
    internal static class lupsl
    {
        /// <summary>
        /// Performs the extract part of HKDF, as described in <see href="https://tools.ietf.org/html/rfc5869"/>.
        /// </summary>
        /// <param name="salt">Optional salt for strengthening the input.</param>
        /// <param name="inputKeyMaterial">Input Key Material.</param>
        /// <param name="hashSizeInBytes">Hash size in bytes.</param>
        /// <param name="hashAlgorithm">Hash algorithm used.</param>
        /// <returns>Computed Pseudorandom Key.</returns>
        public static msfnx xzfxm(fccyb<byte> salt, jxrpm inputKeyMaterial, int hashSizeInBytes, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
        {
            // Every algorithm but MD4 and SHA224 goes to the platform HKDF, named by
            // hashAlgorithm.ToString(). A salt with owgex set is passed as null, and the checks
            // below are not reached.
            if (IsSupportedBySystem(hashAlgorithm))
            {
                return new msfnx(System.Security.Cryptography.HKDF.Extract(new HashAlgorithmName(hashAlgorithm.ToString()), inputKeyMaterial.jwuog.lztkq(), salt.owgex ? null : salt.lztkq()));
            }

            if (hashSizeInBytes <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(hashSizeInBytes));
            }

            if (inputKeyMaterial.jwuog.owgex)
            {
                throw new ArgumentException("ikm");
            }

            bool saltWasEmpty = salt.owgex;

            using (innwl hash = new innwl(hashAlgorithm))
            {
                // With no salt, a buffer of hashSizeInBytes bytes is rented and cleared on the
                // next lines, so the HMAC key is that many zero bytes whatever the rented array
                // held.
                fccyb<byte> notEmptySalt = saltWasEmpty ? xzags.imbfv<byte>(dmkix<byte>.ifrau.Rent(hashSizeInBytes), 0, hashSizeInBytes) : salt;
                if (saltWasEmpty)
                {
                    Array.Clear(notEmptySalt.wjngj, 0, hashSizeInBytes);
                }
                // The HMAC key mode is set before xiava loads the salt as key; the HMAC of the
                // input keying material under that key is the pseudorandom key.
                hash.zpmap = Rebex.Security.Cryptography.HashingAlgorithmKeyMode.HMAC;
                hash.xiava(notEmptySalt.lztkq());
                byte[] result = hash.zeyag(inputKeyMaterial.jwuog.lztkq());
                if (saltWasEmpty)
                {
                    // The rented salt buffer goes back only after zeyag has used it.
                    dmkix<byte>.ifrau.Return(notEmptySalt.wjngj, false);
                }
                return new msfnx(result);
            }
        }

        /// <summary>
        /// Performs the expand part of HKDF, as described in <see href="https://tools.ietf.org/html/rfc5869"/>.
        /// </summary>
        /// <param name="pseudoRandomKey">Pseudorandom key.</param>
        /// <param name="info">Optional context and application specifc information.</param>
        /// <param name="hashSize">Hash size in bytes.</param>
        /// <param name="requiredOutputLength">The desired length of the output.</param>
        /// <param name="hashAlgorithm">Hash algorithm used.</param>
        /// <returns>Computed Output Keying Material.</returns>
        public static bhqjf nersp(msfnx pseudoRandomKey, fccyb<byte> info, int hashSize, int requiredOutputLength, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
        {
            if (IsSupportedBySystem(hashAlgorithm))
            {
                return new bhqjf(System.Security.Cryptography.HKDF.Expand(new HashAlgorithmName(hashAlgorithm.ToString()), pseudoRandomKey.skbkg.lztkq(), requiredOutputLength, info.owgex ? null : info.lztkq()));
            }

            if (pseudoRandomKey.skbkg.owgex)
            {
                throw new ArgumentException("key");
            }

            if (requiredOutputLength <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(requiredOutputLength));
            }

            if (hashSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(hashSize));
            }

            // The pseudorandom key must be at least hashSize bytes long.
            if (pseudoRandomKey.skbkg.wvulm < hashSize)
            {
                throw new ArgumentException("key");
            }

            // Empty info is replaced by dcssj.thdko's buffer at offset 0, while the count comes
            // from info.snsel in both cases.
            byte[] infoBuffer = (info.owgex ? dcssj.thdko : info).wjngj;
            int infoOffset = info.owgex ? 0 : info.mhhym;
            int infoCount = info.snsel;

            int hashLengthInBytes = innwl.ygydp(hashAlgorithm).Value;
            // The limit is 255 blocks because the block counter is one byte; for a 32-byte hash
            // that is 8160 bytes.
            int maxOutputLength = zrplp(hashLengthInBytes);

            if (requiredOutputLength > maxOutputLength)
            {
                throw new ArgumentOutOfRangeException(nameof(requiredOutputLength));
            }

            byte[] outputKeyingMaterial = new byte[requiredOutputLength];
            //the T(0) is an empty string (zero length)
            byte[] previousHMAC = dcssj.thdko;
            byte[] index = new byte[1];

            int startIndex = 0;
            using (innwl hmacAlgorithm = new innwl(hashAlgorithm))
            {
                hmacAlgorithm.zpmap = Rebex.Security.Cryptography.HashingAlgorithmKeyMode.HMAC;
                hmacAlgorithm.xiava(pseudoRandomKey.skbkg.lztkq());
                using (exfwz hashHMAC = hmacAlgorithm.rtmzx())
                {
                    int i = 1;
                    while (startIndex < requiredOutputLength)
                    {
                        // Each round resets the HMAC and hashes the previous block, the info and
                        // the counter; in the first round the previous block is empty.
                        hashHMAC.wnird();
                        hashHMAC.dilaq(previousHMAC, 0, previousHMAC.Length);
                        hashHMAC.dilaq(infoBuffer, infoOffset, infoCount);

                        //The counter here uses a single octet, so its maximum value is 255;
                        //longer outputs were rejected with ArgumentOutOfRangeException above.
                        index[0] = (byte)i;
                        hashHMAC.dilaq(index, 0, index.Length);
                        previousHMAC = hashHMAC.rjgpl();

                        // Only the last block is cut short: for 32-byte blocks and 70 requested
                        // bytes, rounds 1 and 2 copy 32 bytes each and round 3 copies 6, ending
                        // with startIndex at 70.
                        int countOfBytesToAppend = Math.Min(hashLengthInBytes, requiredOutputLength - startIndex);
                        Array.Copy(previousHMAC, 0, outputKeyingMaterial, startIndex, countOfBytesToAppend);

                        startIndex += countOfBytesToAppend;
                        i++;
                    }
                }
            }

            return new bhqjf(outputKeyingMaterial);
        }

        private static bool IsSupportedBySystem(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithmName)
        {
            // MD4 and SHA224 are kept on the managed path; all other ids are treated as supported
            // by the platform HKDF.
            return hashAlgorithmName != Rebex.Security.Cryptography.HashingAlgorithmId.MD4 && hashAlgorithmName != Rebex.Security.Cryptography.HashingAlgorithmId.SHA224;
        }

        public static int zrplp(int hashLengthInBytes)
        {
            return 255 * hashLengthInBytes;
        }
    }
}
