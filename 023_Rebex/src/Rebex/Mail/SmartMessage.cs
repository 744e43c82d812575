/*
 * Abstract mail client command whose subclasses must return the message they downloaded.
 */
namespace Rebex.Mail
{
	internal abstract class SmartMessage : MailClientCommand
	{
		public abstract MailMessage GetDownloadedMessage();

		public SmartMessage(SpecializedCommandSequence sequence, ClientContext context)
			: base(sequence, context)
		{
		}
	}
}
