namespace MailInternals
{
	/// <summary>
	/// Written from its callers (ResultNodeBase.cs, whose base is Rebex.Mail.Internal.NodeBase), which only pass it on or return it.
	/// </summary>
	internal class NodeResult
	{
	}
}
