/*
 * Seven values from 0 to 6; xdhfp is the default.
 */
namespace belreno
{
    enum nagap
    {
        xdhfp = 0,

        gqcgh = 1,

        igqkh = 2,

        jlwkj = 3,

        dxoir = 4,

        xqokk = 5,

        lsibu = 6
    }
}
