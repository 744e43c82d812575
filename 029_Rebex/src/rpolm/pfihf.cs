/*
 * Seven contiguous values from 0 to 6; the default is kwvzy.
 */
namespace rpolm
{
    internal enum pfihf
    {
        kwvzy = 0,
        gmxyu = 1,
        ufooc = 2,
        udowj = 3,
        olemh = 4,
        auzlk = 5,
        rghrd = 6
    }
}
