using FormattingOptions = Rebex.Mail.Formatting.FormattingOptions;
using MessageModel = Rebex.Mail.Formatting.MessageModel;
namespace Rebex.Mail.Protocols
{
	/// <summary>
	/// Written from its callers (MessageWriterBase.cs): the constructor they call.
	/// </summary>
	internal abstract class ModelWriter
	{
		protected ModelWriter(MessageModel model, FormattingOptions formatting)
		{
		}
	}

	/// <summary>
	/// Written from its callers (MessageWriterBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ContentWriter
	{
	}
}
