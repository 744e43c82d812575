/*
 * Abstract exception base for command-sending failures, where each concrete subclass defines
 * RetryAsync.
 */
namespace tkxsy 
{
    internal abstract class SmtpCommandSendingException: jrogi
    {
        public abstract elave RetryAsync();

        /// <summary>
        /// Hands the client and command unchanged to the jrogi base constructor.
        /// </summary>
        public SmtpCommandSendingException(zxpch client, emimg command)
            : base(client, command)
        {
        }

    }
}
