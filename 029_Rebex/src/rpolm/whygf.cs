/*
 * Extends vwbyg with a mkynr state, a sync and an async action, and an lkcvj source.
 */
using System.Threading.Tasks;

namespace rpolm
{
    internal interface whygf : vwbyg
    {
        mkynr cqccm { get; }
        zszdl<int> wllxj { get; }

        Task sayll();
        void qbbfd();
        lkcvj ignkc();
    }
}
