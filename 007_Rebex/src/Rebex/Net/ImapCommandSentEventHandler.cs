namespace Rebex.Net
{
	/// <summary>
	/// Represents the method that will handle the <see cref="Imap.CommandSent"/> delegate. 
	/// </summary>
	/// <param name="sender"><see cref="Imap"/> object that raises the event.</param>
	/// <param name="e">An <see cref="ImapCommandSentEventArgs"/> object that contains the event data.</param>
	public delegate void ImapCommandSentEventHandler(object sender,
		ImapCommandSentEventArgs e);
}
