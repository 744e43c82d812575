/*
 * Zip64 policy values: Never (0), Auto (1) and Always (2).
 */
namespace Rebex.IO.Compression
{
        internal enum Zip64Usage
        {
                Never,
                Auto,
                Always
        }
}
