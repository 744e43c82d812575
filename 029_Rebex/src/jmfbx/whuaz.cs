/*
 * Disposable contract with two calls on the same tkyye and qynyj inputs; the second also takes a
 * ueuia<byte> and returns bool.
 */
namespace jmfbx
{
    internal interface whuaz : System.IDisposable
    {
        tlwsl euute(tkyye p0, qynyj p1);
        bool unrji(tkyye p0, qynyj p1, ueuia<byte> p2);
    }
}
