/*
 * Subclasses supply a predefined authentication type through an abstract property, and the
 * overridden getter returns it unchanged.
 */
namespace Rebex.Mail.InternalArtifacts
{
	abstract class DefaultMailProvider : MailProvider
	{
		/// <summary>
		/// Read on every getter call, not cached.
		/// </summary>
		abstract public MailRepositoryPredefinedAuthType PredefinedAuthType { get; }

		public DefaultMailProvider(EwsDefines ewsDefines, MailRepositoryProtocol protocol) : base(ewsDefines, protocol) { }

		public override MailRepositoryPredefinedAuthType GetPredefinedAuthType()
		{
			return PredefinedAuthType;
		}
	}
}
