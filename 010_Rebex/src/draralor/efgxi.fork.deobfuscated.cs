/*
 * Contract giving a dxtkw path, an frrxi provider, a node and a target node.
 */
namespace draralor
{
	internal interface INodeReference
	{
		dxtkw GetPath();

		frrxi Provider { get; }

		mjaeq GetNode();

		mjaeq GetTargetNode();
	}
}
