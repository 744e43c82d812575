/*
 * Converts RSA keys between CNG BCRYPT_RSAKEY_BLOB byte layouts and PrivateKeyInfo or
 * PublicKeyInfo objects, using RSAParameters as the form in between. The four public Convert
 * methods hand off to blobFromRsaParameters for writing and getRsaParameters for reading, and a
 * flag picks the public or private layout. Each blob starts with six native 32-bit integers
 * (magic, bit length, then the exponent, modulus, P and Q byte lengths), followed by the raw key
 * fields in that same order. No instance state is kept, so one converter can serve any number of
 * calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

using Rebex.IO;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.Cng
{
    /// <summary>
    /// Rsa key converter.
    /// </summary>
    internal class BCryptRsaKeyConverter : IAsymmetricKeyConverter, 
                                           IPrivateKeyConverter, 
                                           IPublicKeyConverter
    {

        /// <summary>
        /// These are the messages of the CryptographicException thrown when parameters are missing
        /// or when a blob's magic value does not match the requested key kind.
        /// </summary>
        private const string INVALID_RSA_PARAMETERS_ERROR = "Invalid rsa parameters.";
        private const string EXPECTED_RSA_PRIVATE_BLOB_ERROR = "Expected (full) BCRYPT_RSAKEY_BLOB with private key.";
        private const string EXPECTED_RSA_PUBLIC_BLOB_ERROR = "Expected BCRYPT_RSAKEY_BLOB with public key.";

        /// <summary>
        /// Convert CNG blob to PrivateKeyInfo.
        /// </summary>
        public PrivateKeyInfo ConvertFromCngBlobToPrivateKeyInfo(byte[] keyBlob)
        {
            // A null blob raises ArgumentNullException from getRsaParameters, and a blob without
            // the full-private magic value raises CryptographicException before any key field is
            // read.
            return new PrivateKeyInfo(getRsaParameters(keyBlob, true));
        }

        /// <summary>
        /// Convert PrivateKeyInfo to CNG blob.
        /// </summary>
        public byte[] ConvertFromPrivateKeyInfoToCngBlob(PrivateKeyInfo privateKeyInfo)
        {
            if (privateKeyInfo == null)
                throw new ArgumentNullException("privateKeyInfo");

            RSAParameters rsaParameters = privateKeyInfo.GetRSAParameters();
            // The returned blob holds only the exponent, modulus, P and Q; the other private
            // fields in rsaParameters are not written.
            return blobFromRsaParameters(ref rsaParameters, true);
        }

        /// <summary>
        /// Convert CNG blob to PublicKeyInfo.
        /// </summary>
        public PublicKeyInfo ConvertFromCngBlobToPublicKeyInfo(byte[] keyBlob)
        {
            // Only the public magic value is accepted here, so a private blob passed in is
            // rejected instead of being cut down to its public part.
            return new PublicKeyInfo(getRsaParameters(keyBlob, false));
        }

        /// <summary>
        /// Convert PrublicKeyInfo to CNG blob.
        /// </summary>
        public byte[] ConvertFromPublicKeyInfoToCngBlob(PublicKeyInfo publicKeyInfo)
        {
            if (publicKeyInfo == null)
                throw new ArgumentNullException("publicKeyInfo");

            RSAParameters rsaParameters = publicKeyInfo.GetRSAParameters();
            return blobFromRsaParameters(ref rsaParameters, false);
        }

        /// <summary>
        /// Get BLOB from RSAParamters.
        /// </summary>
        private byte[] blobFromRsaParameters(ref RSAParameters rsaParameters, bool isPrivateKey)
        {
            // Exponent and Modulus are checked first because both lengths feed the size
            // computation below, while P and Q are needed only for the private layout.
            checkPublicKeyParameters(ref rsaParameters);

            if (isPrivateKey)
                checkRsaPrivateKeyParameters(ref rsaParameters);

            // The size is the header plus the raw field lengths, e.g. a 3-byte exponent and a
            // 256-byte modulus give header + 259 bytes, and a private key with 128-byte primes
            // adds 256 more.
            int blobLength = Marshal.SizeOf(typeof(BCryptNative.BCRYPT_RSAKEY_BLOB)) +
                             rsaParameters.Exponent.Length + rsaParameters.Modulus.Length;

            if (isPrivateKey)
                blobLength += rsaParameters.P.Length + rsaParameters.Q.Length;

            byte[] resultBlob = new byte[blobLength];
            PacketStream blobStream = new PacketStream(resultBlob);

            //write public/private mark
            int magicMark = isPrivateKey ? 843141970 : 826364754;
            // The public mark is the same value that checkMagicValue expects for public blobs.
            blobStream.WriteNativeInt32(magicMark);

            //write bit length of module
            int bitLength = rsaParameters.Modulus.Length * 8;
            // Taken from the modulus byte count, so a 256-byte modulus gives 2048; any leading
            // zero bytes in Modulus are counted too.
            blobStream.WriteNativeInt32(bitLength);

            //write exponent length
            blobStream.WriteNativeInt32((int)rsaParameters.Exponent.Length);

            //write modulus length
            blobStream.WriteNativeInt32((int)rsaParameters.Modulus.Length);

            //write p length
            blobStream.WriteNativeInt32((isPrivateKey) ? (int)rsaParameters.P.Length : 0);

            //write q length
            blobStream.WriteNativeInt32((isPrivateKey) ? (int)rsaParameters.Q.Length : 0);

            //write exponent
            blobStream.WriteData(rsaParameters.Exponent);

            //write modulus
            blobStream.WriteData(rsaParameters.Modulus);

            //write p
            if (isPrivateKey)
                blobStream.WriteData(rsaParameters.P);

            //write q
            if (isPrivateKey)
                blobStream.WriteData(rsaParameters.Q);

            // The array handed to the stream when it was built is the one returned, with the
            // fields packed back to back in header order.
            return resultBlob;
        }

        /// <summary>
        /// Check public key parameters.
        /// </summary>
        private static void checkPublicKeyParameters(ref RSAParameters rsaParameters)
        {
            if (rsaParameters.Exponent == null || rsaParameters.Modulus == null)
                throw new CryptographicException(INVALID_RSA_PARAMETERS_ERROR);
        }

        /// <summary>
        /// Check private key parameters.
        /// </summary>
        private static void checkRsaPrivateKeyParameters(ref RSAParameters rsaParameters)
        {
            if (rsaParameters.P == null || rsaParameters.Q == null)
                throw new CryptographicException(INVALID_RSA_PARAMETERS_ERROR);
        }

        /// <summary>
        /// Get RSA parameters from the rsa blob.
        /// </summary>
        private RSAParameters getRsaParameters(byte[] keyBlob, bool isPrivateKey)
        {
            if (keyBlob == null)
                throw new ArgumentNullException("keyBlob");

            RSAParameters result = new RSAParameters();
            // Fields are read strictly in header order, and each length read below sets the size
            // of one later ReadData call; the bit-length field is read only to move past it.
            PacketStream blobStream = new PacketStream(keyBlob);

            //read magic value
            checkMagicValue(blobStream, isPrivateKey);

            //read bit length of public key
            blobStream.ReadNativeInt32();                               

            //read exponent length
            int exponentByteLength = blobStream.ReadNativeInt32();  

            //read modulus length
            int modulusByteLength = blobStream.ReadNativeInt32();   

            //read p length
            int pByteLength = blobStream.ReadNativeInt32();         

            //read q length
            int qByteLength = blobStream.ReadNativeInt32();         

            //read exponent
            result.Exponent = blobStream.ReadData(exponentByteLength);

            //read modulus
            result.Modulus = blobStream.ReadData(modulusByteLength);

            // For a public key the P and Q lengths are read but no data for them is consumed, and
            // the private RSAParameters fields stay null.
            if (!isPrivateKey)
                return result;

            // The full-private layout reuses the header lengths: DP and InverseQ are sized like P,
            // DQ like Q, and D like the modulus, so a 256-byte modulus with 128-byte primes reads
            // 128, 128, 128, 128, 128 and 256 bytes after the public part.
            result.P = blobStream.ReadData(pByteLength);
            result.Q = blobStream.ReadData(qByteLength);
            result.DP = blobStream.ReadData(pByteLength);
            result.DQ = blobStream.ReadData(qByteLength);
            result.InverseQ = blobStream.ReadData(pByteLength);
            result.D = blobStream.ReadData(modulusByteLength);
            return result;
        }

        /// <summary>
        /// Check magic value.
        /// </summary>
        private void checkMagicValue(PacketStream blobStream, bool isPrivateKey)
        {
            // Reading the first 32-bit field moves the stream forward, so the caller carries on at
            // the bit-length field.
            int magicValue = blobStream.ReadNativeInt32();

            if (isPrivateKey && magicValue != 859919186) //0x33415352: BCRYPT_RSAFULLPRIVATE_MAGIC
                throw new CryptographicException(EXPECTED_RSA_PRIVATE_BLOB_ERROR);

            if (!isPrivateKey && magicValue != 826364754) //0x31415352: BCRYPT_RSAPUBLIC_MAGIC
                throw new CryptographicException(EXPECTED_RSA_PUBLIC_BLOB_ERROR);
        }
    }
}
