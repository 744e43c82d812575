using ElementKind = Rebex.Mail.Internal.ElementKind;
using DocumentModel = Rebex.Mail.Formatting.DocumentModel;
using FormattingOptions = Rebex.Mail.Formatting.FormattingOptions;
namespace uspns
{
	/// <summary>
	/// Written from its callers (KindedFormatterBase.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class FormatterBase
	{
		protected FormatterBase(DocumentModel model, FormattingOptions formatting)
		{
		}

		public abstract ElementKind GetKind();
	}
}
