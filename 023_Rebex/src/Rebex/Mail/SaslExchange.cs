namespace Rebex.Mail
{
    /// <summary>
    /// Represents a base class for all SASL authentication exchanges.
    /// </summary>
    internal abstract class SaslExchange : Exchange
    {
        /// <summary>
        /// Gets an additional information associated with given exchange.
        /// </summary>
        /// <returns>An additional information associated with this exchange.</returns>
        public abstract ExchangeInformation GetInformation();

        /// <summary>
        /// Initializes a new instance of the <see cref="SaslExchange"/> class.
        /// </summary>
        /// <param name="context">Current <see cref="Context"/>.</param>
        /// <param name="superExchange">Super exchange (the one that has instantiated this one).</param>
        public SaslExchange(Context context, ExchangeHost superExchange)
            : base(context, superExchange)
        {
        }
    }
}
