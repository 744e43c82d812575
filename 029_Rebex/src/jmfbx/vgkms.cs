/*
 * Disposable and async-disposable contract with two async calls that return int; the second also
 * takes a TimeSpan.
 */
using System.Threading.Tasks;

namespace jmfbx
{
    internal interface vgkms : venik, zziun, System.IDisposable, System.IAsyncDisposable
    {
        Task<int> vvpcd(caqqy p0);
        Task<int> fylow(caqqy p0, System.TimeSpan p1);
    }
}
