/*
 * Six consecutive values 0 to 5; pigxz is the default.
 */
namespace fenronix
{
    internal enum yjhdm
    {
        pigxz = 0,
        qdmcs = 1,
        xcarv = 2,
        wpzwp = 3,
        toncl = 4,
        aurif = 5,
    }
}
