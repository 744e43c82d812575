/*
 * Key direction values; Both (3) is Inbound (1) plus Outbound (2).
 */
namespace gnyis
{
    internal enum KeyDirection
    {
        Inbound = 1,
        Outbound = 2,
        Both = 3,
    }
}
