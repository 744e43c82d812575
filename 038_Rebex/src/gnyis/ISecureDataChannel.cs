/*
 * A data channel that also reports through IsSecure whether it is secured.
 */
namespace gnyis;
internal interface ISecureDataChannel: IDataChannel
{
    bool IsSecure { get; }
}
