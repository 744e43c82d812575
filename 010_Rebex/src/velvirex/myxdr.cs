/*
 * Declares myxdr as an nltkv that is also an enumerable sequence of fpekd, adding only a
 * constructor.
 */
#pragma warning disable 0219

using System.Collections;
using System.Collections.Generic;

namespace velvirex
{
	internal class myxdr : nltkv, xmfda, fpekd, IEnumerable<fpekd>, IEnumerable
	{
		/// <summary>
		/// Passes all four arguments unchanged to the nltkv constructor; options defaults to null.
		/// </summary>
		public myxdr(xmfda parent, kedjb provider, fpekd source, vkjhp options = null) : base(parent, provider, source, options)
		{
		}
	}
}
