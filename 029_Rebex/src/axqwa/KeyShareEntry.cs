/*
 * Holds one key share in one of four forms, each set up by its own constructor: an asymmetric
 * private key pair taken from a certificate, an asymmetric key pair, ML-KEM only, or hybrid
 * (asymmetric key pair plus ML-KEM info). The flags HasPrivateKey, HasKeyPair, IsMlKem and
 * IsHybrid record which form was built. The other members of that form keep their default null or
 * false values, so callers should test the flags before reading KeyPair, PrivateKeyPair or
 * MlKemAlgorithmInfo. Every property setter is private except IsHybrid's, so only that flag can
 * change after construction.
 */
using System;
using Rebex.Security.Cryptography;
namespace axqwa
{
   internal class KeyShareEntry
   {
private vnxab mlKemAlgorithmInfo;
private bool hasKeyPair;
private AsymmetricKeyAlgorithmId? keyAlgorithmId;
private kfpul keyPair;
private cpzca privateKeyPair;
private bool hasPrivateKey;
private bool isMlKem;
private bool isHybrid;
/// <summary>
/// ctor for an entry with a private key pair
/// </summary>
public KeyShareEntry(AsymmetricKeyAlgorithmId keyId, cpzca pairFromCert) 
    {
        // IsMlKem and IsHybrid are not assigned here and keep their default false, so a
        // certificate entry reads as neither ML-KEM nor hybrid.
        KeyAlgorithmId = new AsymmetricKeyAlgorithmId?(keyId);
        PrivateKeyPair = pairFromCert;
        HasPrivateKey = true;
        HasKeyPair = false;
    }
    /// <summary>
/// ctor for an entry with a key pair and no private key pair
/// </summary>
public KeyShareEntry(AsymmetricKeyAlgorithmId keyId, kfpul keyPair) 
    {
        KeyAlgorithmId = new AsymmetricKeyAlgorithmId?(keyId);
        KeyPair = keyPair;
        HasKeyPair = true;
        HasPrivateKey = false;
        IsHybrid = false;
    }
    /// <summary>
/// ctor for an ML-KEM key share entry
/// </summary>
public KeyShareEntry(vnxab mlKemAlgorithmInfo) 
    {
        // Only the ML-KEM and hybrid constructors need the ML-KEM info, so only they reject null.
        if (mlKemAlgorithmInfo == null)
        {
            throw new ArgumentNullException("mlKemAlgorithmInfo");
        }
        MlKemAlgorithmInfo = mlKemAlgorithmInfo;
        // KeyAlgorithmId is null only for the pure ML-KEM form; in the three other forms it holds
        // the key id passed in.
        KeyAlgorithmId = default(AsymmetricKeyAlgorithmId?);
        IsMlKem = true;
        HasKeyPair = false;
        HasPrivateKey = false;
        IsHybrid = false;
    }
    /// <summary>
/// ctor for hybrid key share entry
/// </summary>
public KeyShareEntry(AsymmetricKeyAlgorithmId keyId, kfpul keyPair, vnxab mlKemAlgorithmInfo) 
    {
        if (mlKemAlgorithmInfo == null)
        {
            throw new ArgumentNullException("mlKemAlgorithmInfo");
        }
        KeyAlgorithmId = new AsymmetricKeyAlgorithmId?(keyId);
        KeyPair = keyPair;
        HasKeyPair = true;
        HasPrivateKey = false;
        // A hybrid entry sets both HasKeyPair and IsMlKem, so code that tests only one of these
        // flags also matches hybrid entries; IsHybrid tells them apart.
        MlKemAlgorithmInfo = mlKemAlgorithmInfo;
        IsMlKem = true;
        IsHybrid = true;
    }
    public vnxab MlKemAlgorithmInfo 
    {
        get
        {
            return mlKemAlgorithmInfo;
        }
        private set
        {
            mlKemAlgorithmInfo = value;
        }
    }
public bool HasKeyPair 
    {
        get
        {
            return hasKeyPair;
        }
        private set
        {
            hasKeyPair = value;
        }
    }
    public AsymmetricKeyAlgorithmId? KeyAlgorithmId 
    {
        get
        {
            return keyAlgorithmId;
        }
        private set
        {
            keyAlgorithmId = value;
        }
    }
    public kfpul KeyPair 
    {
        get
        {
            return keyPair;
        }
        private set
        {
            keyPair = value;
        }
    }
    public cpzca PrivateKeyPair 
    {
        get
        {
            return privateKeyPair;
        }
        private set
        {
            privateKeyPair = value;
        }
    }
    public bool HasPrivateKey 
    {
        get
        {
            return hasPrivateKey;
        }
        private set
        {
            hasPrivateKey = value;
        }
    }
    public bool IsMlKem 
    {
        get
        {
            return isMlKem;
        }
        private set
        {
            isMlKem = value;
        }
    }
    public bool IsHybrid 
    {
        get
        {
            return isHybrid;
        }
        // This is the only public setter, so the hybrid flag can be changed after construction
        // without touching the key pair or the ML-KEM info.
        set
        {
            isHybrid = value;
        }
    }
}
}
