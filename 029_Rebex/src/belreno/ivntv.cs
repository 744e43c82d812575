/*
 * Three public values from 0 to 2; fmlie is the default.
 */
namespace belreno
{
    public enum ivntv
    {
        fmlie = 0,

        dvwfs = 1,

        uevrb = 2
    }
}
