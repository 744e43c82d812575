/*
 * Converts between Windows CNG Diffie-Hellman key blobs and DiffieHellmanParameters through static
 * methods. The IAsymmetricKeyConverter members all throw NotSupportedException, so callers must
 * use the statics directly. Reading goes through getDhParameters, which checks the blob magic and
 * slices fixed-width fields. Writing goes through ConvertFromDhParametersToCngBlob, which
 * validates the inputs and calls normalizeDhParameters to bring every value to the prime's width.
 * It then writes the header and fields in the order the reader expects.
 */
using System;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.Cng
{
    internal class BCryptDhKeyConverter : IAsymmetricKeyConverter
    {
        private const string EXPECTED_DH_PRIVATE_BLOB_ERROR = "Expected BCRYPT_DH_KEYBLOB with private key.";
        private const string EXPECTED_DH_PUBLIC_BLOB_ERROR = "Expected BCRYPT_DH_KEYBLOB with public key.";
        private const string INVALID_DH_PARAMETERS_ERROR = "Invalid Diffie-Hellman parameters.";

        public PrivateKeyInfo ConvertFromCngBlobToPrivateKeyInfo(byte[] keyBlob)
        {
            throw new NotSupportedException();
        }

        public byte[] ConvertFromPrivateKeyInfoToCngBlob(PrivateKeyInfo privateKeyInfo)
        {
            throw new NotSupportedException();
        }

        public PublicKeyInfo ConvertFromCngBlobToPublicKeyInfo(byte[] keyBlob)
        {
            throw new NotSupportedException();
        }

        public byte[] ConvertFromPublicKeyInfoToCngBlob(PublicKeyInfo publicKeyInfo)
        {
            throw new NotSupportedException();
        }

        public static DiffieHellmanParameters ConvertFromCngPublicKeyBlobToParameters(byte[] keyBlob)
        {
            return getDhParameters(keyBlob, false);
        }

        public static DiffieHellmanParameters ConvertFromCngPrivateKeyBlobToParameters(byte[] keyBlob)
        {
            return getDhParameters(keyBlob, true);
        }

        /// <summary>
        /// Returns only the public value Y, whose leading zero bytes getDhParameters has already
        /// trimmed.
        /// </summary>
        public static byte[] ConvertFromCngBlobToRawPublicKey(byte[] keyBlob)
        {
            return getDhParameters(keyBlob, false).Y;
        }

        /// <summary>
        /// Reads a native 32-bit magic, then a native 32-bit key length, then prime, generator and
        /// public value, each of that length. Private blobs add the private value, also of that
        /// length. Each value is trimmed of leading zero bytes, so a 256-byte field that starts
        /// with one zero byte yields a 255-byte array.
        /// </summary>
        private static DiffieHellmanParameters getDhParameters(byte[] keyBlob, bool isPrivateKey)
        {
            if (keyBlob == null)
            {
                throw new ArgumentNullException("keyBlob");
            }

            PacketStream keyBlobStream = new PacketStream(keyBlob);

            // Check the magic constant
            int magic = keyBlobStream.ReadNativeInt32();
            // A private blob passed as public, or the other way round, fails here before any field
            // is read.
            if (isPrivateKey)
            {
                if (magic != BCryptNative.BCRYPT_DH_PRIVATE_MAGIC)
                {
                    throw new CryptographicException(EXPECTED_DH_PRIVATE_BLOB_ERROR);
                }
            }
            else
            {
                if (magic != BCryptNative.BCRYPT_DH_PUBLIC_MAGIC)
                {
                    throw new CryptographicException(EXPECTED_DH_PUBLIC_BLOB_ERROR);
                }
            }

            // Read the key length
            int keyLength = keyBlobStream.ReadNativeInt32();

            // Read the key components
            byte[] prime = keyBlobStream.ReadData(keyLength);
            byte[] generator = keyBlobStream.ReadData(keyLength);
            byte[] publicValue = keyBlobStream.ReadData(keyLength);

            // Trim any leading 0s from the key components and create the key.
            prime = ByteArrayHelper.Trim(prime);
            generator = ByteArrayHelper.Trim(generator);
            publicValue = ByteArrayHelper.Trim(publicValue);

            DiffieHellmanParameters dhParams = new DiffieHellmanParameters() { P = prime, G = generator, Y = publicValue };
            // The private value sits after the public value in the blob, so it can only be read
            // once Y has been consumed.
            if (isPrivateKey)
            {
                byte[] privateValue = keyBlobStream.ReadData(keyLength);
                privateValue = ByteArrayHelper.Trim(privateValue);
                dhParams.X = privateValue;
            }
            return dhParams;
        }

        /// <summary>
        /// Picks one of three blob forms from the flags: private (P, G, Y when hasPublicKey is set,
        /// then X), public (P, G, Y), or parameters only when both flags are false. The parameters
        /// form uses a different header struct and starts with the total blob length ahead of the
        /// magic. Example: a 256-byte prime with only hasPublicKey set gives the size of
        /// BCRYPT_DH_KEY_BLOB plus 3 × 256 bytes.
        /// </summary>
        public static byte[] ConvertFromDhParametersToCngBlob(DiffieHellmanParameters dhParams, bool isPrivateKey, bool hasPublicKey)
        {
            bool hasDhParameters = !(isPrivateKey || hasPublicKey);

            // P and G are always required and Y only when hasPublicKey is set. An empty Y fails,
            // but P and G are checked only for null.
            if ((hasPublicKey && (dhParams.Y == null || dhParams.Y.Length == 0)) || (dhParams.G == null || dhParams.P == null))
            {
                throw new CryptographicException(INVALID_DH_PARAMETERS_ERROR);
            }

            if (isPrivateKey)
            {
                if (dhParams.X == null || dhParams.X.Length == 0)
                {
                    throw new CryptographicException(INVALID_DH_PARAMETERS_ERROR);
                }
            }
            // Must run before keyLength is taken, because it trims P and every later field is
            // sized from the trimmed prime.
            normalizeDhParameters(ref dhParams, isPrivateKey, hasPublicKey);

            int keyLength = dhParams.P.Length;

            int keyBlobLength = hasDhParameters
                                ? System.Runtime.InteropServices.Marshal.SizeOf(typeof(BCryptNative.BCRYPT_DH_PARAMETER_HEADER))
                                : System.Runtime.InteropServices.Marshal.SizeOf(typeof(BCryptNative.BCRYPT_DH_KEY_BLOB));

            // Length of prime + length of generator
            keyBlobLength += keyLength + keyLength;

            if (hasPublicKey)
            {
                keyBlobLength += keyLength;
            }

            if (isPrivateKey)
            {
                keyBlobLength += keyLength;
            }
            byte[] keyBlob = new byte[keyBlobLength];

            PacketStream keyBlobStream = new PacketStream(keyBlob);

            int magic;
            // Private takes precedence over public, so a private blob that also carries Y still
            // gets the private magic.
            if (isPrivateKey)
                magic = BCryptNative.BCRYPT_DH_PRIVATE_MAGIC;
            else if (hasPublicKey)
                magic = BCryptNative.BCRYPT_DH_PUBLIC_MAGIC;
            else
                magic = BCryptNative.BCRYPT_DH_PARAMETERS_MAGIC;

            if (hasDhParameters)
            {
                keyBlobStream.WriteNativeInt32(keyBlobLength);
            }
            keyBlobStream.WriteNativeInt32(magic);
            keyBlobStream.WriteNativeInt32(keyLength);
            keyBlobStream.WriteData(dhParams.P);
            keyBlobStream.WriteData(dhParams.G);

            if (hasPublicKey)
            {
                keyBlobStream.WriteData(dhParams.Y);
            }

            if (isPrivateKey)
            {
                keyBlobStream.WriteData(dhParams.X);
            }
            return keyBlob;
        }

        /// <summary>
        /// Takes the parameters by ref so the reassigned arrays reach the caller. P is trimmed
        /// first and its length becomes the target width. G, and X or Y when their flags are set,
        /// are trimmed if longer and padded if shorter. Example: a 257-byte P with a leading zero
        /// becomes 256 bytes, and a one-byte generator is padded to 256 bytes.
        /// </summary>
        private static void normalizeDhParameters(ref DiffieHellmanParameters dhParams, bool isPrivateKey, bool hasPublicKey)
        {
            dhParams.P = ByteArrayHelper.Trim(dhParams.P);   // Strip off unnecessary leading 0.
            int length = dhParams.P.Length;

            if (dhParams.G.Length > length)
            {
                dhParams.G = ByteArrayHelper.Trim(dhParams.G);
            }
            if (dhParams.G.Length < length)
            {
                dhParams.G = ByteArrayHelper.Pad(dhParams.G, length);
            }
            if (isPrivateKey)
            {
                if (dhParams.X.Length > length)
                {
                    dhParams.X = ByteArrayHelper.Trim(dhParams.X);
                }
                if (dhParams.X.Length < length)
                {
                    dhParams.X = ByteArrayHelper.Pad(dhParams.X, length);
                }
            }

            if (hasPublicKey)
            {
                if (dhParams.Y.Length > length)
                {
                    dhParams.Y = ByteArrayHelper.Trim(dhParams.Y);
                }
                if (dhParams.Y.Length < length)
                {
                    dhParams.Y = ByteArrayHelper.Pad(dhParams.Y, length);
                }
            }
        }
    }
}
