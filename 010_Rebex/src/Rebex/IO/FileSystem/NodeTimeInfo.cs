using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Creation, last access and last write times of a node; a time that is not known is null.
	/// Two instances are equal when all three times match.
	/// </summary>
	public class NodeTimeInfo
	{
		public NodeTimeInfo(DateTime? creationTime, DateTime? lastAccessTime, DateTime? lastWriteTime)
		{
			CreationTime = creationTime;
			LastAccessTime = lastAccessTime;
			LastWriteTime = lastWriteTime;
		}

		public DateTime? CreationTime { get; private set; }

		public DateTime? LastAccessTime { get; private set; }

		public DateTime? LastWriteTime { get; private set; }

		public override bool Equals(object obj)
		{
			NodeTimeInfo other = obj as NodeTimeInfo;
			if ((object)other == null)
				return false;
			return CreationTime == other.CreationTime && LastAccessTime == other.LastAccessTime && LastWriteTime == other.LastWriteTime;
		}

		public override int GetHashCode()
		{
			return CreationTime.GetHashCode() ^ LastAccessTime.GetHashCode() ^ LastWriteTime.GetHashCode();
		}
	}
}
