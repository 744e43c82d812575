/*
 * Derives a pndmn.tvtgz from a secret, context bytes and a chosen hash algorithm.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    using Rebex.Security.Cryptography;
    internal interface ISecretDeriver : System.IDisposable   {
        pndmn.tvtgz Derive( pndmn.idkhj secret, pndmn.atwaw <byte>context,Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
}
