/*
 * Order choice passed to ICertificateHandler.GetChainEntries when a chain is turned into entries.
 */
namespace pndmn {
    using Rebex.Security.Certificates;
    internal enum ChainOrder {
        AsIs=0,LeafFirst=1,RootFirst=2,Sorted=3
    }
}
