/*
 * Four consecutive values 0 to 3; dazne is the default.
 */
namespace fenronix
{
    internal enum wzkta
    {
        dazne = 0,
        zrkcr = 1,
        muixh = 2,
        mxaeu = 3,
    }
}
