/*
 * Computes a binder from a secret, a transcript and a hash algorithm, and checks a binder against
 * expected bytes. Verify takes the same inputs as Compute plus the expected value.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    using Rebex.Security.Cryptography;
    internal interface IBinderCalculator : System.IDisposable   {
        bool Verify( pndmn.idkhj secret, pndmn.qtugd transcript, pndmn.atwaw<byte> expected,Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
        pndmn.atwaw<byte> Compute( pndmn.idkhj secret, pndmn.qtugd transcript,Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
}
