/*
 * Extends noese with per-suite factories for igobp and fvygq that read from an mflue. Each factory
 * has an overload with a uklhg manager and one without.
 */
using Rebex.Net.Tls13;

namespace belreno
{
    interface qgbwk : noese
    {
        igobp gzhmk(StandardCipherSuite suite, mflue reader, uklhg keyMgr);

        igobp qgdyk(StandardCipherSuite suite, mflue reader);

        fvygq wfuca(StandardCipherSuite suite, mflue reader, uklhg keyMgr);

        fvygq njyyn(StandardCipherSuite suite, mflue reader);
    }
}
