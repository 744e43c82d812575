/*
 * Node that can be detached or attached to another node.
 */
namespace velmetor
{
	internal interface ILinkedNode
	{
		void Detach();

		void Attach(ILinkedNode other);
	}
}
