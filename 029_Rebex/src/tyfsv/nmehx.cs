/*
 * Builds a wfuvn from a body that holds one byte, which is cast to tifev and paired with context
 * p1.
 */
namespace tyfsv {
    /// <summary>
    /// Provides implementation of <see cref="gcxka" /> for <see cref="wfuvn" />.
    /// </summary> 
    internal class nmehx : qobzc<wfuvn>
    {
        public nmehx(jkhbf extensionMessagesRules, tyqch bigEndiandReaderPoolForHandshakeSerializer) : 
                base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
        {
        }

        protected override wfuvn nyvoi(qjqah p0, ufshj p1)
        {
            // Only one byte is read, so cipher suite values above 255 can't come out of this
            // parser.
            var cipherSuite = (tifev) p0.njbsm();
            return new wfuvn(p1, cipherSuite);
        }
    }
}
