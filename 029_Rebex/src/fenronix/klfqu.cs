/*
 * Two-valued enum; imnhw is zero and therefore the default.
 */
namespace fenronix
{
    internal enum klfqu
    {
        imnhw = 0,
        wqxeg = 1,
    }
}
