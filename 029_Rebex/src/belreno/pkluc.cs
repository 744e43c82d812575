/*
 * Exposes a cvalz, a string and a settable bapbg, plus two async operations, one of which is
 * cancellable.
 */
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;

namespace belreno
{
    interface pkluc
    {
        cvalz igsdh { get; }

        string wgxxf { get; }

        Task jbtzn(CancellationToken cancellation);

        Task mmpfw();

        bapbg ckwcp { get; set; }
    }
}
