/*
 * Three lifecycle states numbered 0 to 2; default(StreamState) is Initial.
 */
namespace Rebex.IO.Compression
{
    internal enum StreamState : int
    {
        Initial = 0,
        Active = 1,
        Finished = 2
    }
}
