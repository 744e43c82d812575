/*
 * Declares a node enumerable as rpkwr items; its base class does all construction.
 */
using System.Collections.Generic;

namespace bbqsj
{
	internal class DirectoryNode : gaoss, jhzsi, rpkwr, IEnumerable<rpkwr>
	{
		/// <summary>
		/// Omitted options reach the base constructor as null.
		/// </summary>
		public DirectoryNode(jhzsi parent, mmiay provider, rpkwr source, otrok options = null)
			: base(parent, provider, source, options)
		{
		}
	}
}
