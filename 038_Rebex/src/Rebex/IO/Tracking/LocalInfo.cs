// Written from its callers (LocalItem overrides ContentLength and IsJunctionPoint; 036's ZipArchive uses it as a FileSystemItem).
namespace Rebex.IO.Tracking
{
	/// <summary>
	/// Base of the items on local disk: a file-system item whose length is the content length and
	/// whose links are junction points.
	/// </summary>
	public abstract class LocalInfo : FileSystemItem
	{
		public abstract long ContentLength { get; }

		public abstract bool IsJunctionPoint { get; }

		public override long Length => ContentLength;

		public override bool IsLink => IsJunctionPoint;
	}
}
