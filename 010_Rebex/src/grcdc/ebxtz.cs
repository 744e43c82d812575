/*
 * File-kind link node that pairs a target file with a symbolic path and an element; all of its
 * behaviour comes from ufqop.
 */
using Rebex.IO.FileSystem;
using grcdc;

namespace grcdc
{
	internal class ebxtz : ufqop, rojik, xtecu, System.Collections.Generic.IEnumerable<xtecu>, System.Collections.IEnumerable
	{
		public ebxtz(rojik target, figwy symbolicPath, xtecu element, ecrjh source = null) : base(target, symbolicPath, element, source)
		{
		}
	}
}
