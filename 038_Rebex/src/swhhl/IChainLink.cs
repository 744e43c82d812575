/*
 * Links form a chain through Chain(next), and Release frees a link.
 */
namespace swhhl {
    internal interface IChainLink {
        void Release();
        void Chain(IChainLink next);

    }
}
