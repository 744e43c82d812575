namespace Rebex.Mail.Internal
{
	/// <summary>
	/// Written from its callers (FixedKindElement.2.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class MessageElement
	{
		protected MessageElement(ElementReader reader, ElementSettings settings)
		{
		}

		public abstract ElementKind GetKind();
	}

	/// <summary>
	/// Written from its callers (FixedKindElement.2.cs), which only pass it on or return it.
	/// </summary>
	internal class ElementReader
	{
	}

	/// <summary>
	/// Written from its callers (FixedKindElement.2.cs), which only pass it on or return it.
	/// </summary>
	internal class ElementSettings
	{
	}
}
