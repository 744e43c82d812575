/*
 * Two values, 0 and 1; eitmq is the default.
 */
namespace belreno
{
    enum ivmok
    {
        eitmq = 0,

        wbxns = 1
    }
}
