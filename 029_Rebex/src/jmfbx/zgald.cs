/*
 * Disposable contract configured with an agent type and an int, with a call that takes no
 * arguments and two int-returning calls on byte data.
 */
using Rebex.Net;

namespace jmfbx
{
    internal interface zgald : System.IDisposable
    {
        void ydzpw(SshAuthenticationAgentType p0, int p1);
        void qdobu();
        int eunuf(ueuia<byte> p0);
        int zetqe(ueuia<byte> p0);
    }
}
