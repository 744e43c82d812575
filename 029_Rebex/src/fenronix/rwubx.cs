/*
 * Two values; lrrlw is zero and the default.
 */
namespace fenronix
{
    internal enum rwubx
    {
        lrrlw = 0,
        aezbk = 1,
    }
}
