/*
 * Derives a pndmn.idkhj secret. Its extra output is a System.Nullable, which means
 * pndmn.atwaw<byte> must be a struct.
 */
namespace pndmn {
    using System;
    using Rebex.Security.Cryptography;
    internal interface IKeyDeriver : System.IDisposable   {
        pndmn.idkhj DeriveSecret(pndmn.atwaw<byte> input,KeyDerivationParameters parameters,out System.Nullable<pndmn.atwaw<byte>> output);
    }
}
