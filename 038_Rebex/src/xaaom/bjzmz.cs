/*
 * Contract that produces a byte array from input plus nyczz, and checks a pair of byte arrays
 * against nyczz.
 */
namespace xaaom;

internal interface bjzmz
{
    byte[] ropjj(byte[] p0, nyczz p1);

    bool veurs(byte[] p0, byte[] p1, nyczz p2);
}
