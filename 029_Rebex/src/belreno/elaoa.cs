/*
 * Three values from 0 to 2; eklgw is the default.
 */
namespace belreno
{
    enum elaoa
    {
        eklgw = 0,

        vaekt = 1,

        ycgeu = 2
    }
}
