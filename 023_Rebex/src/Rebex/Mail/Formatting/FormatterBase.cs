namespace Rebex.Mail.Formatting
{
	/// <summary>
	/// Written from its callers (MessageFormatterBase.cs, ModelFormatter.cs): the constructor they call.
	/// </summary>
	internal abstract class FormatterBase
	{
		protected FormatterBase(MessageModel model, FormattingOptions formatting)
		{
		}

		protected FormatterBase(DocumentModel model, FormattingOptions formatting)
		{
		}
	}

	/// <summary>
	/// Written from its callers (MessageFormatterBase.cs), which only pass it on or return it.
	/// </summary>
	internal class FormattedContent
	{
	}

	/// <summary>
	/// Written from its callers (MessageFormatterBase.cs), which only pass it on or return it.
	/// </summary>
	internal class MessageModel
	{
	}

	/// <summary>
	/// Written from its callers (ModelFormatter.cs), which only pass it on or return it.
	/// </summary>
	internal class DocumentModel
	{
	}

	/// <summary>
	/// Written from its callers (ModelFormatter.cs), which only pass it on or return it.
	/// </summary>
	internal class FormattedResult
	{
	}
}
