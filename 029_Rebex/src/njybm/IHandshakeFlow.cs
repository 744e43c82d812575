/*
 * Interface combining a state and counter with an awaitable wait, completion and result creation.
 */
using System.Threading.Tasks;

namespace njybm {
    internal interface IHandshakeFlow : aulbr {
        opiam State { get; }
        hpbyc<int> Counter { get; }
        Task WaitAsync();
        void Complete();
        tpzjo CreateResult();
    }
}
