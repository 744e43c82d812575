/*
 * Reads the body of a gofqq message from reader p0 in a fixed order and builds the message with
 * context p1. The fields are two 32-bit values, a session id, a cookie and a trailing list read by
 * the base class's hmwsh.
 */
namespace tyfsv {
    /// <summary>
    /// Provides implementation of <see cref="gcxka" /> for <see cref="gofqq" />.
    /// </summary> 
    internal class jdqer : qobzc<gofqq>
    {
        public jdqer(jkhbf extensionMessagesRules, tyqch bigEndiandReaderPoolForHandshakeSerializer) : 
                base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override gofqq nyvoi(qjqah p0, ufshj p1)
        {
            uint firstNumber = p0.prpfd();
            uint secondNumber = p0.prpfd();
            // The session id has a one-byte length prefix, so it is at most 255 bytes long.
            byte sessionIdLength = p0.njbsm();
            var sessionId = p0.iruob((int) sessionIdLength);
            // The cookie has a 16-bit length prefix, so it can be up to 65535 bytes long.
            ushort cookieLength = p0.teynw();
            var cookie = p0.iruob((int) cookieLength);
            var cipherSuites = this.hmwsh(p0, p1);
            return new gofqq(p1, firstNumber, secondNumber, sessionId, cookie, cipherSuites);
        }
    }
}
