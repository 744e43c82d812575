using MailMessage = Rebex.Mail.MailMessage;
namespace MimeParts
{
	/// <summary>
	/// Written from its callers (DataArea.cs): the constructor they call.
	/// </summary>
	internal abstract class MimePart
	{
		protected MimePart(MailMessage owner, EntityPart outerPart)
		{
		}
	}

	/// <summary>
	/// Written from its callers (DataArea.cs), which only pass it on or return it.
	/// </summary>
	internal class DataContent
	{
	}

	/// <summary>
	/// Written from its callers (DataArea.cs), which only pass it on or return it.
	/// </summary>
	internal class EntityPart
	{
	}
}
