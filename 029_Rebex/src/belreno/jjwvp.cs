/*
 * Four values from 0 to 3; joygn is the default.
 */
namespace belreno
{
    enum jjwvp
    {
        joygn = 0,

        goeoe = 1,

        puvpm = 2,

        phkqc = 3
    }
}
