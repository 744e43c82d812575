/*
 * Single-method contract that maps byte data and three inputs to a wrapped rpqoy.
 */
namespace jmfbx
{
    internal interface xmvzr
    {
        vxhiw<rpqoy> fkygf(ueuia<byte> p0, afrvy<zxkhl> p1, afrvy<ybngo> p2, jdahr p3);
    }
}
