/*
 * Declares a contract for handling one dhgnn item asynchronously, returning a Task.
 */
using System.Threading.Tasks;

namespace lagni
{
    interface IAsyncItemHandler
    {
        Task HandleAsync(dhgnn item);
    }
}
