/*
 * Three values 0, 2 and 4; odd numbers are unnamed.
 */
namespace rpolm
{
    internal enum xecos
    {
        ljoef = 0,
        doiru = 2,
        vujon = 4
    }
}
