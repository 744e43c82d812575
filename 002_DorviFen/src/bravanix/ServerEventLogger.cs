/*
 * Writes server events to Serilog at Information level. The constructor passes five handlers to
 * five eesri methods, and Dispose passes the same handlers to five other eesri methods. Each
 * handler reduces its event to a session id, user name, address, message and arguments, and hands
 * them to LogEvent.
 */
using System;
using System.Net;
using Serilog;

namespace bravanix
{
    public class ServerEventLogger : IDisposable
    {
        public const string Marker = "#####";

        private readonly eesri server;
        private readonly ILogger logger;

        public ServerEventLogger(eesri server)
        {
            this.server = server ?? throw new ArgumentNullException(nameof(server));

            this.server.bjhft(new EventHandler<opfmq>(this.OnConnected));
            this.server.danga(new EventHandler<opfmq>(this.OnDisconnected));
            this.server.pxbhx(new EventHandler<faplx>(this.OnRequestReceived));
            this.server.tmykp(new EventHandler<wjbfm>(this.OnLoggedIn));
            this.server.bumcf(new EventHandler<pjtyd>(this.OnListening));

            // The logger carries a Category property whose value is null.
            this.logger = Log.ForContext("Category", null, false);
        }

        private void OnListening(object sender, pjtyd e)
        {
            this.LogSessionEvent(e.iujzj, "服务器正在尝试侦听 {0}:{1}", Array.Empty<object>());
        }

        private void OnLoggedIn(object sender, wjbfm e)
        {
            this.LogEvent(e.mnmxx.swali, e.vjyxq, e.iwqzm, "用户已登录since", Array.Empty<object>());
        }

        private void OnRequestReceived(object sender, faplx e)
        {
            string remarks = e.gvvhw;
            this.LogSessionEvent(e.vnsvg, "<{0}>{1}", remarks, e.oqrsg.ToString());
        }

        private void OnDisconnected(object sender, opfmq e)
        {
            this.LogSessionEvent(e.gmrlx, "用户 {0}已从 {1}:{2}得到一个请求", e.ckfrl, e.zddgy);
        }

        private void OnConnected(object sender, opfmq e)
        {
            this.LogSessionEvent(e.gmrlx, "正在从建立连接的网址 {0}:{1}", e.ckfrl, e.zddgy);
        }

        /// <summary>
        /// Takes the id, user name and address from the session's swali, wazjt and itoxo fields.
        /// OnLoggedIn instead reads the user name and address from its event directly.
        /// </summary>
        private void LogSessionEvent(poiml session, string message, params object[] args)
        {
            this.LogEvent(session.swali, session.wazjt, session.itoxo, message, args);
        }

        private void LogEvent(int sessionId, string userName, IPAddress address, string message, params object[] args)
        {
            // args is passed as a single property value, so all extra arguments are rendered
            // together in the {4} slot. message is inserted as a value, so it is not parsed as a
            // template.
            this.logger.Information("连接:{0} {1} {2} 消息：{3} {4}", new object[]
            {
                sessionId,
                userName,
                address,
                message,
                args
            });
        }

        public void Dispose()
        {
            this.server.buhtw(new EventHandler<opfmq>(this.OnConnected));
            this.server.yvqug(new EventHandler<opfmq>(this.OnDisconnected));
            this.server.dnotm(new EventHandler<faplx>(this.OnRequestReceived));
            this.server.ogcnl(new EventHandler<wjbfm>(this.OnLoggedIn));
            this.server.qvmkw(new EventHandler<pjtyd>(this.OnListening));
        }
    }
}
