/*
 * Builds a root crwrm from the options, using zjdii when options.ehlsb holds text and gqyfm
 * otherwise. It links the root back through bmyuy and resolves paths against it the same way lemdl
 * does.
 */
using System;
using System.Collections.Generic;
namespace tvxml
{
	public sealed class oiqkf : cvrnq
	{
		private readonly crwrm root;

		public oiqkf()
			: this(zhfey.eqdcr)
		{
		}

		public oiqkf(zhfey options)
		{
			options = options ?? zhfey.eqdcr;
			string text = options.ehlsb;
			// Both null and empty ehlsb take the gqyfm branch.
			root = ((text == null || text.Length == 0) ? crwrm.gqyfm(options) : crwrm.zjdii(text, options));
			root.bmyuy = this;
		}

		public lygtm ebqag
		{
			get
			{
				return root.ocszd();
			}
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
			return new amvne(new Lazy<crwrm>(() => c));
		}

		internal override IEnumerable<wgsjf> ukgvl()
		{
			yield return root;
		}
	}
}
