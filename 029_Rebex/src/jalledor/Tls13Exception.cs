/*
 * Base exception for the TLS 1.3 layer, derived from yrvxm. The widest constructor stores the
 * alert. When alert.lxjyh is true, it copies the decoded alert's fhcmt and nejkc bytes into xlfxj
 * and its goixh() result into qmepe, and sets cwwtf to qwifq.wrcdc. Static helpers build or wrap
 * exceptions and fill in a message from the inner exception when none is given.
 */
namespace jalledor
{
    using System;
    using Rebex.Net;
    internal class Tls13Exception : yrvxm
    {
        private ztjbj<geazb> alert;

        public Tls13Exception()
            : this(ztjbj<geazb>.vltje)
        {
        }

        public Tls13Exception(ztjbj<geazb> alert)
            : this(string.Empty, null, alert)
        {
        }

        public Tls13Exception(string message)
            : this(message, ztjbj<geazb>.vltje)
        {
        }

        public Tls13Exception(string message, ztjbj<geazb> alert)
            : this(message, null, alert)
        {
        }

        public Tls13Exception(string message, Exception innerException)
            : this(message, innerException, ztjbj<geazb>.vltje)
        {
        }

        public Tls13Exception(string message, Exception innerException, ztjbj<geazb> alert)
            : base(message, innerException)
        {
            this.Alert = alert;
            if (alert.lxjyh)
            {
                var decodedAlert = alert.mwhcb();
                this.xlfxj = new thfae((byte)decodedAlert.fhcmt, (byte)decodedAlert.nejkc);
                this.qmepe = decodedAlert.goixh();
                this.cwwtf = qwifq.wrcdc;
            }
        }

        /// <summary>
        /// Subclasses override this to report their own kxvvn value; Tls13ConnectionException keeps
        /// this one.
        /// </summary>
        public virtual kxvvn Category => kxvvn.qarvo;

        public ztjbj<geazb> Alert
        {
            get => alert;
            private set => alert = value;
        }

        /// <summary>
        /// Sets cwwtf to qwifq.rveks and attaches no alert.
        /// </summary>
        public static Tls13Exception Disposed(Exception innerException)
        {
            return new Tls13Exception("TLS 1.3 subsystem is disposed", innerException) { cwwtf = qwifq.rveks };
        }

        public static Tls13Exception Create(string message, Exception innerException)
        {
            return Create(message, innerException, ztjbj<geazb>.vltje);
        }

        /// <summary>
        /// A null or empty message is replaced by text derived from innerException. When both are
        /// missing, the message becomes "&lt;no exception&gt;".
        /// </summary>
        public static Tls13Exception Create(string message, Exception innerException, ztjbj<geazb> alert)
        {
            return new Tls13Exception(string.IsNullOrEmpty(message) ? DescribeException(innerException) : message, innerException, alert);
        }

        public static Tls13Exception FromException(Exception innerException)
        {
            return Create(DescribeException(innerException), innerException);
        }

        private static string DescribeException(Exception exception)
        {
            return exception == null ? "<no exception>" : aijqj.mavqy("{0}, {1}", new object[] { "<no exception>", exception.Message });
        }

        /// <summary>
        /// An existing Tls13Exception, including any subclass, passes through as the same instance,
        /// so its alert and Category survive. Anything else, null included, goes through
        /// FromException.
        /// </summary>
        public static Tls13Exception Wrap(Exception exception)
        {
            return exception as Tls13Exception ?? FromException(exception);
        }
    }
}
