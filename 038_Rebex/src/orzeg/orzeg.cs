/*
 * Declares internal contracts for obtaining an algorithm, a context, and CSP parameters with
 * public and private key info, plus a struct that overlays three array types.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace orzeg
{
    internal interface IAlgorithmSource : pykpz
    {
        huhmw CreateAlgorithm();
    }

    internal interface IContextSource
    {
        picye GetContext();
    }

    /// <summary>
    /// All three fields sit at offset 0, so assigning one makes the others reference the same array
    /// object without copying.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct ArrayUnion
    {
        [FieldOffset(0)]
        public byte[] Bytes;
        [FieldOffset(0)]
        public ulong[] UInt64s;
        [FieldOffset(0)]
        public uint[] UInt32s;
    }

    internal interface IKeyContainer
    {
        CspParameters GetCspParameters();

        Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKeyInfo();

        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKeyInfo(bool exportable);
    }
}
