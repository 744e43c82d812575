namespace Rebex.Mail.Formatting
{
	/// <summary>
	/// Written from its callers (FormattedResultBuilder.cs): the constructor they call.
	/// </summary>
	internal abstract class ModelFormatterBase
	{
		protected ModelFormatterBase(FormatModel model, FormattingOptions formatting)
		{
		}
	}

	/// <summary>
	/// Written from its callers (FormattedResultBuilder.cs), which only pass it on or return it.
	/// </summary>
	internal class FormatModel
	{
	}

	/// <summary>
	/// Written from its callers (FormattedResultBuilder.cs, Rebex.Mail.cs), which only pass it on or return it.
	/// </summary>
	internal class FormattedResult
	{
	}
}
