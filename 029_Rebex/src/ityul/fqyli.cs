/*
 * Takes byte data, an hhqeb content type, optional ksfud protection and an
 * ISequenceNumberGenerator, and returns vsxja<jgbau>. laumv also takes a TlsProtocolVersion
 * header.
 */
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace ityul
{
    internal interface fqyli
    {
        vsxja<jgbau> fobqm(pwext<byte> data, hhqeb contentType, ujybb<ksfud> protection, ISequenceNumberGenerator sequence);
        vsxja<jgbau> laumv(pwext<byte> data, hhqeb contentType, TlsProtocolVersion header, ujybb<ksfud> protection, ISequenceNumberGenerator sequence);
    }
}
