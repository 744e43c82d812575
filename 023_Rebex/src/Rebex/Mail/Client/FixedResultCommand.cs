/*
 * Mail command base whose GetResult hands back whatever the subclass's Result property returns,
 * with no computation of its own.
 */
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Mail.Client
{
	internal abstract class FixedResultCommand : MailCommandBase
	{
		public abstract CommandResult Result { get; }

		public FixedResultCommand(MailSession session, CommandOptions options)
			: base(session, options)
		{
		}

		public override CommandResult GetResult()
		{
			// The property is read on each call, so a subclass's getter decides whether the value
			// ever changes.
			return Result;
		}
	}
}
