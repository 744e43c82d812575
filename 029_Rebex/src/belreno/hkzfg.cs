/*
 * Three values from 0 to 2; wolzc is the default.
 */
namespace belreno
{
    enum hkzfg
    {
        wolzc = 0,

        nupqb = 1,

        rrmtw = 2
    }
}
