/*
 * Like bjzmz, it produces and checks byte arrays against nyczz, and adds a boolean jbhoq query on
 * nyczz.
 */
namespace xaaom;

internal interface dpure
{
    bool jbhoq(nyczz p0);

    byte[] zeojt(byte[] p0, nyczz p1);

    bool bgflt(byte[] p0, byte[] p1, nyczz p2);
}
