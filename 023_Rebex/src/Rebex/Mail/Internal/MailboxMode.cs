namespace Rebex.Mail.Internal
{
	/// <summary>
	/// Written from its one caller, MailboxOptions, with the members it names.
	/// </summary>
	internal enum MailboxMode
	{
		Standard,
		Extended,
	}
}
