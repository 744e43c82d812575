/*
 * qfahj asynchronously gives a yacko for a pxzde session, qwflj gives an aobdi from a session, a
 * local endpoint and strings, and mzspy returns an hkssj.
 */
using System.Net;
using System.Threading.Tasks;
using Rebex.Net;

namespace belreno
{
    interface krojn
    {
        Task<yacko> qfahj(pxzde sshsession, bool arguments);

        hkssj mzspy();

        aobdi qwflj(pxzde sshsession, EndPoint localEP, string reservedArgs, string cmd);
    }
}
