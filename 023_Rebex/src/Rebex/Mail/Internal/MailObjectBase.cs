namespace Rebex.Mail.Internal
{
	/// <summary>
	/// Written from its callers (FixedKindObject.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class MailObjectBase
	{
		protected MailObjectBase(ObjectContext context, ObjectOptions options)
		{
		}

		public abstract ObjectKind GetKind();
	}

	/// <summary>
	/// Written from its callers (FixedKindObject.cs), which only pass it on or return it.
	/// </summary>
	internal class ObjectContext
	{
	}

	/// <summary>
	/// Written from its callers (FixedKindObject.cs), which only pass it on or return it.
	/// </summary>
	internal class ObjectKind
	{
	}

	/// <summary>
	/// Written from its callers (FixedKindObject.cs), which only pass it on or return it.
	/// </summary>
	internal class ObjectOptions
	{
	}
}
