namespace MailInternals
{
	/// <summary>
	/// Written from its callers (TypedElementBase.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class ElementBase
	{
		protected ElementBase(ElementBuffer buf, ElementReader r)
		{
		}

		public abstract ElementType GetUnderlyingType();
	}

	/// <summary>
	/// Written from its callers (TypedElementBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ElementBuffer
	{
	}

	/// <summary>
	/// Written from its callers (TypedElementBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ElementReader
	{
	}

	/// <summary>
	/// Written from its callers (TypedElementBase.cs), which only pass it on or return it.
	/// </summary>
	internal class ElementType
	{
	}
}
