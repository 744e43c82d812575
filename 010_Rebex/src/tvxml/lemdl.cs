/*
 * Builds one root crwrm from the options and exposes it as a cvrnq tree, with the root linked back
 * to this instance through bmyuy. Path lookups resolve against that root right away. The remaining
 * public methods hand this instance to wvdty helpers; the overloads without a flag pass a null
 * overwrite.
 */
using System;
using System.Collections.Generic;
namespace tvxml
{
	public sealed class lemdl : cvrnq
	{
		private readonly crwrm root;

		public lygtm pstbj => root.ocszd();

		public lemdl()
			: this(zhfey.eqdcr)
		{
		}

		public lemdl(zhfey options)
		{
			// A null options argument falls back to zhfey.eqdcr, the same default the
			// parameterless constructor uses.
			options = options ?? zhfey.eqdcr;
			root = crwrm.rqfys(options);
			// The value is discarded, so this line only runs the getter of fzvli.
			_ = root.fzvli;
			root.bmyuy = this;
		}

		public override cvrnq hzcjw(swrkn path)
		{
			return iuofz(path, selected: false);
		}

		public override cvrnq iuofz(swrkn path, bool selected)
		{
			crwrm c = root.gtwoo(path);
			if (selected)
			{
				vndxd.gyunr(c.zeabf, c);
			}
			// gtwoo has already run above, so the Lazy only returns the node it found and the
			// lookup is not deferred.
			return new amvne(new Lazy<crwrm>(() => c));
		}

		internal override IEnumerable<wgsjf> ukgvl()
		{
			yield return root;
		}

		public lygtm meukr(swrkn sourcePath, cvrnq destDir, swrkn destPath)
		{
			// default(bool?) is null, so the overwrite choice stays unset, unlike gtgns, which
			// passes an explicit flag.
			return wvdty.ignvk(this, sourcePath, destDir, destPath, default(bool?));
		}

		public lygtm dhmzo(swrkn listPath, lygtm listNode)
		{
			return wvdty.lwaua(this, listPath, listNode, default(bool?));
		}

		public lygtm sbncv(swrkn path, cvrnq tree)
		{
			return wvdty.eiifm(this, path, tree, default(bool?));
		}

		public lygtm gtgns(swrkn sourcePath, cvrnq destDir, swrkn destPath, bool overwrite)
		{
			return wvdty.ignvk(this, sourcePath, destDir, destPath, overwrite);
		}

		public lygtm sgwbu(swrkn listPath, lygtm listNode, bool overwrite)
		{
			return wvdty.lwaua(this, listPath, listNode, overwrite);
		}

		public lygtm gkzyb(swrkn path, cvrnq tree, bool overwrite)
		{
			return wvdty.eiifm(this, path, tree, overwrite);
		}

		public void aiuwo(lygtm node)
		{
			wvdty.gftfz(this, node);
		}

		public void soaxn(swrkn path)
		{
			wvdty.bthgk(this, path);
		}
	}
}
