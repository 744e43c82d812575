/*
 * Converts DSA keys between PKCS key-info objects and the CNG version 1 DSA blob, whose seed and Q
 * fields are fixed at 20 bytes. The interface methods delegate reading to getDsaParameters and
 * writing to blobFromDsaParameters. Private exports are built from parameters without Y, so their
 * Y slot is written as zeros.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Rebex.IO;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.Cng
{
    internal class BCryptDsaKeyV1Converter : IAsymmetricKeyConverter
    {
        private const int SEED_SIZE_IN_BYTES = 20;
        private const int Q_SIZE_IN_BYTES = 20;

        public PrivateKeyInfo ConvertFromCngBlobToPrivateKeyInfo(byte[] keyBlob)
        {
            return new PrivateKeyInfo(getDsaParameters(keyBlob, true));
        }

        public byte[] ConvertFromPrivateKeyInfoToCngBlob(PrivateKeyInfo privateKeyInfo)
        {
            if (privateKeyInfo == null)
            {
                throw new ArgumentNullException("privateKeyInfo");
            }

            DSAParameters dsaParameters = privateKeyInfo.GetDSAParametersWithoutY();
            return blobFromDsaParameters(ref dsaParameters, true);
        }

        public PublicKeyInfo ConvertFromCngBlobToPublicKeyInfo(byte[] keyBlob)
        {
            return new PublicKeyInfo(getDsaParameters(keyBlob, false));
        }

        public byte[] ConvertFromPublicKeyInfoToCngBlob(PublicKeyInfo publicKeyInfo)
        {
            if (publicKeyInfo == null)
            {
                throw new ArgumentNullException("publicKeyInfo");
            }

            DSAParameters dsaParameters = publicKeyInfo.GetDSAParameters();
            return blobFromDsaParameters(ref dsaParameters, false);
        }


        /// <summary>
        /// The blob size is the header struct, plus P, plus G at its own length, plus one P-sized
        /// slot for Y, plus 20 bytes of private exponent for private keys. Example: a 128-byte P
        /// and G give the header size plus 384 bytes for a public key, or plus 404 for a private
        /// one.
        /// </summary>
        private byte[] blobFromDsaParameters(ref DSAParameters dsaParameters, bool isPrivateKey)
        {
            BCryptDsaKeyConverterHelper.CheckPublicKeyParameters(ref dsaParameters, isPrivateKey);

            if (isPrivateKey)
            {
                BCryptDsaKeyConverterHelper.CheckPrivateKeyParameters(ref dsaParameters);
            }

            int length = dsaParameters.P.Length;
            int blobLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(BCryptNative.BCRYPT_DSA_KEY_BLOB)) + dsaParameters.P.Length + dsaParameters.G.Length + length;

            if (isPrivateKey)
            {
                blobLength += BCryptDsaKeyConverterHelper.PRIVATE_EXPONENT_SIZE_IN_BYTES;
            }

            byte[] blob = new byte[blobLength];
            PacketStream blobStream = new PacketStream(blob);
            int magic = isPrivateKey ? BCryptNative.BCRYPT_DSA_PRIVATE_MAGIC : BCryptNative.BCRYPT_DSA_PUBLIC_MAGIC;
            blobStream.WriteNativeInt32(magic);
            blobStream.WriteNativeInt32(dsaParameters.P.Length);
            // The seed is written only when the counter is positive. Otherwise 24 fill bytes stand
            // in for the 4-byte counter and the 20-byte seed, so the fields that follow keep their
            // offsets.
            if (dsaParameters.Counter > 0 && dsaParameters.Seed != null)
            {
                // ok seed available
                blobStream.Write(dsaParameters.Counter);
                blobStream.WriteData(dsaParameters.Seed);
            }
            else
            {
                // no seed
                blobStream.WriteMultipleBytes(BCryptDsaKeyConverterHelper.SEED_NONE_FILL_BYTE, 24);
            }
            // Q should have the same size as hash (SHA-1 => 20bytes)
            blobStream.WriteData(dsaParameters.Q);
            // P
            blobStream.WriteData(dsaParameters.P);
            // G
            blobStream.WriteData(dsaParameters.G);
            if (isPrivateKey)
            {
                // For private key parameters there should be the private exponent too of size
                // encoded in BCRYPT_DSA_KEY_BLOB structure
                blobStream.WriteZeros(length);
                // X is written after the zero-filled Y slot, at the position where
                // getDsaParameters reads it.
                blobStream.WriteData(dsaParameters.X);
            }
            else
            {
                // For public key parameters there should be the public exponent too of size
                // encoded in BCRYPT_DSA_KEY_BLOB structure
                blobStream.WriteData(dsaParameters.Y);
            }
            return blob;
        }

        /// <summary>
        /// Reads the fixed V1 layout that follows the magic: native key size, counter, 20-byte
        /// seed, 20-byte Q, then P, G and Y at the key size, and a 20-byte X for private blobs.
        /// Values keep their blob widths without trimming, and Y is read even from private blobs.
        /// </summary>
        private DSAParameters getDsaParameters(byte[] keyBlob, bool isPrivateKey)
        {
            if (keyBlob == null)
            {
                throw new ArgumentNullException("keyBlob");
            }

            var dsaParameters = new DSAParameters();
            PacketStream blobStream = new PacketStream(keyBlob);

            BCryptDsaKeyConverterHelper.CheckMagicValue(blobStream, isPrivateKey);

            // now read DSA Parameters
            int keysize = blobStream.ReadNativeInt32();
            // Counter and seed are copied as stored, so a blob written without a seed yields an
            // all-0xFF counter of -1. blobFromDsaParameters treats that counter as no seed and
            // writes the fill bytes again.
            int counter = blobStream.ReadInt32();

            // read the seed
            var seed = blobStream.ReadData(SEED_SIZE_IN_BYTES);
            // read Q
            var Q = blobStream.ReadData(Q_SIZE_IN_BYTES);
            // read P
            var P = blobStream.ReadData(keysize);
            // read G
            var G = blobStream.ReadData(keysize);

            // read Y
            var Y = blobStream.ReadData(keysize);

            // read private exponent
            var X = isPrivateKey ? blobStream.ReadData(Q_SIZE_IN_BYTES) : null;

            dsaParameters.Counter = counter;
            dsaParameters.Seed = seed;
            dsaParameters.P = P;
            dsaParameters.Q = Q;
            dsaParameters.G = G;
            dsaParameters.Y = Y;

            if (isPrivateKey)
            {
                dsaParameters.X = X;
            }

            return dsaParameters;
        }
    }
}
