namespace jcgbt
{
    using System.Net.Sockets;

    /// <summary>
    /// Every concrete parser must supply GetResponseCode. The constructor hands source and append
    /// buffer to the base as given, with no checks here.
    /// </summary>
    abstract class MailboxMessageParser : cixmo
    {
        /// <summary>
        /// Gets the current response code.
        /// </summary>
        public abstract vvkfo GetResponseCode();

        /// <summary>
        /// Initializes a new instance of <see cref="MailboxMessageParser"/> class
        /// with given source stream and append buffer.
        /// </summary>
        /// <param name="source">Source stream.</param>
        /// <param name="appendBuffer">Append buffer.</param>
        public MailboxMessageParser(npqfr source, qxwpn appendBuffer) : base(source, appendBuffer) { }
    }
}
