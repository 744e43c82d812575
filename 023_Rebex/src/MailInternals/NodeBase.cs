namespace MailInternals
{
	/// <summary>
	/// Written from its callers (ResultNodeBase.cs): the constructor they call.
	/// </summary>
	internal abstract class NodeBase
	{
		protected NodeBase(NodeContext p0, NodeOptions p1)
		{
		}
	}

	/// <summary>
	/// Written from its callers (ResultNodeBase.cs), which only pass it on or return it.
	/// </summary>
	internal class NodeContext
	{
	}

	/// <summary>
	/// Written from its callers (ResultNodeBase.cs), which only pass it on or return it.
	/// </summary>
	internal class NodeOptions
	{
	}

	/// <summary>
	/// Written from its callers (ResultNodeBase.cs), which only pass it on or return it.
	/// </summary>
	internal class NodeResult
	{
	}
}
