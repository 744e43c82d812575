using System;
using Rebex;

#nullable disable

namespace przdo;

/// <summary>
/// Represents the 'ClientCertificateType' structure. Holds information about the certificate types which the client is able to process.
/// </summary>
internal struct ClientCertificateType
{
    /// <summary>
    /// Gets a list of supported certificate types by the client.
    /// </summary>
    /// <value>
    /// The list of <see cref="T:przdo.ClientCertificateType" /> certificate types.
    /// </value>
    public ArrayView<byte> CertificateTypes { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:przdo.ClientCertificateType" /> struct.
    /// </summary>
    /// <param name="certificateTypes">The supported certificate types.</param>
    /// <exception cref="T:System.ArgumentNullException"><paramref name="certificateTypes" /> is <see langword="null" />.</exception>
    public ClientCertificateType(ArrayView<byte> certificateTypes)
    {
        this = default(ClientCertificateType);
        // A missing byte range is rejected here, so CertificateTypes is always set on a constructed
        // instance. An empty range is still allowed at this point.
        if (certificateTypes.IsEmpty)
        {
            throw new ArgumentNullException(gp.he(27632));
        }

        CertificateTypes = certificateTypes;
    }
}
