using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// The exception that is thrown when a node that an operation works on is not in its file system.
	/// Written from its callers (the providers throw it with the node's path).
	/// </summary>
	[Serializable]
	public class MissingNodeException : FileSystemException
	{
		/// <summary>
		/// The message is the path of the missing node.
		/// </summary>
		public MissingNodeException(string path)
			: base(path)
		{
		}
	}
}
