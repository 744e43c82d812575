/*
 * Block stages Header, Body and Done, valued 0 to 2.
 */
namespace Rebex.IO.Compression.Streams
{
        internal enum BlockState
        {
                Header,
                Body,
                Done
        }
}
