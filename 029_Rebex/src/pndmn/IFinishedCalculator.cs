/*
 * Computes and verifies values from a secret, a transcript and a hash algorithm. Its members match
 * IBinderCalculator's, but the two types are distinct and cannot be used in place of each other.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    internal interface IFinishedCalculator : System.IDisposable {
        bool Verify(pndmn.idkhj secret,pndmn.qtugd transcript,pndmn.atwaw<byte>expected,Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
        pndmn.atwaw<byte> Compute(pndmn.idkhj secret,pndmn.qtugd transcript,Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }
}
