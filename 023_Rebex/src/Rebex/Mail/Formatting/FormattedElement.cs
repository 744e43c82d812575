namespace Rebex.Mail.Formatting
{
	/// <summary>
	/// Written from its callers (ValueElement.cs): the constructor they call.
	/// </summary>
	internal abstract class FormattedElement
	{
		protected FormattedElement(ElementModel model, FormattingOptions formatting)
		{
		}
	}

	/// <summary>
	/// Written from its callers (PropertyValueElement.cs, ValueElement.cs), which only pass it on or return it.
	/// </summary>
	internal class ElementModel
	{
	}

	/// <summary>
	/// Written from its callers (PropertyValueElement.cs, ValueElement.cs), which only pass it on or return it.
	/// </summary>
	internal class ElementValue
	{
	}
}
