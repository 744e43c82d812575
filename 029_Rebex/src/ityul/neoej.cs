/*
 * Works per sujzw session: wzyuc and phxxc both take one, and phxxc returns an euwvz.
 */
using Rebex.Net;
using System.Net;

namespace ityul
{
    internal interface neoej
    {
        zqpvy<qjrqi> wzyuc(sujzw session, bool flag);

        aetqk fenhv();

        euwvz phxxc(sujzw session, EndPoint endPoint, string name, string value);
    }
}
