/*
 * Four values from 0 to 3; yogrd is the default.
 */
namespace belreno
{
    enum kgzhj
    {
        yogrd = 0,

        kqyzc = 1,

        sxnym = 2,

        tnmyu = 3
    }
}
