/*
 * Exposes SslSettings, whether a validator is attached, and an OnValidate hook that takes
 * SslCertificateValidationEventArgs.
 */
namespace pndmn {
    using Rebex.Net;
    internal interface ICertificateValidationHost {
        bool HasValidator { get;}
        void OnValidate( Rebex.Net.SslCertificateValidationEventArgs e);
        Rebex.Net.SslSettings Settings { get;}
    }
}
