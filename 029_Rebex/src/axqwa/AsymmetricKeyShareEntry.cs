using System;
using Rebex.Security.Cryptography;
namespace axqwa
{
/// <summary>
/// Keeps the key algorithm and lazy key pair, so a copy made with a new public key still uses the
/// same key pair.
/// </summary>
internal class AsymmetricKeyShareEntry : ydsto
{private readonly AsymmetricKeyAlgorithmId keyAlgorithmId;
public AsymmetricKeyAlgorithmId KeyAlgorithmId => keyAlgorithmId;
    /// <summary>
    /// Ctor that stores a lazy asymmetric key pair and a public key.
    /// </summary>
    /// <param name="keyAlgorithmId">Key algorithm id of the key.</param>
    /// <param name="keyPair">Asymmetric key.</param>
    /// <param name="publicKeyMarshaled">Packet-marshaled public key.</param>
    public AsymmetricKeyShareEntry(AsymmetricKeyAlgorithmId keyAlgorithmId, ugmod<AsymmetricKeyAlgorithm> keyPair, cvgth<byte> publicKeyMarshaled) : base(publicKeyMarshaled) 
    {
        this.keyAlgorithmId = keyAlgorithmId;
        ktzxc = keyPair;
    }
    public override ydsto tqswt(cvgth<byte> newPublicKey, fsmnz innerPublicKeyFormat, wotqy communicationDirection) 
    {
        // An empty public key is rejected before the copy is made.
        if (newPublicKey.fezlr)
        {
            throw new ArgumentException("Invalid newPublicKey", "newPublicKey");
        }
        // The new entry shares ktzxc with this instance, so both use the same lazy key pair.
        return new AsymmetricKeyShareEntry(keyAlgorithmId, ktzxc, newPublicKey);
    }
}
}
