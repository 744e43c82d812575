namespace bnybt
{
    using Rebex;
    using Rebex.Mail;

    internal abstract class MechanismAuthenticationContext :
        xdixb
    {
        /// <summary>
        /// Each concrete context names its single mechanism here.
        /// </summary>
        public abstract bygip Mechanism { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MechanismAuthenticationContext"/> class.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <param name="credentials">The user credentials.</param>
        public MechanismAuthenticationContext(
            qunlk protocol,
            osnzd credentials)
            : base(protocol, credentials)
        {
        }

        /// <inheritdoc/>
        public override bygip cesuy()
        {
            // The choice is fixed by the subclass: cesuy returns whatever Mechanism reports.
            return this.Mechanism;
        }
    }
}
