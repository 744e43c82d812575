/*
 * Directory-kind link node that stands in for a target directory: listings, child creation and
 * idjqe all go to the target, while the node itself keeps the symbolic path and element given to
 * ufqop.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;
using grcdc;

namespace grcdc
{
	internal class wwwdj : ufqop, jwudm, xtecu, System.Collections.Generic.IEnumerable<xtecu>, System.Collections.IEnumerable
	{
		public wwwdj(jwudm target, figwy symbolicPath, xtecu element, ecrjh source = null) : base(target, symbolicPath, element, source)
		{
			this.target = target;
		}

		/// <summary>
		/// Child nodes are listed under the target, not under this link.
		/// </summary>
		public IEnumerable<jwudm> zsrxy()
		{
			return this.mltkx.ypgba<jwudm>(this.target, zxeln.Directory);
		}

		public IEnumerable<rojik> rvyrm()
		{
			return this.mltkx.ypgba<rojik>(this.target, zxeln.File);
		}

		public xtecu ogcub(xtecu child)
		{
			// The child goes through jrrff.nhoaz before the target adds it, and the result
			// returned is a fresh lookup of child.tsopm through the provider. That lookup needs
			// the provider to be an rsesy; any other provider makes the cast throw
			// InvalidCastException.
			this.target.ogcub(jrrff.nhoaz(child));
			return ((rsesy)this.mltkx).xtlog(child.tsopm);
		}

		public ecrjh idjqe()
		{
			return this.target.idjqe();
		}

		private readonly jwudm target;
	}
}
