/*
 * Abstract command base that hands its client and transport to Command and leaves Execute, which
 * returns a CommandStatus, to each subclass.
 */
using Rebex.Net;
using Rebex.IO;
using Rebex.Mime;

#pragma warning disable CS1591 // missing XML code comments

namespace Rebex.Mail
{
	internal abstract class ProtocolCommand : Command
	{
		#region Methods

		public abstract CommandStatus Execute();

		#endregion
		#region Constructions

		#region Constructor

		public ProtocolCommand(InternalMailClient client, MailTransport transport) : base(client, transport)
		{
		}

		#endregion

		#endregion
	}
}
