/*
 * Stream states Open, Closing and Closed, valued 0 to 2.
 */
namespace Rebex.IO.Compression
{
        internal enum StreamState
        {
                Open,
                Closing,
                Closed
        }
}
