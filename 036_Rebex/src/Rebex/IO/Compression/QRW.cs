/*
 * Read-only view of an item header's size, offset, disk and name-encoding values. XMW implements
 * it for local headers, where the offset and disk members throw.
 */
using System.Text;

namespace Rebex.IO.Compression
{
    internal interface QRW
    {
        bool MC
        {
            get;
        }
        uint FC
        {
            get;
        }
        uint AC
        {
            get;
        }
        uint NC
        {
            get;
        }
        ushort XC
        {
            get;
        }
        Encoding KC
        {
            get;
        }
    }
}
