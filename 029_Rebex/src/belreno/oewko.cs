/*
 * Three values from 0 to 2; tkcjh is the default.
 */
namespace belreno
{
    enum oewko
    {
        tkcjh = 0,

        hjobr = 1,

        ocjst = 2
    }
}
