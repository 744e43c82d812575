/*
 * File node: the base is built with the File kind and is never detached, and louwa rebuilds it
 * under a new parent with the same name, provider, data, properties and options.
 */
using Rebex.IO.FileSystem;
using grcdc;

namespace grcdc
{
	internal class dxdgl : pvnus, rojik, xtecu, System.Collections.Generic.IEnumerable<xtecu>, System.Collections.IEnumerable
	{
		public dxdgl(string name, jwudm parent = null, ecrjh state = null, jpzxs data = null, mcied properties = null, object options = null) : base(name, zxeln.File, parent, state, data, false, properties, options)
		{
		}

		protected override xtecu louwa(jwudm state)
		{
			return new dxdgl(this.ppwcu, state, this.mltkx, this.hbwjw, this.xynoo, this.etcel);
		}
	}
}
