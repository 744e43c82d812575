namespace Rebex.Net.Imap;

/// <summary>
/// Class representing command that processes IMAP commands.
/// </summary>
abstract class ImapCommandBase : MailCommandBase
{
	/// <inheritdoc/>
	public abstract MailClientState RequiredState { get; }

	/// <inheritdoc/>
	public ImapCommandBase(MailConnection connection, MailClientSession mailSession) : base(connection, mailSession)
	{
	}

	/// <inheritdoc/>
	public override MailClientState GetPostState() => RequiredState;
}
