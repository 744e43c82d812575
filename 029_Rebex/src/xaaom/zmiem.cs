/*
 * umhln asynchronously yields an lprne from settings; vtspc builds an sspfh from settings, an
 * endpoint and two strings.
 */
using System.Threading.Tasks;

namespace xaaom
{
    internal interface zmiem
    {
        Task<lprne> umhln(luupa settings, bool flag);
        gkbil spakx();
        sspfh vtspc(luupa settings, System.Net.EndPoint endPoint, string name, string value);
    }
}
