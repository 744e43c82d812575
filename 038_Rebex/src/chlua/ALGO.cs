/*
 * Declares combinable option bits and three internal contracts: verifying a signature from several
 * byte inputs, reading from a transfer channel that reports progress, and renting and returning
 * pooled instances by capacity.
 */
using Rebex;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Users;
using Rebex.IO;
namespace chlua;
[Flags]
internal enum OptionFlags
{
    Option1 = 1,
    Option2 = 2,
    Option3 = 4,
    Option4 = 8,
    Option5 = 0x10,
    Option6 = 0x20,
    Option7 = 0x40,
    /// <summary>
    /// 0x6F is 0x40 + 0x20 + 0x0F, so Default combines Option1 through Option4, Option6 and
    /// Option7, and leaves out Option5 (0x10).
    /// </summary>
    Default = 0x6F
}
internal interface ISignatureVerifier : IDisposable
{
    int Verify(mmmnf<byte> data, mmmnf<byte> extInfoC, mmmnf<byte> hostKey, mmmnf<byte> sessionHash, mmmnf<byte> signature);
}
internal interface ITransferChannel
{
    ofzmt State { get; }
    void OnTransfer(byte[] data, int transferred, int toTransfer, ltyxz type);
    int Read(byte[] data, int offset, int maxCount);
    int GetAvailable();
}
internal interface IPoolProvider<T0>
{
    kiiyb<T0> Rent(int capacity);
    void Return(kiiyb<T0> pool);
}
