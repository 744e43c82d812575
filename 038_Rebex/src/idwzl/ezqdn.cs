/*
 * ezqdn declares a lookup of a PKCS PrivateKeyInfo from an hhquf by name, and the turning of a
 * PrivateKeyInfo plus a name into a txqpk.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace idwzl {
internal interface ezqdn {
    PrivateKeyInfo bqexc(hhquf store, string name);

    txqpk upfpu(PrivateKeyInfo privateKey, string name);
}
}
