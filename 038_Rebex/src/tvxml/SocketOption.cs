/*
 * Extended (16) is declared first, but default(SocketOption) is still Default, which is zero.
 */
namespace tvxml
{
    public enum SocketOption
    {
        Extended = 16,
        Default = 0,
    }
}
