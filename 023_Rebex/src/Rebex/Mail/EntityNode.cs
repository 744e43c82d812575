namespace Rebex.Mail
{
	/// <summary>
	/// Written from its callers (EntityBase.cs): the constructor they call.
	/// </summary>
	internal abstract class EntityNode
	{
		protected EntityNode(EntityOwner owner, EntityOptions options)
		{
		}
	}

	/// <summary>
	/// Written from its callers (EntityBase.cs), which only pass it on or return it.
	/// </summary>
	internal class EntityInfo
	{
	}

	/// <summary>
	/// Written from its callers (EntityBase.cs), which only pass it on or return it.
	/// </summary>
	internal class EntityOptions
	{
	}

	/// <summary>
	/// Written from its callers (EntityBase.cs), which only pass it on or return it.
	/// </summary>
	internal class EntityOwner
	{
	}
}
