/*
 * Declares a directory type that adds nothing to its base class beyond a constructor forwarding
 * every argument.
 */
namespace alrenia {
	using System.Collections;
	using System.Collections.Generic;

	internal class VfsAliasDirectory : tpnuq, pseol, oxmqh, IEnumerable<oxmqh>, IEnumerable {
		/// <summary>
		/// The provider defaults to null when omitted and is passed on unchanged.
		/// </summary>
		public VfsAliasDirectory(pseol vfsFile, dquit aliasPath, oxmqh aliasParent, adhhl vfsProvider = null) : base(vfsFile, aliasPath, aliasParent, vfsProvider) {
		}
	}
}
