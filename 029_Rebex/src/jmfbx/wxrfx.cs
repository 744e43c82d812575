/*
 * Disposable contract with a call that takes ldttw and a call on five ueuia<byte> arguments that
 * returns int.
 */
namespace jmfbx
{
    internal interface wxrfx : gwort, System.IDisposable
    {
        void qbwvi(ldttw p0);
        int spfvf(ueuia<byte> p0, ueuia<byte> p1, ueuia<byte> p2, ueuia<byte> p3, ueuia<byte> p4);
    }
}
