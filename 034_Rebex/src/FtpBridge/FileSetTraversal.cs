/*
 * Traverses a remote file set with both '/' and '\' as path separators and "/" as the root, and
 * makes matching case-insensitive when built from a path or mask.
 */
using Options;

using Rebex.IO;

namespace FtpBridge
{
	internal class FileSetTraversal : RemoteTraversalBase
	{
		public FileSetTraversal(FileSet set) : base(set) {}

		public FileSetTraversal(string pathOrMask, TraversalMode mode, TransferAction action, bool fromOldApi) : base(fromOldApi)
		{
			Initialize(pathOrMask, mode, action);
			fileSet.IsCaseSensitive = false;
		}

		protected override char[] RemoteDirectorySeparators
		{
			get { return new char[] { '/', '\\' }; }
		}

		protected override string RemoteRootPath
		{
			get { return "/"; }
		}
	}
}
