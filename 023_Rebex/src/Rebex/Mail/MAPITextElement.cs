namespace Rebex.Mail
{
	/// <summary>
	/// Written from its caller, MAPITextDecoder, which keeps a list of them and reads the first one's text.
	/// </summary>
	internal class MAPITextElement
	{
	}
}
