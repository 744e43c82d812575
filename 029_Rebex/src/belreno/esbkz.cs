/*
 * Public values 0, 1, 2, 4 and 5; casting 3 gives a value with no name.
 */
namespace belreno
{
    public enum esbkz
    {
        jpany = 0,

        fvonq = 1,

        nxwcp = 2,

        okpaq = 4,

        xnfvb = 5
    }
}
