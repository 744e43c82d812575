/*
 * Data channel that also reports whether it is secure.
 */
namespace gejbz
{
    internal interface ISecureChannel : IDataChannel
    {
        bool IsSecure { get; }
    }
}
