/*
 * Declares a map of DT values keyed by name, which can also be looked up by NT node or by NJ path.
 * Each lookup has an overload that takes a fallback value. With, Without, Merge and Transform each
 * return an INodeMap.
 */
namespace Rebex.IO.FileSystem.Internal
{
	internal interface INodeMap
	{
		bool IsEmpty { get; }
		DT GetByName(string name);
		DT GetByName(string name, DT defaultValue);
		DT GetByNode(NT node);
		DT GetByNode(NT node, DT defaultValue);
		DT GetByPath(NJ path);
		DT GetByPath(NJ path, DT defaultValue);
		System.Collections.Generic.IEnumerable<string> GetNames();
		System.Collections.Generic.IEnumerable<DT> GetValues();
		INodeMap With(string name, DT value);
		INodeMap Without(string name);
		INodeMap Merge(INodeMap other);
		INodeMap Transform(System.Func<INodeMap, INodeMap> transform);
	}
}
