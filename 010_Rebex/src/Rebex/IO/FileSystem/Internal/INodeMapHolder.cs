/*
 * Declares a holder of a current INodeMap that can be reset, pushed, restored, updated through a
 * function, or captured as a snapshot.
 */
namespace Rebex.IO.FileSystem.Internal
{
	internal interface INodeMapHolder
	{
		void Reset();
		void Push(INodeMap map);
		void Restore(INodeMap map);
		INodeMap GetCurrent();
		void Update(System.Func<INodeMap, INodeMap> update);
		ZZO CreateSnapshot();
	}
}
