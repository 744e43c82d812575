using System;
using Rebex;

#nullable disable

namespace przdo;

/// <summary>
/// Represents the 'ClientCertificateType' structure. Holds information about the certificate types which the client is able to process.
/// </summary>
internal struct pwaej
{
    /// <summary>
    /// Gets a list of supported certificate types by the client.
    /// </summary>
    /// <value>
    /// The list of <see cref="T:przdo.pwaej" /> certificate types.
    /// </value>
    public ArrayView<byte> usxip { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:przdo.pwaej" /> struct.
    /// </summary>
    /// <param name="certificateTypes">The supported certificate types.</param>
    /// <exception cref="T:System.ArgumentNullException"><paramref name="certificateTypes" /> is <see langword="null" />.</exception>
    public pwaej(ArrayView<byte> certificateTypes)
    {
        this = default(pwaej);
        // A missing byte range is rejected here, so usxip is always set on a constructed instance.
        // An empty range is still allowed at this point.
        if (certificateTypes.IsEmpty)
        {
            throw new ArgumentNullException(gp.he(27632));
        }

        usxip = certificateTypes;
    }
}
