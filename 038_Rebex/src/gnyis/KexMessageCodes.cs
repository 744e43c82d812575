/*
 * Integer message codes for init (15) and reply (16).
 */
namespace gnyis
{
    internal static class KexMessageCodes
    {
        internal const int Init = 15;
        internal const int Reply = 16;
    }
}
