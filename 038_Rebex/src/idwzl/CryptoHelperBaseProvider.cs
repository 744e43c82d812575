/*
 * Declares small contracts for clearing and copying linked components, converting PKCS private and
 * public key structures to and from bytes, creating key material derivers from a secret, and
 * producing or transforming byte arrays.
 */
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace idwzl {
    internal interface ILinkedComponent {
        void Clear();

        void Assign(ILinkedComponent other);
    }

    internal interface IPrivateKeyCodec {
        PrivateKeyInfo Decode(byte[] data);
        byte[] Encode(PrivateKeyInfo privateKey);
    }

    internal interface IPublicKeyCodec {
        PublicKeyInfo Decode(byte[] data);
        byte[] Encode(PublicKeyInfo publicKey);
    }

    internal interface IKeyMaterialDeriverFactory {
        KeyMaterialDeriver CreateDeriver(byte[] secret);
    }

    internal interface IByteSource {
        byte[] GetBytes();
    }

    internal interface IByteTransform {
        byte[] Transform(byte[] input);
    }
}
