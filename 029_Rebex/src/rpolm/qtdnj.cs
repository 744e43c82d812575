/*
 * Two values, 0 and 1; the default is ddask.
 */
namespace rpolm
{
    internal enum qtdnj
    {
        ddask = 0,
        dsfpw = 1
    }
}
