/*
 * Extends cttcc with task-based reading into an ArraySegment and with asynchronous flushing.
 */
using System;
using System.Threading.Tasks;

namespace mgqci
{
    internal interface IAsyncStream : cttcc
    {
        Task<int> ReadAsync(ArraySegment<byte> buffer);
        Task FlushAsync();
    }
}
