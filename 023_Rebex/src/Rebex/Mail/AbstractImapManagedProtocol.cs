/*
 * Abstract managed protocol whose GetDescriptor override returns whatever descriptor each concrete
 * subclass exposes through its Descriptor property.
 */
namespace Rebex.Mail
{
    internal abstract class AbstractImapManagedProtocol : AbstractManagedProtocol
    {
        public abstract ProtocolDescriptor Descriptor { get; }

        /// <summary>
        /// Passes the session context and options straight to the base constructor.
        /// </summary>
        public AbstractImapManagedProtocol(SessionContext context, SessionOptions options)
            : base(context, options)
        {
        }

        public override ProtocolDescriptor GetDescriptor()
        {
            return Descriptor;
        }
    }
}
