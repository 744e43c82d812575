namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// What a caller asks of a node's content: read, write or both.
	/// </summary>
	public class NodeContentParameters
	{
		public static readonly NodeContentParameters ReadAccess = new NodeContentParameters(NodeContentAccess.Read);

		public static readonly NodeContentParameters WriteAccess = new NodeContentParameters(NodeContentAccess.Write);

		public static readonly NodeContentParameters ReadWriteAccess = new NodeContentParameters(NodeContentAccess.ReadWrite);

		public NodeContentParameters(NodeContentAccess accessType)
		{
			AccessType = accessType;
		}

		public NodeContentAccess AccessType { get; private set; }
	}
}
