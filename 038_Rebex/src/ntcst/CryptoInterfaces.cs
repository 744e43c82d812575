using System;
using Rebex.Security.Cryptography;

namespace ntcst;

/// <summary>
/// X.509 key usage flags.
/// </summary>
[Flags]
public enum KeyUsages : int
{
    /// <summary>
    /// These values follow the X.509 bit string, in which bit 0 is the most significant bit of the
    /// first byte, so DigitalSignature is 128, and DecipherOnly, bit 8, falls in the second byte as
    /// 32768.
    /// </summary>
    DigitalSignature = 128,
    NonRepudiation = 64,
    KeyEncipherment = 32,
    DataEncipherment = 16,
    KeyAgreement = 8,
    KeyCertSign = 4,
    CrlSign = 2,
    EncipherOnly = 1,
    DecipherOnly = 32768,
}

/// <summary>
/// X.509 key usage flags.
/// </summary>
[Flags]
internal enum KeyUsageFlags : int
{
    /// <summary>
    /// This is the same set of values as KeyUsages; the two enums must be changed together.
    /// </summary>
    DigitalSignature = 128,
    NonRepudiation = 64,
    KeyEncipherment = 32,
    DataEncipherment = 16,
    KeyAgreement = 8,
    KeyCertSign = 4,
    CrlSign = 2,
    EncipherOnly = 1,
    DecipherOnly = 32768,
}

/// <summary>
/// Converts keys from and to their binary form.
/// </summary>
internal interface IKeyBlobCodec
{
    gcykt Decode(byte[] blob);

    byte[] Encode(gcykt key);
}

/// <summary>
/// Creates cipher transforms.
/// </summary>
internal interface ICipherFactory
{
    IOutputTransform CreateOutputTransform(byte[] key, cipfe options);

    IDataProcessor CreateDataProcessor(byte[] key, cipfe options);

    sbmqp CreateTransform(byte[] key, cipfe options);

    IAeadTransform CreateAeadTransform(byte[] key, cipfe options);
}

/// <summary>
/// Performs a key exchange.
/// </summary>
internal interface IKeyExchange
{
    /// <summary>
    /// The other side's public key goes in, and the result is the shared secret.
    /// </summary>
    byte[] ComputeSecret(byte[] otherPublicKey);

    void GenerateKeyPair(out byte[] privateKey, out byte[] publicKey);
}

/// <summary>
/// Parses a binary blob.
/// </summary>
internal interface IBlobParser
{
    laqgx Parse(byte[] blob);
}

/// <summary>
/// Provides information about keys.
/// </summary>
internal interface IKeyInfoSource
{
    IKeyInfo GetDefault();

    IKeyInfo Get(knejf id);

    IKeyInfo Get(gcykt key);
}

/// <summary>
/// Performs authenticated encryption or decryption.
/// </summary>
internal interface IAeadTransform : IDisposable
{
    /// <summary>
    /// The tag span is written when encrypting and checked when decrypting; the associated data is
    /// authenticated but never encrypted.
    /// </summary>
    int Process(fdobv<byte> nonce, fdobv<byte> input, fdobv<byte> output, fdobv<byte> tag, fdobv<byte> associatedData);
}

/// <summary>
/// Computes a hash.
/// </summary>
public interface IHashTransform : IDisposable
{
    int HashSize { get; }

    /// <summary>
    /// Update can be called more than once; Finish returns the digest, and Reset is needed before
    /// the next hash.
    /// </summary>
    void Update(byte[] buffer, int offset, int count);

    byte[] Finish();

    void Reset();
}

/// <summary>
/// Encrypts and decrypts data with the given parameters.
/// </summary>
internal interface IParameterizedCipher
{
    bool IsSupported(pbwzy parameters);

    byte[] Encrypt(byte[] data, pbwzy parameters);

    byte[] Decrypt(byte[] data, pbwzy parameters);
}

/// <summary>
/// Processes input data.
/// </summary>
internal interface IDataProcessor : zzbos, IDisposable
{
    void Process(byte[] buffer, int offset, int count);
}

/// <summary>
/// Computes a digest.
/// </summary>
internal interface IDigestProvider
{
    qligd Kind { get; }

    byte[] Compute(byte[] data);
}

/// <summary>
/// Describes a key.
/// </summary>
internal interface IKeyInfo
{
    string Name { get; }

    AsymmetricKeyAlgorithmId Algorithm { get; }

    int KeySize { get; }
}

/// <summary>
/// Produces output data.
/// </summary>
internal interface IOutputTransform : zzbos, IDisposable
{
    int GetOutput(byte[] buffer, int offset);
}

/// <summary>
/// Encrypts and decrypts single blocks.
/// </summary>
internal interface IBlockCipher
{
    int BlockSize { get; }

    /// <summary>
    /// Exactly one block of BlockSize bytes is processed at each offset.
    /// </summary>
    void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);

    void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
}

/// <summary>
/// Holds four pieces of key material.
/// </summary>
public struct KeyMaterial
{
    public byte[] Key1;
    public byte[] Key2;
    public byte[] Key3;
    public byte[] Key4;
}
