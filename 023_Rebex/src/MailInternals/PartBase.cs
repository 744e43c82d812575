namespace MailInternals
{
	/// <summary>
	/// Written from its callers (ContentPartBase.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class PartBase
	{
		protected PartBase(PartOwner p0, PartOptions p1)
		{
		}

		public abstract PartContent GetContent();
	}

	/// <summary>
	/// Written from its callers (ContentPartBase.cs), which only pass it on or return it.
	/// </summary>
	internal class PartContent
	{
	}

	/// <summary>
	/// Written from its callers (ContentPartBase.cs), which only pass it on or return it.
	/// </summary>
	internal class PartOptions
	{
	}

	/// <summary>
	/// Written from its callers (ContentPartBase.cs), which only pass it on or return it.
	/// </summary>
	internal class PartOwner
	{
	}
}
