/*
 * An int-backed enum of 0 through 5, exposed by sujzw.xrukh.
 */
namespace ityul
{
    internal enum pybfj : int
    {
        nufkp = 0,
        zuqrv = 1,
        ysawm = 2,
        cubzo = 3,
        duode = 4,
        gztbf = 5,
    }
}
