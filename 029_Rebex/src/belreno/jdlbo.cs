/*
 * Two public values, 0 and 1.
 */
namespace belreno
{
    public enum jdlbo
    {
        bspnt = 0,

        mjsga = 1
    }
}
