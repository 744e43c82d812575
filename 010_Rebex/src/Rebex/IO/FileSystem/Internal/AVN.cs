/*
 * Wraps a folder node so it appears under an alias path. The WVN base keeps the alias, parent and
 * provider, while the four XN members are forwarded unchanged to the wrapped folder.
 */
using System.Collections;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Provides wrapper logics for <see cref="QVN"/>.
	/// </summary>
	/// <remarks>
	/// <para>It exposes real logical <seealso cref="KVN"/> under a virtual path alias.</para>
	/// </remarks>
	/// <seealso cref="XN"/>
	/// <seealso cref="QVN"/>
	/// <seealso cref="WVN"/>
	internal class AVN : WVN, XN
	{
		#region Private values 
		// Real instance, expected to be an instance of : VfsFolder.
		private readonly XN innerFolder;
		#endregion

		#region Construction

		/// <summary>
		/// Constructor to initialize the wrapper.
		/// </summary>
		/// <param name="folder">Decorated object.</param>
		/// <param name="aliasPath">Alias path.</param>
		/// <param name="parent">The parent node. Can be null.</param>
		/// <param name="provider">Optional vfs provider. If null, the provider of the parent is used.</param>
		public AVN(XN folder, RN aliasPath, HN parent, IN provider = null)
			: base(folder, aliasPath, parent, provider)
		{
			// Kept as XN alongside the base's copy so the folder members can be forwarded without
			// casting.
			innerFolder = folder;
		}
		#endregion

		public IEnumerable<XN> PN()
		{
			// Results come straight from the wrapped folder and are not re-wrapped under the
			// alias.
			return innerFolder.PN();
		}

		public IEnumerable<FN> EN()
		{
			return innerFolder.EN();
		}

		public HN ZN(HN newNode)
		{
			return innerFolder.ZN(newNode);
		}

		public IN GN()
		{
			return innerFolder.GN();
		}
	}
}
