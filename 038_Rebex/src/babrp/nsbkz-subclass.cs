/*
 * Performs Diffie-Hellman key agreement through native CryptoAPI calls wrapped by mpvac, using one
 * process-wide provider handle that is obtained lazily. The constructor only validates the key
 * size. The key pair is generated on first use by EnsureKey, which exports its private parameters
 * and public value into managed arrays and then destroys the native handle. Exported blobs are
 * parsed by fixed-layout readers and reversed to big-endian, and CreatePrivateKeyBlob does the
 * inverse. A shared secret comes from re-importing the private key with the peer's public value
 * put into yvrob, then exporting the public value of that key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Security.Cryptography;
using System.Security;
using Microsoft.Win32.SafeHandles;

using Rebex;

namespace babrp
{
    public partial class nsbkz : nxlmx, xkpmy
    {
        // CryptoAPI initialization
        private static IntPtr cryptoProvider;

        /// <summary>
        /// Upper key-size limit taken from nksno at construction and reused for LegalKeySizesValue.
        /// </summary>
        private int maxKeySize;
        /// <summary>
        /// Key material filled in by EnsureKey; callers only ever receive clones of these arrays,
        /// through uuixp and kgqmv.
        /// </summary>
        private ligrq keyParameters;
        /// <summary>
        /// Set only after generation, both exports and handle destruction succeed, so a failure
        /// there leaves the next call to try generation again.
        /// </summary>
        private bool keyGenerated;

        /// <summary>
        /// The handle is shared by every instance; the first valid construction calls wsqyr.immwi
        /// and later calls return early.
        /// </summary>
        private static void InitializeProvider()
        {
            if (cryptoProvider != IntPtr.Zero)
                return;
            cryptoProvider = wsqyr.immwi(true);
        }

        /// <summary>
        /// Defaults to 1024 bits, which rhjks accepts under either non-zero limit nksno can return.
        /// </summary>
        public nsbkz()
            : this(1024)
        {
        }

        /// <summary>
        /// Largest allowed key size: 0 when xdfsv.bakop is set, which makes rhjks reject every
        /// size, otherwise 4096 or 1024 depending on wsqyr.siylk.
        /// </summary>
        internal static int nksno()
        {
            if (xdfsv.bakop) return 0;
            if (wsqyr.siylk())
                return 4096;
            return 1024;
        }

        public nsbkz(int keySize)
        {
            // Construction is refused outright in that state, before any size check.
            if (xdfsv.bakop)
                throw new CryptographicException(ax.bn(397));

            maxKeySize = nksno();
            KeySizeValue = keySize;

            // The provider is touched only for valid sizes; 1000 fails because 1000 % 64 is 40,
            // and 2048 fails when the limit is 1024.
            if (rhjks(keySize))
                InitializeProvider();
            else
                throw new CryptographicException(ax.bn(506), keySize.ToString());

            // Advertises the same range rhjks enforces: 512 up to maxKeySize in steps of 64.
            LegalKeySizesValue = new System.Security.Cryptography.KeySizes[1]
                                 {
                                     new KeySizes(512, maxKeySize, 64)
                                 };
        }

        /// <summary>
        /// Accepts multiples of 64 from 512 up to nksno() inclusive; 768 passes, 520 does not.
        /// </summary>
        internal static bool rhjks(int keySize)
        {
            if (keySize % 64 == 0 && keySize >= 512 && keySize <= nksno()) return true;

            return false;
        }

        [SecuritySafeCritical]
        private void EnsureKey()
        {
            // Generation is put off until a public value, a parameter set or a shared secret is
            // first requested.
            if (keyGenerated)
                return;
            int lengthInBits = KeySizeValue;
            IntPtr phKey = IntPtr.Zero;
            // CryptGenKey takes the key length in the upper 16 bits of its flags, so 1024 bits
            // gives 0x04000001, with the low flag bit also set.
            if (mpvac.CryptGenKey(cryptoProvider, 43522, (uint) ((lengthInBits << 16) | 1), out phKey) == 0)
                throw new CryptographicException(jjvmj.wwrou(ax.bn(371), new object[] { Marshal.GetLastWin32Error() }));
            // Both exports need the live handle, so the private parameters are read first and the
            // public value is added to the same object.
            keyParameters = ExportPrivateParameters(phKey);
            keyParameters.fhiec = ExportPublicValue(phKey);
            // Once its material is copied, the native key is destroyed; DeriveSharedSecret later
            // rebuilds a handle from keyParameters.
            if (mpvac.CryptDestroyKey(phKey) == 0)
                throw new CryptographicException(jjvmj.wwrou(ax.bn(342), new object[] { Marshal.GetLastWin32Error() }));
            keyGenerated = true;
        }

        [SecuritySafeCritical]
        private static byte[] ExportKeyBlob(IntPtr key, int blob)
        {
            // Two-call export: the first call, with a null buffer, only reports the required
            // length in pdwDataLen.
            int pdwDataLen = 0;
            if (mpvac.CryptExportKey(key, IntPtr.Zero, blob, 0, IntPtr.Zero, ref pdwDataLen) == 0)
                throw new CryptographicException(jjvmj.wwrou(ax.bn(264), new object[] { Marshal.GetLastWin32Error() }));
            using (fplrc fplrc = new fplrc(pdwDataLen))
            {
                // The second call fills a native buffer of that length, and ghima returns its
                // bytes before the buffer is disposed.
                if (mpvac.CryptExportKey(key, IntPtr.Zero, blob, 0, fplrc.mwnkb(), ref pdwDataLen) == 0)
                    throw new CryptographicException(jjvmj.wwrou(ax.bn(264), new object[] { Marshal.GetLastWin32Error() }));
                return fplrc.ghima();
            }
        }

        [SecuritySafeCritical]
        private static byte[] ExportPublicValue(IntPtr key)
        {
            // Expects a blob whose header is: type byte 6, version byte 2, a skipped 16-bit field,
            // the value 43522, a fixed magic value, then a bit length.
            using (MemoryStream memoryStream = new MemoryStream(ExportKeyBlob(key, 6)))
            {
                using (BinaryReader binaryReader = new BinaryReader(memoryStream, Encoding.ASCII))
                {
                    if ((int) binaryReader.ReadByte() != 6)
                        throw new CryptographicException(ax.bn(235));
                    if ((int) binaryReader.ReadByte() != 2)
                        throw new CryptographicException(ax.bn(235));
                    binaryReader.ReadInt16();
                    if (binaryReader.ReadInt32() != 43522)
                        throw new CryptographicException(ax.bn(235));
                    if (binaryReader.ReadInt32() != 826819584)
                        throw new CryptographicException(ax.bn(235));
                    // Bit length of the key; the value that follows fills count/8 bytes, so 1024
                    // bits gives 128 bytes. A zero length is rejected.
                    int count = binaryReader.ReadInt32();
                    if (count == 0)
                        throw new CryptographicException(ax.bn(235));
                    byte[] numArray = new byte[count/8];
                    if (numArray.Length != binaryReader.Read(numArray, 0, numArray.Length))
                        throw new CryptographicException(ax.bn(235));
                    // The blob holds the number little-endian, and reversing it gives the
                    // big-endian form that is passed to mcgzr.mwrnk.
                    Array.Reverse(numArray);
                    return mcgzr.mwrnk(numArray);
                }
            }
        }

        [SecuritySafeCritical]
        private static ligrq ExportPrivateParameters(IntPtr key)
        {
            // Same header layout as the public blob but with type 7 and a different magic,
            // followed by three fields of num/8 bytes each.
            using (MemoryStream memoryStream = new MemoryStream(ExportKeyBlob(key, 7)))
            {
                using (BinaryReader binaryReader = new BinaryReader(memoryStream, Encoding.ASCII))
                {
                    if ((int) binaryReader.ReadByte() != 7)
                        throw new CryptographicException(ax.bn(235));
                    if ((int) binaryReader.ReadByte() != 2)
                        throw new CryptographicException(ax.bn(235));
                    binaryReader.ReadInt16();
                    if (binaryReader.ReadInt32() != 43522)
                        throw new CryptographicException(ax.bn(235));
                    if (binaryReader.ReadInt32() != 843596800)
                        throw new CryptographicException(ax.bn(235));
                    int num = binaryReader.ReadInt32();
                    byte[] buffer1 = new byte[num/8];
                    byte[] buffer2 = new byte[num/8];
                    byte[] buffer3 = new byte[num/8];
                    if (buffer1.Length != binaryReader.Read(buffer1, 0, buffer1.Length))
                        throw new CryptographicException(ax.bn(235));
                    if (buffer2.Length != binaryReader.Read(buffer2, 0, buffer2.Length))
                        throw new CryptographicException(ax.bn(235));
                    if (buffer3.Length != binaryReader.Read(buffer3, 0, buffer3.Length))
                        throw new CryptographicException(ax.bn(235));
                    // Each field is reversed to big-endian and assigned, in blob order, to jgdgb,
                    // yvrob and kjbnk.
                    Array.Reverse(buffer1);
                    Array.Reverse(buffer2);
                    Array.Reverse(buffer3);
                    return new ligrq
                           {
                               jgdgb = buffer1,
                               yvrob = buffer2,
                               kjbnk = buffer3
                           };
                }
            }
        }

        private static fplrc CreatePrivateKeyBlob(ligrq parameters)
        {
            // Cloned so that the reversal below leaves the caller's arrays unchanged.
            byte[] buffer1 = (byte[]) parameters.jgdgb.Clone();
            byte[] buffer2 = (byte[]) parameters.yvrob.Clone();
            byte[] buffer3 = (byte[]) parameters.kjbnk.Clone();
            Array.Reverse(buffer1);
            Array.Reverse(buffer2);
            Array.Reverse(buffer3);
            using (MemoryStream output = new MemoryStream())
            {
                using (BinaryWriter binaryWriter = new BinaryWriter(output, Encoding.ASCII))
                {
                    binaryWriter.Write((byte) 7);
                    binaryWriter.Write((byte) 2);
                    binaryWriter.Write((short) 0);
                    binaryWriter.Write(43522);
                    binaryWriter.Write(843596800);
                    // The bit length comes from jgdgb alone: 128 bytes gives 1024, and the other
                    // fields are sized to match it.
                    binaryWriter.Write(buffer1.Length*8);
                    binaryWriter.Write(buffer1, 0, buffer1.Length);
                    binaryWriter.Write(buffer2, 0, buffer2.Length);
                    // The reader expects yvrob and kjbnk to be as long as jgdgb. The bytes are
                    // already little-endian, so appending zeros pads the high end and keeps the
                    // value; a 1-byte yvrob beside a 128-byte jgdgb gets 127 zeros.
                    if (buffer2.Length < buffer1.Length)
                    {
                        int count = buffer1.Length - buffer2.Length;
                        binaryWriter.Write(new byte[count], 0, count);
                    }
                    binaryWriter.Write(buffer3, 0, buffer3.Length);
                    if (buffer3.Length < buffer1.Length)
                    {
                        int count = buffer1.Length - buffer3.Length;
                        binaryWriter.Write(new byte[count], 0, count);
                    }
                    binaryWriter.Flush();
                    // The result comes from fplrc.pxxil, and callers dispose it with a using
                    // block.
                    return fplrc.pxxil(output.ToArray());
                }
            }
        }

        public override byte[] kgqmv()
        {
            // Returns a clone so callers cannot alter the stored public value.
            EnsureKey();
            return (byte[]) keyParameters.fhiec.Clone();
        }

        /// <summary>
        /// Re-implements the interface member that nxlmx maps to erjqc, so calls through xkpmy on
        /// this class get the secret without a sign byte.
        /// </summary>
        byte[] xkpmy.qaohj(byte[] otherPublicValue)
        {
            return DeriveSharedSecret(otherPublicValue, false);
        }

        public override byte[] erjqc(byte[] otherPublicValue)
        {
            return DeriveSharedSecret(otherPublicValue, true);
        }

        [SecuritySafeCritical]
        private byte[] DeriveSharedSecret(byte[] otherPublicValue, bool padPositive)
        {
            if (otherPublicValue == null)
                throw new ArgumentNullException(ax.bn(200));

            EnsureKey();
            // Works on a cloned parameter set, so replacing yvrob below leaves keyParameters
            // untouched.
            ligrq parameters = uuixp(true);
            byte[] publicValue = mcgzr.mwrnk(otherPublicValue);
            byte[] modulus = parameters.jgdgb;
            // Rejects a peer value longer than the modulus, or one of equal length with a larger
            // leading byte.
            if (publicValue.Length > modulus.Length)
                throw new CryptographicException(ax.bn(199));
            if (publicValue.Length == modulus.Length && publicValue[0] > modulus[0])
                throw new CryptographicException(ax.bn(180));
            // The peer value takes the place of yvrob, so the public value CryptoAPI reports for
            // the imported key is that value raised to the private exponent modulo jgdgb, which is
            // the shared secret.
            parameters.yvrob = publicValue;

            IntPtr key = IntPtr.Zero;

            using (fplrc blob = CreatePrivateKeyBlob(parameters))
            {
                // blob.rslvv supplies the blob length, and no import key is used.
                if (mpvac.CryptImportKey(cryptoProvider, blob.mwnkb(), blob.rslvv, IntPtr.Zero, 0, out key) == 0)
                    throw new CryptographicException(jjvmj.wwrou(ax.bn(97), new object[] { Marshal.GetLastWin32Error() }));
            }

            byte[] numArray = ExportPublicValue(key);

            if (mpvac.CryptDestroyKey(key) == 0)
                throw new CryptographicException(jjvmj.wwrou(ax.bn(342), new object[] { Marshal.GetLastWin32Error() }));

            // A leading byte of 128 or more would read as a sign bit, so a zero byte is prepended:
            // 128 bytes beginning 0x9A become 129 bytes beginning 0x00 0x9A.
            if (padPositive && numArray[0] >= 128)
            {
                var numArray2 = new byte[numArray.Length + 1];
                numArray.CopyTo(numArray2, 1);
                return numArray2;
            }
            return numArray;
        }

        [SecuritySafeCritical]
        private static fplrc CreateDataBlob(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException(ax.bn(19778));
            // Lays out two pointer-sized header slots followed by the data itself; on 64-bit, 10
            // data bytes give a 26-byte block with the data at offset 16.
            fplrc fplrc = new fplrc(IntPtr.Size*2 + data.Length);
            IntPtr start = fplrc.mwnkb();
            IntPtr dest = new IntPtr(start.ToInt64() + (long) (IntPtr.Size*2));
            fplrc.xfsdh(0, data.Length);
            // The pointer slot points at the data copied right after the header in the same
            // buffer, so the block is usable only while this fplrc lives.
            fplrc.judxs(IntPtr.Size, dest);
            Marshal.Copy(data, 0, dest, data.Length);
            return fplrc;
        }

        public override ligrq uuixp(bool includePrivate)
        {
            // kjbnk is filled only when includePrivate is true, and every returned array is a
            // clone.
            EnsureKey();
            return new ligrq
                   {
                       jgdgb = (byte[]) keyParameters.jgdgb.Clone(),
                       yvrob = (byte[]) keyParameters.yvrob.Clone(),
                       fhiec = (byte[]) keyParameters.fhiec.Clone(),
                       kjbnk = includePrivate ? (byte[]) keyParameters.kjbnk.Clone() : null
                   };
        }

        public override string SignatureAlgorithm
        {
            // Keys of this class support only key agreement, so no signature algorithm is
            // reported.
            get { throw new NotSupportedException(ax.bn(911)); }
        }

        public override string KeyExchangeAlgorithm
        {
            get { return ax.bn(891); }
        }

        /// <summary>
        /// XML export and import are both unsupported.
        /// </summary>
        public override string ToXmlString(bool includePrivateParameters)
        {
            throw new NotSupportedException(ax.bn(842));
        }

        public override void FromXmlString(string xmlString)
        {
            throw new NotSupportedException(ax.bn(842));
        }

        /// <summary>
        /// Native key handles are destroyed inside the methods that create them, and the static
        /// provider is shared, so there is nothing to release per instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }
    }
}
