/*
 * Builds a recursive upload listing of the given local path as soon as it is created, with "/" as
 * its only directory separator.
 */
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Net
{
	internal class ScpRemoteFileSystem : RemoteFileSystem
	{
		public ScpRemoteFileSystem(string path) : base(true)
		{
			this.Traverse(path, TraversalMode.Recursive, TransferAction.Upload);
		}

		protected override char[] DirectorySeparators { get { return new char[] { '/' }; } }

		protected override string DirectorySeparator { get { return "/"; } }
	}
}
