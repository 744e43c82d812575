/*
 * Disposable interface that returns an xtowv<byte> for an int, plus two uint members.
 */
namespace htzcw
{
    internal interface nsjqd : System.IDisposable
    {
        xtowv<byte> vhxsg(int p0);
        uint xnhdq();
        uint hvbqk(uint p0);
    }
}
