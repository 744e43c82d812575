/*
 * Produces xkjov key descriptions either without input or from a Rebex PrivateKeyInfo or
 * PublicKeyInfo.
 */
using System.Security.Cryptography;

namespace dudog { 


    internal interface wponf {
        xkjov lsgno(
        );
            
        xkjov mqlao(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo secretKeyInfo);
            xkjov wsbne(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKeyInfo);
    }
}
