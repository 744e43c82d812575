namespace Rebex.Mail.Items
{
	/// <summary>
	/// Written from its callers (ContentNode.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class NodeBase
	{
		protected NodeBase(NodeContainer parent, NodeProperties properties)
		{
		}

		public abstract NodeContent GetContent();
	}

	/// <summary>
	/// Written from its callers (ContentNode.cs), which only pass it on or return it.
	/// </summary>
	internal class NodeContainer
	{
	}

	/// <summary>
	/// Written from its callers (ContentNode.cs), which only pass it on or return it.
	/// </summary>
	internal class NodeContent
	{
	}

	/// <summary>
	/// Written from its callers (ContentNode.cs), which only pass it on or return it.
	/// </summary>
	internal class NodeProperties
	{
	}
}
