/*
 * Declares internal cryptography contracts, from raw block ciphers through keyed transforms and
 * authenticated modes to key exchange, signing, encryption and key generation. ICipherFactory ties
 * them together by building each kind of cipher object from a key byte array and an fgpol options
 * value. IAuthenticatedTransform extends ICipherTransform with associated data. IAeadCipher
 * instead takes nonce, input, output, tag and associated data as badyu<byte> values in a single
 * call.
 */
using System;

namespace alvodor {
    internal interface IBlockCipher {
        int BlockSize {
            get;
        }
        /// <summary>
        /// Input and output are separate arrays with their own offsets, so a caller may pass one
        /// array to both or two distinct arrays.
        /// </summary>
        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }

    internal interface ICipherTransform : IDisposable {
        int InputBlockSize {
            get;
        }
        void SetKey(byte[] key);
        void SetIV(byte[] iv);
        int TransformBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
    }

    internal interface IAuthenticatedTransform : ICipherTransform, IDisposable {
        void AddAssociatedData(byte[] buffer, int offset, int count);
    }

    internal interface IAeadCipher : IDisposable {
        int Process(badyu<byte> nonce, badyu<byte> input, badyu<byte> output, badyu<byte> tag, badyu<byte> associatedData);
    }

    internal interface ICipherFactory {
        ibrea CreateCipher(byte[] key, fgpol options);
        IAuthenticatedTransform CreateAuthenticatedTransform(byte[] key, fgpol options);
        dfxhf CreateEngine(byte[] key, fgpol options);
        IAeadCipher CreateAeadCipher(byte[] key, fgpol options);
    }

    internal interface IKeyExchange {
        byte[] DeriveSharedSecret(byte[] otherPublicKey);
        void GenerateKeyPair(out byte[] privateKey, out byte[] publicKey);
    }

    internal interface IAlgorithmTransform {
        Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier Algorithm {
            get;
        }
        byte[] Transform(byte[] data);
    }

    /// <summary>
    /// IsSupported lets a caller check an xnskj value before passing it to Sign or Verify.
    /// </summary>
    internal interface ISignatureProvider {
        bool IsSupported(xnskj algorithm);
        byte[] Sign(byte[] data, xnskj algorithm);
        bool Verify(byte[] data, byte[] signature, xnskj algorithm);
    }

    /// <summary>
    /// IsSupported lets a caller check an aniny value before passing it to Encrypt or Decrypt.
    /// </summary>
    internal interface IEncryptionProvider {
        bool IsSupported(aniny algorithm);
        byte[] Encrypt(byte[] data, aniny algorithm);
        byte[] Decrypt(byte[] data, aniny algorithm);
    }

    /// <summary>
    /// Each member yields an lqogx, built from fresh generation, from PKCS private key info or from
    /// PKCS public key info.
    /// </summary>
    internal interface IKeyFactory {
        lqogx Generate();
        lqogx FromPrivateKey(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey);
        lqogx FromPublicKey(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey);
    }
}
