/*
 * Disposable key material: the algorithm, key bytes and IV bytes, plus a factory for fresh
 * pndmn.iujvy state.
 */
namespace pndmn {
    using Rebex.Security.Cryptography;
    using Rebex.Net.Tls13;
    using Rebex;
    internal interface IProtectionKeys : System.IDisposable   {
        pndmn.xyioh Algorithm { get;}
        pndmn.iujvy CreateState();
        pndmn.atwaw<byte> Key { get;}
        pndmn.atwaw<byte> Iv { get;}
    }
}
