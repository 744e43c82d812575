/*
 * Disposable contract that returns byte data for an int count and produces uint values, one of
 * them from a uint input.
 */
namespace jmfbx
{
    internal interface zxifk : System.IDisposable
    {
        ueuia<byte> pdwic(int p0);
        uint svwbq();
        uint xpbry(uint p0);
    }
}
