/*
 * Four consecutive values 0 to 3; ruole exposes it as eimds.
 */
namespace fenronix
{
    internal enum yiver
    {
        jowen = 0,
        kaqyn = 1,
        bvquh = 2,
        sktoo = 3,
    }
}
