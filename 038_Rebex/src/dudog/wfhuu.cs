/*
 * Extends ooyru with a long property, read and write methods that take a buffer, offset and count,
 * and a seek relative to an ommdb origin.
 */
using dudog;

namespace dudog {
    internal interface wfhuu : ooyru {
        long pjvop { get; }
        int wbana(byte[] buffer, int offset, int count);
        void urxqb(byte[] buffer, int offset, int count);
        long jowhe(ommdb origin, long offset);
        void lwyvz();
    }
}
