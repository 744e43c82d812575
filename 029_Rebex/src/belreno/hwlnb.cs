/*
 * Three public values from 0 to 2; zsqfi is the default.
 */
namespace belreno
{
    public enum hwlnb
    {
        zsqfi = 0,

        nnvdv = 1,

        xljza = 2
    }
}
