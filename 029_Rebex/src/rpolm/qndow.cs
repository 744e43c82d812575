/*
 * Adds two int-returning waits keyed by xlpce, one of them with a TimeSpan limit.
 */
using System;
using System.Threading.Tasks;

namespace rpolm
{
    internal interface qndow : dcjle, iueye, IDisposable, IAsyncDisposable
    {
        Task<int> gzpnq(xlpce p0);
        Task<int> abcnl(xlpce p0, TimeSpan p1);
    }
}
