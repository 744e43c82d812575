/*
 * Declares a hosted file system that also acts as a host, node and enumerable node set, relying on
 * its base class for behavior.
 */
using System.Collections.Generic;

using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem
{
	internal class hostingFileSystem : hostedFileSystem, fileSystemHost, virtualNode, IEnumerable<virtualNode>, System.Collections.IEnumerable
	{
		/// <summary>
		/// An omitted settings argument is passed to the base constructor as null.
		/// </summary>
		public hostingFileSystem(fileSystemHost host, fileSystemBase fileSystem, virtualNode node, hostingSettings settings = null)
			: base(host, fileSystem, node, settings)
		{
		}
	}
}
