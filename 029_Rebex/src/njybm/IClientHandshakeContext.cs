/*
 * Interface extending aulbr that exposes a khqde settings object and an integer count.
 */
namespace njybm {
    internal interface IClientHandshakeContext : aulbr {
        khqde Settings { get; }
        int Count { get; }

    }
}
