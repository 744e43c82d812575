/*
 * Provides vujmr, an async vnejy and a wviao built from an EndPoint and two strings.
 */
using System.Net;
using System.Threading.Tasks;

namespace rpolm
{
    internal interface sluyo
    {
        Task<vnejy> hyuqj(jwjio p0, bool p1);
        vujmr nlrwl();
        wviao dfqrw(jwjio p0, EndPoint p1, string p2, string p3);
    }
}
