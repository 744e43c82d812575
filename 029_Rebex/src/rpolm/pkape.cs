/*
 * Seven contiguous values from 0 to 6; IRunnableSession.State returns this type.
 */
namespace rpolm
{
    internal enum pkape
    {
        syqjr = 0,
        kqmvc = 1,
        orwph = 2,
        lcnxi = 3,
        xciua = 4,
        guzui = 5,
        xcfok = 6
    }
}
