/*
 * Named WebSocketCloseStatus values for the RFC 6455 close codes 1004 and 1006.
 */
using Rebex.Net;

namespace velmetor
{
    internal static class ReservedCloseStatus
    {
          #region Public members 

          public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;

          /// <summary>
          /// RFC 6455 forbids sending 1006 in a Close frame; it marks a connection lost without
          /// one.
          /// </summary>
          public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;

          #endregion
    }
}
