/*
 * Adds, removes and tests for qybue certificates, and answers whether a given string name exists.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.Certificates;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface ICertificateStoreBackend
{
    void Add(qybue certificate);
    void Remove(qybue certificate);
    bool Contains(qybue certificate);
    bool Exists(string name);
}
