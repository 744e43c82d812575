using Rebex.Security.Cryptography;
namespace ipksn {
/// \internal
/// \brief Represents a TLS session ticket implementation.
/// \details A TLS session ticket implementation is a provider-defined implementation
/// of wrapping and unwrapping TLS session data (state).
/// \remarks
/// Note that session ticket implementations mustn't rely upon <see cref="Rebex.Net.TlsSession" /> instance's properties
/// in their implementation since the instance in question may not be filled in at that moment. For valid members see
/// the corresponding documentation of <see cref="Rebex.Net.TlsSession" />.
internal interface ISessionTicketCodec {
    /// <summary>
    /// Restore fills an existing session object, while Unwrap creates a new one from the ticket
    /// bytes.
    /// </summary>
    void Restore(byte[] data, Rebex.Net.TlsSession session);
    Rebex.Net.TlsSession Unwrap(byte[] data);
}
}
