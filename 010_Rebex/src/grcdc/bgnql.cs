/*
 * Directory node: the base is built with the Directory kind, and child listings ask the provider
 * in mltkx for nodes under this one, filtered to directories or to files. Adding a child also goes
 * through that provider.
 */
using System;
using Rebex.IO.FileSystem;
using grcdc;

namespace grcdc
{
	internal class bgnql : pvnus, jwudm, xtecu, System.Collections.Generic.IEnumerable<xtecu>, System.Collections.IEnumerable
	{
		public bgnql(string name, jwudm parent = null, ecrjh state = null, jpzxs data = null, bool detached = false, mcied properties = null, object options = null) : base(name, zxeln.Directory, parent, state, data, detached, properties, options)
		{
		}

		public System.Collections.Generic.IEnumerable<jwudm> zsrxy()
		{
			return this.mltkx.ypgba<jwudm>(this, zxeln.Directory);
		}

		public System.Collections.Generic.IEnumerable<rojik> rvyrm()
		{
			return this.mltkx.ypgba<rojik>(this, zxeln.File);
		}

		public virtual xtecu ogcub(xtecu child)
		{
			if (child == null)
			{
				throw new ArgumentNullException(k.z(3317));
			}
			// A child is accepted only when its ejvae equals spepy.xflgv; any other value throws
			// fzvds with the child's ppwcu appended to the message.
			if (child.ejvae != spepy.xflgv)
			{
				throw new fzvds(k.z(3277) + child.ppwcu);
			}
			return this.mltkx.xyofy(this, child);
		}

		public ecrjh idjqe()
		{
			jdvns tuple = new jdvns();
			return new teysm(this, tuple.fzvbw<bgnql.Marker>(bgnql.Marker.Instance));
		}

		/// <summary>
		/// Rebuilds this directory under another parent, keeping the name, provider, data, detached
		/// flag, properties and options.
		/// </summary>
		protected override xtecu louwa(jwudm state)
		{
			return new bgnql(this.ppwcu, state, this.mltkx, this.hbwjw, this.tlwpb, this.xynoo, this.etcel);
		}

		public const string tcgfz = "The node already has an existing parent  - ";

		private class Marker
		{
			public static readonly bgnql.Marker Instance = new bgnql.Marker();
		}
	}
}
