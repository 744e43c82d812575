/*
 * lacbo declares getters for CspParameters, for a PublicKeyInfo, and for a PrivateKeyInfo chosen
 * with a bool flag.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace idwzl {
internal interface lacbo {
    System.Security.Cryptography.CspParameters ufcrb();
    PublicKeyInfo cvpoa();
    PrivateKeyInfo gubow(bool flag);
}
}
