using System;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Defines an interface for implementing and extending nodes of type <see cref="NodeType.Directory"/>.
	/// </summary>
	internal interface IVfsDirectory :
			IVfsNode,
			IEnumerable<IVfsNode>
	{
		/// <summary>
		/// Returns an enumerable collection of subdirectories (direct children) of this directory.
		/// </summary>
		/// <returns>An enumerable collection of subdirectories.</returns>
		IEnumerable<IVfsDirectory> GetDirectories();

		/// <summary>
		/// Returns an enumerable collection of files (direct children) of this directory.
		/// </summary>
		/// <returns>An enumerable collection of files.</returns>
		IEnumerable<IVfsFile> GetFiles();

		/// <summary>
		/// Adds a node (sub)node to the set of child nodes.
		/// </summary>
		/// <param name="newNode">A new node to add.</param>
		/// <returns>A reference to the node that was added. It can either be the same as <paramref name="newNode"/> or an instantiated implementation of <see cref="IVfsNode"/>.</returns>
		/// <exception cref="ArgumentNullException">newNode is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">A node or the same node already exists in the children.</exception>
		/// <exception cref="ArgumentException">Node type is not supported.</exception>
		IVfsNode Add(IVfsNode newNode);

		/// <summary>
		/// Gets an object that provides access to subnodes of this directory.
		/// </summary>
		/// <returns>An object that provides access to subnodes of this directory.</returns>
		/// <remarks>
		/// <para>You may override this function in your implementing class to speed up browsing of deep node structures.</para>	
		/// </remarks>
		ISimpleVfsProvider CreateFileSystem();
	}
}
