/*
 * Exposes an asynchronous jdxjy method that yields an int, and a read-only string property, psmuf.
 */
using System.Threading.Tasks;

namespace cyveno
{
    internal interface xdnak
    {
        #region Dependencies

        Task<int> jdxjy();
        string psmuf { get; }
        #endregion

    }
}
