/*
 * File node built with NodeType.File; PM recreates it under a new parent with the same name,
 * provider, attributes, time info and context.
 */
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Base implementation of file system file.
	/// </summary>
	internal class LVN : KVN, FN
	{
		/// <summary>
		/// Always passes isRoot false, so a file never becomes a root.
		/// </summary>
		public LVN(string nodeName, XN parent = null, IN provider = null, NodeAttributes attributes = null, NodeTimeInfo timeInfo = null, object context = null)
			: base(nodeName, NodeType.File, parent, provider, attributes, false, timeInfo, context)
		{
		}

		protected override HN PM(XN parent)
		{
			var rec = new LVN(MG, parent, FileSystemProvider, Attributes, KG, Context);
			return rec;
		}
	}
}
