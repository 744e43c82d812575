/*
 * Public values 0, 1, 2, 4 and 5; casting 3 gives a value with no name.
 */
namespace belreno
{
    public enum fkvqy
    {
        rlchi = 0,

        yepsf = 1,

        nmwie = 2,

        lvfxk = 4,

        xcpbn = 5
    }
}
