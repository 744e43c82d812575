/*
 * Extends noese with per-suite factories for jolum and fvygq built from elkqp keys. Each factory
 * has an overload with a uklhg manager and one without.
 */
using Rebex.Net.Tls13;

namespace belreno
{
    interface odmds : noese
    {
        jolum pamcd(StandardCipherSuite suite, elkqp keysSpec, uklhg optionsMgr);

        jolum nyukq(StandardCipherSuite suite, elkqp keysSpec);

        fvygq odwnv(StandardCipherSuite suite, elkqp keysSpec, uklhg optionsMgr);

        fvygq yoxql(StandardCipherSuite suite, elkqp keysSpec);
    }
}
