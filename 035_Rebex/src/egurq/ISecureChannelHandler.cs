/*
 * Contract for an object that takes zzcbt items and reports its activity and zvckb state.
 */
namespace egurq
{
    internal interface ISecureChannelHandler
    {
        void Handle(zzcbt item);
        bool IsActive { get; }
        zvckb State { get; }
    }
}
