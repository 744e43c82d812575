/*
 * Reads an sobda in a fixed field order: 16-bit version, 32-byte random, session id, 16-bit cipher
 * suite, compression byte, then extensions through hmwsh. It then checks each extension type
 * against p1.
 */
namespace tyfsv {
    /// <summary>
    /// Provides implementation of <see cref="gcxka" /> for <see cref="sobda" />.
    /// </summary> 
    internal class pyljo : qobzc<sobda>
    {
        public pyljo(jkhbf extensionMessagesRules, tyqch bigEndiandReaderPoolForHandshakeSerializer) : 
                base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override sobda nyvoi(qjqah p0, ufshj p1)
        {
            var protocolVersion = (xnpcc) p0.teynw();
            // Exactly 32 bytes are read with no length prefix, unlike the session id after it.
            var random = p0.bfbcj(32);
            byte sessionIdLength = p0.njbsm();
            var sessionId = p0.iruob((int) sessionIdLength);
            ushort cipherSuite = p0.teynw();
            byte compressionMethod = p0.njbsm();
            var extensions = this.hmwsh(p0, p1);
            var retval = new sobda(p1, protocolVersion, (sdrnz<byte>) random,
                sessionId, compressionMethod, cipherSuite, extensions);
            // When this flag is set, the extension check is skipped entirely.
            if (retval.iuoqu().cgymy) return retval;
            sdrnz<mmdrx>.jrfzv enumerator = retval.hfqrw.pchqd();
            // The finally block disposes the enumerator even when a rejected extension throws.
            try {
                while (enumerator.MoveNext())
                {
                    var extensionType = enumerator.Current.nnksw;
                    // The first extension type that swyyv rejects stops parsing, and that type is
                    // put into the yowna message.
                    if (!dxghh.swyyv(p1, extensionType))
                        throw new yowna(rcaoz.wdbzo(tpuvs, new object[] { extensionType }));
                }
            }
            finally { enumerator.Dispose(); }
            return retval;
        }
    }
}
