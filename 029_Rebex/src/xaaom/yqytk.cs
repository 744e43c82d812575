/*
 * Two int values; zero, the default, is aetih.
 */
namespace xaaom
{
    internal enum yqytk : int
    {
        aetih = 0,
        zwnae = 1
    }
}
