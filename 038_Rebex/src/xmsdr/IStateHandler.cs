/*
 * Handler that applies a tzygj state and then completes asynchronously with a flag.
 */
using System.Threading.Tasks;


namespace xmsdr
{
    internal interface IStateHandler
    {
        void Apply(tzygj state);
        Task CompleteAsync(bool flag);
    }
}
