/*
 * Accepts objects one at a time through SendAsync and finishes through CompleteAsync, which
 * returns a ValueTask.
 */
using System.Threading.Tasks;

namespace belreno
{
    interface IAsyncSink
    {
        Task SendAsync(object buffer);

        ValueTask CompleteAsync();
    }
}
