/*
 * Lets derived authentication mechanisms supply their command builder as an abstract property,
 * which the base override returns.
 */
namespace RebexExtension.Messages.Esmtp
{
    internal abstract class CoreAuthenticationMechanism : AuthenticationMechanism
    {
        public abstract CommandBuilder CommandBuilder { get; }

        public CoreAuthenticationMechanism(MailClient model, SecurityFormatting formatting) : base(model, formatting) { }
        /// <summary>
        /// Reads the property anew on each call.
        /// </summary>
        public override CommandBuilder GetCommandBuilder() => CommandBuilder;
    }
}
