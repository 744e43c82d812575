/*
 * Exposes the Type object of an empty private nested class.
 */
namespace grcdc
{
    internal static class SessionTypeInfo
    {
        public static readonly System.Type SessionType = typeof(FtpSession); private class FtpSession { }
    }
}
