/*
 * Extends dssqt with a flag telling whether a private key is present.
 */
namespace swhhl {
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    internal interface IPrivateKeyHolder : dssqt {
        bool HasPrivateKey { get; }

    }
}
