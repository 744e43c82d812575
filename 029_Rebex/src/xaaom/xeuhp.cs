/*
 * Has one method, bixel, which accepts a kjwid and returns nothing.
 */
namespace xaaom
{
    internal interface xeuhp
    {
        void bixel(kjwid value);
    }
}
