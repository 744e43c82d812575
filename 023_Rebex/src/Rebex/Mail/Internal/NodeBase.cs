namespace Rebex.Mail.Internal
{
	/// <summary>
	/// Written from its callers (Rebex.Mail.Internal.ValueNode.cs): the constructor they call.
	/// </summary>
	internal abstract class NodeBase
	{
		protected NodeBase(NodeContext context, NodeOptions options)
		{
		}
	}

	/// <summary>
	/// Written from its callers (Rebex.Mail.Internal.PropertyValueNode.cs, Rebex.Mail.Internal.ValueNode.cs), which only pass it on or return it.
	/// </summary>
	internal class NodeContext
	{
	}

	/// <summary>
	/// Written from its callers (Rebex.Mail.Internal.PropertyValueNode.cs, Rebex.Mail.Internal.ValueNode.cs), which only pass it on or return it.
	/// </summary>
	internal class NodeOptions
	{
	}

	/// <summary>
	/// Written from its callers (Rebex.Mail.Internal.PropertyValueNode.cs, Rebex.Mail.Internal.ValueNode.cs), which only pass it on or return it.
	/// </summary>
	internal class NodeValue
	{
	}
}
