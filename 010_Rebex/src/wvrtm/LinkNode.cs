/*
 * Defines a node type that adds nothing beyond passing its constructor arguments to its base
 * class.
 */
using Rebex.IO.FileSystem;
using System.Collections;
using System.Collections.Generic;

namespace wvrtm
{
	internal class LinkNode : fqdaf, jyvat, pnpyp, IEnumerable<pnpyp>, IEnumerable
	{
		/// <summary>
		/// The method argument may be omitted, in which case null is passed on.
		/// </summary>
		public LinkNode(jyvat parent, tmyfo info, pnpyp destination, hjdyy method = null) : base(parent, info, destination, method)
		{
		}
	}
}
