/*
 * sqwoh takes a yncqq, whose methods in turn take lxgwy and whygf.
 */
using System.Threading.Tasks;

namespace rpolm
{
    internal interface vwbyg
    {
        Task sqwoh(yncqq p0);
    }
}
