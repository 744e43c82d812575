/*
 * Declares two authentication operations that take the same arguments, except that the second also
 * takes a gxcsz argument in the third position.
 */
using Rebex.IO;
using Rebex.Security.Authentication.Saslx;

namespace piiqy
{
    internal interface ISshAuthenticationExchange
    {
        papme<msgyb> Authenticate(sayhz<byte> p0, kiomg p1, obtvw<vzedw> p2, fvzwq p3);
        papme<msgyb> AuthenticateWithContext(sayhz<byte> p0, kiomg p1, gxcsz p2, obtvw<vzedw> p3, fvzwq p4);
    }
}
