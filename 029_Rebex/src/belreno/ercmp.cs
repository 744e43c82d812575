/*
 * Three public values from 0 to 2; obrdu is the default.
 */
namespace belreno
{
    public enum ercmp
    {
        obrdu = 0,

        uhqnt = 1,

        aaolw = 2
    }
}
