namespace jcgbt
{
    abstract class UnsubscribeMailboxMessageParser : MailboxMessageParser
    {
        /// <summary>
        /// Derived parsers implement only this property. GetResponseCode forwards to it on every
        /// call, so the getter's current value is what callers see.
        /// </summary>
        public abstract vvkfo ResponseCode { get; }

        /// <summary>
        /// Initializes a new instance of <see cref="UnsubscribeMailboxMessageParser"/> class
        /// with specified source stream and append buffer.
        /// </summary>
        /// <param name="source">Source stream.</param>
        /// <param name="appendBuffer">Append buffer.</param>
        public UnsubscribeMailboxMessageParser(npqfr source, qxwpn appendBuffer) : base(source, appendBuffer) { }


        /// <summary>
        /// Gets the current response code.
        /// </summary>
        public override vvkfo GetResponseCode()
        {
            return this.ResponseCode;
        }
    }
}
