/*
 * Exposes its bytes as an array, by writing to a Stream, or by long position, along with a long
 * property.
 */
using System.IO;

namespace dudog {

    internal interface znlcq {
        byte[] vkjxl();
        void ynpri(Stream stream);
        byte qtcfn(long position);
        long haedj { get; }
    }
}
