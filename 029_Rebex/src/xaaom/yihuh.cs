/*
 * nhuuk acts asynchronously on a zdgav connection and returns a Task.
 */
using System.Threading.Tasks;

namespace xaaom
{
    internal interface yihuh
    {
        Task nhuuk(zdgav connection);
    }
}
