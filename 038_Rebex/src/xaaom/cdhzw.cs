/*
 * Contract that maps one byte array to another and yields a pair of byte arrays through out
 * parameters.
 */
namespace xaaom;

internal interface cdhzw
{
    byte[] dubrd(byte[] p0);

    void nzbyi(out byte[] p0, out byte[] p1);
}
