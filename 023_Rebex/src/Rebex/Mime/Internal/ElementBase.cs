namespace Rebex.Mime.Internal
{
	/// <summary>
	/// Written from its callers (ValueElementBase.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class ElementBase
	{
		protected ElementBase(ElementContext context, ElementOptions options)
		{
		}

		public abstract ElementValue GetValue();
	}

	/// <summary>
	/// Written from its callers (ValueElementBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ElementContext
	{
	}

	/// <summary>
	/// Written from its callers (ValueElementBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ElementOptions
	{
	}

	/// <summary>
	/// Written from its callers (ValueElementBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ElementValue
	{
	}
}
