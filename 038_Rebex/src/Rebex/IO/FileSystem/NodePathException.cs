using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Written from its callers (NodePath, VfsPath): the exception thrown for a path that is not valid.
	/// </summary>
	public class NodePathException : Exception
	{
		public NodePathException(string message)
			: base(message)
		{
		}
	}
}
