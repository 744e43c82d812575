using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;
namespace ipksn {
/// <summary>
/// Reads a registered extension value from transfer data.
/// </summary>
internal interface IExtensionValueReader {
    /// <summary>
    /// Reads an IANA extension value according to the transfer data structure and puts it into byte array representation.
    /// </summary>
    /// <param name="transferData">Transfer data.</param>
    /// <returns>Array of bytes representing the extension value.</returns>
    fouyj<byte> ReadExtensionValue(fdyhp transferData);
}
}
