/*
 * Extends the readable SequenceNumber with NextSequenceNumber, which returns a ulong.
 */
using Rebex.Net.Tls13;
using Rebex.Security;
using Rebex.Security.Cryptography;
namespace ipksn {
internal interface ISequenceNumberGenerator : ISequenceNumberSource {
    ulong NextSequenceNumber();
}
}
