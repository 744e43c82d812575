/*
 * Six int values numbered from zero; default(zvsqa) is wamoj.
 */
namespace xaaom
{
    internal enum zvsqa : int
    {
        wamoj = 0,
        jehuo = 1,
        kvtsi = 2,
        mgpox = 3,
        zdxft = 4,
        tzlzk = 5
    }
}
