/*
 * Provider whose operations each forward to a caller-supplied wqtia handler set, so a file system
 * can be defined by plugging in delegates instead of subclassing yjzjo. The constructors all end
 * in the first one, which requires a non-null handler set and gives it a no-op disposal callback
 * when none is set. Only bqgco has a fallback, to the base behaviour, when its delegate is unset.
 * The other handlers are called without a null check, so each operation that gets used needs its
 * delegate assigned. Disposing with disposing true runs the disposal callback before the base
 * cleanup.
 */
using System;
using System.Collections.Generic;
using grcdc;

namespace grcdc
{
	internal class lmlcq : yjzjo
	{
		/// <summary>
		/// The base constructor runs first with name, node and args, and only then is the handler
		/// set checked for null. The handler set is kept by reference, not copied, so later changes
		/// to its delegates affect this provider.
		/// </summary>
		public lmlcq(string name, enddm node, lmlcq.wqtia delegates, params xtecu[] args) : base(name, node, args)
		{
			this.handlers = delegates;
			if (delegates == null)
			{
				throw new ArgumentNullException(k.z(4957));
			}
			// Filling in a no-op here lets bqnlk call mlhgv without a null check. This also writes
			// the no-op into the caller's own handler object.
			delegates.mlhgv = (delegates.mlhgv ?? new Action(() => { }));
		}

		/// <summary>
		/// The convenience overloads pass a null node and, where no args are given, an empty xtecu
		/// array, so args is never null.
		/// </summary>
		public lmlcq(string name, lmlcq.wqtia delegates, params xtecu[] args) : this(name, null, delegates, args)
		{
		}

		public lmlcq(string name, lmlcq.wqtia delegates) : this(name, null, delegates, new xtecu[0])
		{
		}

		public lmlcq(string name, enddm node, lmlcq.wqtia delegates) : this(name, node, delegates, new xtecu[0])
		{
		}

		public override string ToString()
		{
			return k.z(3245);
		}

		protected override jpzxs snwfz(xtecu node)
		{
			return this.handlers.qtbjq(node);
		}

		protected override mcied aqdxe(xtecu node)
		{
			return this.handlers.hgdpi(node);
		}

		protected override xtecu lfoxb(jwudm parent, jwudm child)
		{
			return this.handlers.yyfky(parent, child);
		}

		protected override xtecu sfoku(jwudm parent, rojik child)
		{
			return this.handlers.tbhje(parent, child);
		}

		protected override xtecu ribrx(jwudm parent, jzawt child)
		{
			return this.handlers.jaknr(parent, child);
		}

		protected override xtecu uqqym(string name, jwudm parent)
		{
			return this.handlers.wwxgm(name, parent);
		}

		protected override IEnumerable<xtecu> jfedt(jwudm parent, zxeln opts)
		{
			return this.handlers.zcjyj(parent, opts);
		}

		protected override xtecu hhrtp(xtecu node)
		{
			return this.handlers.doiho(node);
		}

		protected override bool jviuh(xtecu node)
		{
			return this.handlers.iocrh(node);
		}

		protected override long uzywt(xtecu node)
		{
			return this.handlers.bmwxj(node);
		}

		protected override crhyx ugrfa(xtecu node, itrlf access)
		{
			return this.handlers.savor(node, access);
		}

		protected override jwudm oywbr()
		{
			return this.handlers.dmzas();
		}

		protected override xtecu tfkll(xtecu node, string name)
		{
			return this.handlers.fdhqr(node, name);
		}

		protected override xtecu hgdku(xtecu node, crhyx stream)
		{
			return this.handlers.osalm(node, stream);
		}

		protected override xtecu lqitu(xtecu node, jpzxs value)
		{
			return this.handlers.ezlkg(node, value);
		}

		protected override xtecu hsskn(xtecu node, mcied value)
		{
			return this.handlers.rvyld(node, value);
		}

		protected override jwudm cmzvh(string name, jwudm container, egrue options)
		{
			return this.handlers.brxff(name, container, options);
		}

		protected override rojik zzbzr(string name, jwudm container, egrue options)
		{
			return this.handlers.xxctj(name, container, options);
		}

		protected override jzawt zjkej(string name, jwudm container, egrue options)
		{
			return this.handlers.rlrzx(name, container, options);
		}

		/// <summary>
		/// uhsag is the only optional handler: when it is null, the base bqgco runs instead of
		/// throwing.
		/// </summary>
		protected override xtecu bqgco(xtecu node, xtecu value)
		{
			if (this.handlers.uhsag != null)
			{
				return this.handlers.uhsag(node, value);
			}
			return base.bqgco(node, value);
		}

		/// <summary>
		/// mlhgv runs only when disposing is true, so a finalizer-style call with false skips the
		/// caller's cleanup but still reaches the base.
		/// </summary>
		protected override void bqnlk(bool disposing)
		{
			if (disposing)
			{
				this.handlers.mlhgv();
			}
			base.bqnlk(disposing);
		}

		private const string ProviderName = "VfsDelegateProvider";

		private readonly lmlcq.wqtia handlers;

		/// <summary>
		/// Delegate bag, one property per provider operation. The parameter shapes match the
		/// overrides above, except that tbhje and jaknr take xtecu, so the rojik or jzawt child is
		/// passed to them as xtecu.
		/// </summary>
		public class wqtia
		{
			public Func<xtecu, jpzxs> qtbjq { get; set; }

			public Func<xtecu, mcied> hgdpi { get; set; }

			public Func<jwudm, xtecu, xtecu> yyfky { get; set; }

			public Func<jwudm, xtecu, xtecu> tbhje { get; set; }

			public Func<jwudm, xtecu, xtecu> jaknr { get; set; }

			public Func<string, jwudm, xtecu> wwxgm { get; set; }

			public Func<jwudm, zxeln, IEnumerable<xtecu>> zcjyj { get; set; }

			public Func<xtecu, xtecu> doiho { get; set; }

			public Func<xtecu, bool> iocrh { get; set; }

			public Func<xtecu, long> bmwxj { get; set; }

			public Func<xtecu, itrlf, crhyx> savor { get; set; }

			public Func<jwudm> dmzas { get; set; }

			public Func<xtecu, string, xtecu> fdhqr { get; set; }

			public Func<xtecu, crhyx, xtecu> osalm { get; set; }

			public Func<xtecu, jpzxs, xtecu> ezlkg { get; set; }

			public Func<xtecu, mcied, xtecu> rvyld { get; set; }

			public Func<string, jwudm, egrue, rojik> xxctj { get; set; }

			public Func<string, jwudm, egrue, jwudm> brxff { get; set; }

			public Func<string, jwudm, egrue, jzawt> rlrzx { get; set; }

			public Func<xtecu, xtecu, xtecu> uhsag { get; set; }

			public Action mlhgv { get; set; }
		}
	}
}
