/*
 * A single hook that takes an lnltn layer; ldfvi and qilau both extend it.
 */
namespace ityul
{
    internal interface dxuxw
    {
        yrpio shxmt(lnltn layer);
    }
}
