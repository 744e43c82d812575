namespace Rebex.Mail.InternalArtifacts
{
	abstract class DefaultMailProvider : MailProvider
	{
		/// <summary>
		/// Each subclass fixes one type, which GetPredefinedAuthType returns unchanged.
		/// </summary>
		abstract public MailRepositoryPredefinedAuthType PredefinedAuthType { get; }

		public DefaultMailProvider(EwsDefines p0, MailRepositoryProtocol p1) : base(p0, p1) { }

		public override MailRepositoryPredefinedAuthType GetPredefinedAuthType()
		{
			return PredefinedAuthType;
		}
	}
}
