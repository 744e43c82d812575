/*
 * Writes an Information log entry for each of five server events. Each entry carries a numeric id,
 * a user name and a remote address, plus an event-specific template and values. The constructor
 * subscribes the handlers and Dispose unsubscribes the same five, so the two lists must stay
 * matched or handlers remain attached to the server.
 */
using System;
using System.Net;
using Serilog;

namespace brjca
{
    public class xtspf : IDisposable
    {
        public const string csuji = "#####";
        private readonly rvbkq server;
        private readonly ILogger log;

        public xtspf(rvbkq server)
        {
            this.server = server ?? throw new ArgumentNullException(g.w(20349));
            this.server.yymaq(OnFirstPathEvent);
            this.server.vlyoz(OnSecondPathEvent);
            this.server.piosk(OnValueEvent);
            this.server.wxijs(OnConnectionEvent);
            this.server.vbnql(OnSessionEvent);
            log = Serilog.Log.ForContext(g.w(20340), null, false);
        }

        private void OnSessionEvent(object sender, qtsam e)
        {
            LogSession(e.wwewh, g.w(20303));
        }

        private void OnConnectionEvent(object sender, wzcvq e)
        {
            // Connection events take the id from tlfpy and the user and address straight from the
            // event, not through LogSession.
            LogEvent(e.tlfpy.txnxd, e.ohrkz, e.fmdln, g.w(20294));
        }

        private void OnValueEvent(object sender, lgpjg e)
        {
            var value = e.ztuei;
            LogSession(e.dcldf, g.w(20288), value, e.jzhfq.ToString());
        }

        private void OnSecondPathEvent(object sender, orzyy e)
        {
            LogSession(e.ixwsy, g.w(20315), e.cpsqn, e.uisrk);
        }

        private void OnFirstPathEvent(object sender, orzyy e)
        {
            LogSession(e.ixwsy, g.w(20306), e.cpsqn, e.uisrk);
        }

        private void LogSession(gtdtd session, string template, params object[] args)
        {
            LogEvent(session.txnxd, session.wwoyz, session.xizby, template, args);
        }

        private void LogEvent(int id, string user, IPAddress address, string template, params object[] args)
        {
            // The event's own template and its args array are passed as property values under the
            // fixed template g.w(19627), not used as the message template.
            log.Information(g.w(19627), id, user, address, template, args);
        }

        public void Dispose()
        {
            server.yuxka(OnFirstPathEvent);
            server.udqvg(OnSecondPathEvent);
            server.jzfkx(OnValueEvent);
            server.hbnvn(OnConnectionEvent);
            server.uisff(OnSessionEvent);
        }
    }
}
