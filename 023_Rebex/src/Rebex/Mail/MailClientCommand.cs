namespace Rebex.Mail
{
	/// <summary>
	/// Written from its callers (SmartMessage.cs): the constructor they call.
	/// </summary>
	internal abstract class MailClientCommand
	{
		protected MailClientCommand(SpecializedCommandSequence sequence, ClientContext context)
		{
		}
	}

	/// <summary>
	/// Written from its callers (SmartMessage.cs), which only pass it on or return it.
	/// </summary>
	internal class ClientContext
	{
	}

	/// <summary>
	/// Written from its callers (SmartMessage.cs), which only pass it on or return it.
	/// </summary>
	internal class SpecializedCommandSequence
	{
	}
}
