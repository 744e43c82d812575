/*
 * Four int values numbered from zero; the default is tktul.
 */
namespace xaaom
{
    internal enum ytbkr : int
    {
        tktul = 0,
        rqeym = 1,
        udnsx = 2,
        snwrs = 3
    }
}
