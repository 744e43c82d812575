using System;
using System.Collections.Generic;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Net.Tls13;
using System.Net.Sockets;
namespace ipksn {
/// \brief Performs network communication verification and trust-management.
internal interface ICertificateValidationCollection : IDisposable {
    /// <summary>
    /// Gets a collection of certificate validations.
    /// </summary>
    /// <value>Certificate validations.</value>
    IEnumerable<oikzp> Validations { get; }
    /// <summary>
    /// Gets the current/last used validation.
    /// </summary>
    /// <value>The current validation.</value>
    amlje<oikzp> CurrentValidation { get; }
    /// <summary>
    /// Gets the number of validations in this collection.
    /// </summary>
    /// <value>The number of validations.</value>
    int Count { get; }
    /// <summary>
    /// Determines the certificate validation at the specified index.
    /// </summary>
    /// <returns>The validation at the specified index.</returns>
    /// <param name="index">Index at which to pick the validation from.</param>
    amlje<oikzp> GetAt(olpmo index);
    /// <summary>
    /// Moves the cursor to the next validation and returns the new position.
    /// </summary>
    int Advance();
    /// <summary>
    /// Determines whether a certificate validation is contained in the collection.
    /// </summary>
    /// <returns>true if the certificate validation is contained in the collection</returns>
    /// <param name="item">The certificate validation.</param>
    bool Contains(olpmo item);
    /// <summary>
    /// Adds a certificate validation to the collection.
    /// </summary>
    /// <param name="item">The certificate validation.</param>
    void Add(oikzp item);
    /// <summary>
    /// Removes the validations from within the collection.
    /// </summary>
    void Clear();
}
}
