/*
 * Extends vyded with ilkro, which returns a ulong.
 */
namespace juqbu
{
    interface feqxs :
        vyded
    {
        ulong ilkro();
    }
}
