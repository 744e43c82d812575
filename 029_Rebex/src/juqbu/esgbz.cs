/*
 * Extends yhtdf with a friau state, a csqwg<int>, an awaitable fwbfn, ilpqh, and ttbrz returning
 * an aqjwo.
 */
using System.Threading.Tasks;

namespace juqbu
{
    interface esgbz :
        yhtdf
    {
        friau beisv { get; }
        csqwg<int> hcdjk { get; }
        Task fwbfn();
        void ilpqh();
        aqjwo ttbrz();
    }
}
