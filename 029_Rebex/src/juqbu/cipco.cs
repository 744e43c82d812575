/*
 * Extends xenwb with zkbkg, which returns a ulong.
 */
namespace juqbu
{
    interface cipco :
        xenwb
    {
        ulong zkbkg();
    }
}
