/*
 * Names two WebSocketCloseStatus values by casting the numeric close codes 1004 and 1006 to the
 * enum.
 */
namespace Rebex.Net.WebSocketInternals
{
    using Rebex.Net;

    internal static class WebSocketCloseStatusCodes
    {
        public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;
        public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
    }
}
