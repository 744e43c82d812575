/*
 * Wraps an inner file-system object (ileco), created lazily from a factory, and forwards every
 * explicit interface method, property and event to it. On top of that it adds path lookups that
 * turn inner nodes (bswza) into item objects (otmvj), static factories that build the inner object
 * from a string, an existing ileco or a read-only provider, and disposal of the inner object and a
 * lazily made helper. State sits in the Lazy rizha, three wfbal slots filled on first use, and a
 * static slot read through xmhqf, which fmttx fills only while a root directory is being created.
 * The first touch of hqhdy runs the factory and points the new object's mqlye back at this
 * wrapper.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace zalbenor
{
	internal sealed class cywyr : myrlh, ileco, fgqyg, ygclz, aczgz, IDisposable, gwkzt, kppbn
	{
		/// <summary>
		/// Empty marker; its single static instance lfdaf is passed to lnign.Format to produce the
		/// default string used by favbj and uwbrf.
		/// </summary>
		private class zuhbj
		{
			public zuhbj()
			{
			}
		}

		/// <summary>
		/// Empty marker; its static instance ffkun is passed to lnign.Format to produce the default
		/// string used by hmhak.
		/// </summary>
		private class urmlo
		{
			public urmlo()
			{
			}
		}

		/// <summary>
		/// Carries the instance under construction and a callback; fmttx publishes it through xmhqf
		/// for the span of root-directory creation.
		/// </summary>
		internal class ccbvw
		{
			public cywyr zxlns { get; set; }

			public Action<bswza> wdbuc { get; set; }

			public ccbvw()
			{
			}
		}

		internal const string dyovg = "Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.";

		internal const string empzs = "One of the methods ConvertToRFileSystem/CreateReadOnlyFileSystem must be called only once for every instance of the implementor.";

		private const string etogv = "RFileSystem";

		private static readonly zuhbj lfdaf;

		private static readonly urmlo ffkun;

		private static readonly wpujt lnign;

		/// <summary>
		/// Backing slot for xmhqf; it is static, so every instance shares it.
		/// </summary>
		private static readonly lscjw<ccbvw> sjdxd;

		/// <summary>
		/// Created fresh per instance and passed with knaeo to oipaw.podlw in Dispose.
		/// </summary>
		private readonly Guid utwje;

		/// <summary>
		/// Slots 55, 57 and 61 are filled on first access; the predicate given to karyb tests
		/// whether its first argument is null, and the getters return lyfom afterwards rather than
		/// their local value.
		/// </summary>
		private readonly wfbal<hrbsm> gemfc;

		private readonly wfbal<nxrrz> ivqhl;

		/// <summary>
		/// Running this Lazy calls the caller's factory once and sets the product's mqlye to this
		/// wrapper.
		/// </summary>
		private readonly Lazy<ileco> rizha;

		private readonly wfbal<pldmw> qubvj;

		private eudhq nohle;

		/// <summary>
		/// Used by ugwoc as the first argument when building an inner path; reading it forces
		/// creation of the inner object.
		/// </summary>
		public string eriot => ((fgqyg)hqhdy).uasek;

		internal ileco hqhdy => rizha.Value;

		/// <summary>
		/// Created on first access with a reference to this wrapper; it is handed out by iygvg for
		/// hrbsm requests and disposed in flnlc only if it was ever created.
		/// </summary>
		internal hrbsm aqnjt
		{
			get
			{
				if (gemfc.lyfom == null)
				{
					hrbsm value = new hrbsm(this);
					gemfc.karyb(value, (hrbsm p0, hrbsm p1) => p0 == null);
				}
				return gemfc.lyfom;
			}
		}

		public eudhq wexhl
		{
			get
			{
				return nohle;
			}
			private set
			{
				nohle = value;
			}
		}

		/// <summary>
		/// Reading consumes the value: the getter returns the stored object and clears the slot, so
		/// of two reads after one set, the first gets the object and the second gets null.
		/// </summary>
		internal static ccbvw xmhqf
		{
			get
			{
				ccbvw bkgti = sjdxd.bkgti;
				sjdxd.bkgti = null;
				return bkgti;
			}
			set
			{
				sjdxd.bkgti = value;
			}
		}

		/// <summary>
		/// The constructor always fills this slot, so the gkptl fallback in the getter is only
		/// reached after the setter stores null.
		/// </summary>
		internal pldmw mxkkb
		{
			get
			{
				if (qubvj.lyfom == null)
				{
					qubvj.karyb(new gkptl(new Lazy<cywyr>(() => this)), (pldmw p0, pldmw p1) => p0 == null);
				}
				return qubvj.lyfom;
			}
			set
			{
				qubvj.xrxmp(value);
			}
		}

		/// <summary>
		/// Built on first access by wrapping hqhdy in whltd and passing it to ecwde.ofrqb, so it
		/// also forces the inner object into existence.
		/// </summary>
		nxrrz kppbn.drkmv
		{
			get
			{
				if (ivqhl.lyfom == null)
				{
					nxrrz value = ecwde.ofrqb(new whltd(hqhdy));
					ivqhl.karyb(value, (nxrrz p0, nxrrz p1) => p0 == null);
				}
				return ivqhl.lyfom;
			}
		}

		static cywyr()
		{
			lfdaf = new zuhbj();
			ffkun = new urmlo();
			lnign = new plgta();
			sjdxd = new lscjw<ccbvw>();
		}

		/// <summary>
		/// Only the factory is checked for null; it is not run here but on the first use of hqhdy.
		/// A null read-only provider is replaced by a gkptl that reaches back to this instance
		/// through a Lazy, and settings start from eudhq.rqlmu.mdaju().
		/// </summary>
		internal cywyr(Func<ileco> vfsProviderFunc, pldmw readOnlyFileSystemProvider)
		{
			if (vfsProviderFunc == null)
			{
				throw new ArgumentNullException("vfsProviderFunc");
			}
			rizha = new Lazy<ileco>(delegate
			{
				ileco hejkn = vfsProviderFunc();
				((fgqyg)hejkn).mqlye = this;
				return hejkn;
			});
			ivqhl = new wfbal<nxrrz>();
			gemfc = new wfbal<hrbsm>();
			utwje = Guid.NewGuid();
			qubvj = new wfbal<pldmw>();
			qubvj.xrxmp(readOnlyFileSystemProvider ?? new gkptl(new Lazy<cywyr>(() => this)));
			wexhl = eudhq.rqlmu.mdaju();
		}

		/// <summary>
		/// The base constructor runs first, so the null check on settings happens after the other
		/// fields are set; wexhl is then overwritten with settings.mdaju().
		/// </summary>
		internal cywyr(Func<ileco> vfsProviderFunc, pldmw readOnlyFileSystemProvider, eudhq settings)
			: this(vfsProviderFunc, readOnlyFileSystemProvider)
		{
			if (settings == null)
			{
				throw new ArgumentNullException("settings");
			}
			wexhl = settings.mdaju();
		}

		/// <summary>
		/// Each explicit member from here on casts hqhdy to the same interface and delegates, so
		/// the first such call creates the inner object.
		/// </summary>
		T ygclz.nreer<T>(object using0, string using1)
		{
			return ((ygclz)hqhdy).nreer<T>(using0, using1);
		}

		void ygclz.ldzar<T>(object using0, string using1, T using2)
		{
			((ygclz)hqhdy).ldzar(using0, using1, using2);
		}

		fataz aczgz.fffbn(string using0, yabdk using1, faobh using2)
		{
			return ((aczgz)hqhdy).fffbn(using0, using1, using2);
		}

		jevfl aczgz.finee(string using0, yabdk using1, faobh using2)
		{
			return ((aczgz)hqhdy).finee(using0, using1, using2);
		}

		yabdk aczgz.jmufy(string using0, yabdk using1, faobh using2)
		{
			return ((aczgz)hqhdy).jmufy(using0, using1, using2);
		}

		IEnumerable<bswza> gwkzt.ahfnl(IEnumerable<xtsqy> using0)
		{
			return ((gwkzt)hqhdy).ahfnl(using0);
		}

		IEnumerable<TNode> gwkzt.klqww<TNode>(IEnumerable<xtsqy> using0)
		{
			return ((gwkzt)hqhdy).klqww<TNode>(using0);
		}

		bswza gwkzt.rdrpg(xtsqy using0)
		{
			return ((gwkzt)hqhdy).rdrpg(using0);
		}

		TNode gwkzt.wcdbp<TNode>(xtsqy using0)
		{
			return ((gwkzt)hqhdy).wcdbp<TNode>(using0);
		}

		bool gwkzt.wcdiq(xtsqy using0)
		{
			return ((gwkzt)hqhdy).wcdiq(using0);
		}

		bool gwkzt.nvnzr(bswza using0)
		{
			return ((gwkzt)hqhdy).nvnzr(using0);
		}

		string fgqyg.uasek => ((fgqyg)hqhdy).uasek;

		btsot fgqyg.xuilh => ((fgqyg)hqhdy).xuilh;

		object fgqyg.mqlye
		{
			get
			{
				return ((fgqyg)hqhdy).mqlye;
			}
			// Setting this overwrites the back-reference that the rizha factory stored on the
			// inner object.
			set
			{
				((fgqyg)hqhdy).mqlye = value;
			}
		}

		yabdk gwkzt.lqatu()
		{
			return ((gwkzt)hqhdy).lqatu();
		}

		bswza fgqyg.gfquc(bswza using0, bswza using1)
		{
			return ((fgqyg)hqhdy).gfquc(using0, using1);
		}

		bswza fgqyg.wvivj(xtsqy using0, bswza using1)
		{
			return ((fgqyg)hqhdy).wvivj(using0, using1);
		}

		bswza fgqyg.xmnzd(bswza using0, string using1)
		{
			return ((fgqyg)hqhdy).xmnzd(using0, using1);
		}

		bswza fgqyg.zndml(xtsqy using0, string using1)
		{
			return ((fgqyg)hqhdy).zndml(using0, using1);
		}

		bswza fgqyg.zsspe(bswza using0, bswza using1)
		{
			return ((fgqyg)hqhdy).zsspe(using0, using1);
		}

		bswza fgqyg.atzhf(bswza using0, xtsqy using1)
		{
			return ((fgqyg)hqhdy).atzhf(using0, using1);
		}

		bswza fgqyg.lvber(xtsqy using0, bswza using1)
		{
			return ((fgqyg)hqhdy).lvber(using0, using1);
		}

		bswza fgqyg.ehhcm(bswza using0, bswza using1)
		{
			return ((fgqyg)hqhdy).ehhcm(using0, using1);
		}

		bswza fgqyg.aaajb(xtsqy using0, xtsqy using1)
		{
			return ((fgqyg)hqhdy).aaajb(using0, using1);
		}

		bswza fgqyg.lexys(xtsqy using0, bswza using1)
		{
			return ((fgqyg)hqhdy).lexys(using0, using1);
		}

		bswza fgqyg.uoulx(bswza using0, xtsqy using1)
		{
			return ((fgqyg)hqhdy).uoulx(using0, using1);
		}

		bswza fgqyg.hmmyh(bswza using0)
		{
			return ((fgqyg)hqhdy).hmmyh(using0);
		}

		bswza fgqyg.ndhfw(xtsqy using0)
		{
			return ((fgqyg)hqhdy).ndhfw(using0);
		}

		udxbu fgqyg.zesuv(xtsqy using0, fwovq using1)
		{
			return ((fgqyg)hqhdy).zesuv(using0, using1);
		}

		udxbu fgqyg.bgynb(bswza using0, fwovq using1)
		{
			return ((fgqyg)hqhdy).bgynb(using0, using1);
		}

		bswza fgqyg.lckyw(xtsqy using0, udxbu using1)
		{
			return ((fgqyg)hqhdy).lckyw(using0, using1);
		}

		bswza fgqyg.ywuxu(bswza using0, udxbu using1)
		{
			return ((fgqyg)hqhdy).ywuxu(using0, using1);
		}

		bswza fgqyg.pwcpi(bswza using0, mrmha using1)
		{
			return ((fgqyg)hqhdy).pwcpi(using0, using1);
		}

		bswza fgqyg.btyfy(xtsqy using0, mrmha using1)
		{
			return ((fgqyg)hqhdy).btyfy(using0, using1);
		}

		long fgqyg.ultxp(bswza using0)
		{
			return ((fgqyg)hqhdy).ultxp(using0);
		}

		long fgqyg.yjroc(xtsqy using0)
		{
			return ((fgqyg)hqhdy).yjroc(using0);
		}

		mrmha fgqyg.lmium(bswza using0)
		{
			return ((fgqyg)hqhdy).lmium(using0);
		}

		mrmha fgqyg.ozlzo(xtsqy using0)
		{
			return ((fgqyg)hqhdy).ozlzo(using0);
		}

		betnd fgqyg.oqdcz(bswza using0)
		{
			return ((fgqyg)hqhdy).oqdcz(using0);
		}

		betnd fgqyg.djrjn(xtsqy using0)
		{
			return ((fgqyg)hqhdy).djrjn(using0);
		}

		bswza fgqyg.earfm(bswza using0, betnd using1)
		{
			return ((fgqyg)hqhdy).earfm(using0, using1);
		}

		bswza fgqyg.pscfd(xtsqy using0, betnd using1)
		{
			return ((fgqyg)hqhdy).pscfd(using0, using1);
		}

		IEnumerable<TNode> fgqyg.zuvwj<TNode>(bswza using0, zwnbw using1)
		{
			return ((fgqyg)hqhdy).zuvwj<TNode>(using0, using1);
		}

		IEnumerable<TNode> fgqyg.odzum<TNode>(xtsqy using0, zwnbw using1)
		{
			return ((fgqyg)hqhdy).odzum<TNode>(using0, using1);
		}

		xtsqy fgqyg.vkhex(bswza using0)
		{
			return ((fgqyg)hqhdy).vkhex(using0);
		}

		/// <summary>
		/// Every event accessor below adds or removes the handler on the inner object, so handlers
		/// live there and subscribing alone creates the inner object.
		/// </summary>
		event EventHandler<jnxml<object>> ileco.wjdot
		{
			add
			{
				hqhdy.wjdot += value;
			}
			remove
			{
				hqhdy.wjdot -= value;
			}
		}

		event EventHandler<vpjto<yabdk>> ileco.egssg
		{
			add
			{
				hqhdy.egssg += value;
			}
			remove
			{
				hqhdy.egssg -= value;
			}
		}

		event EventHandler<vpjto<yabdk>> ileco.utaeb
		{
			add
			{
				hqhdy.utaeb += value;
			}
			remove
			{
				hqhdy.utaeb -= value;
			}
		}

		event EventHandler<jnxml<IEnumerable<xtsqy>>> ileco.fvubk
		{
			add
			{
				hqhdy.fvubk += value;
			}
			remove
			{
				hqhdy.fvubk -= value;
			}
		}

		event EventHandler<vpjto<Tuple<IEnumerable<xtsqy>, IEnumerable<bswza>>>> ileco.idsog
		{
			add
			{
				hqhdy.idsog += value;
			}
			remove
			{
				hqhdy.idsog -= value;
			}
		}

		event EventHandler<vpjto<Tuple<IEnumerable<xtsqy>, IEnumerable<bswza>>>> ileco.wsewn
		{
			add
			{
				hqhdy.wsewn += value;
			}
			remove
			{
				hqhdy.wsewn -= value;
			}
		}

		event EventHandler<jnxml<xtsqy>> ileco.hpcnv
		{
			add
			{
				hqhdy.hpcnv += value;
			}
			remove
			{
				hqhdy.hpcnv -= value;
			}
		}

		event EventHandler<vpjto<Tuple<xtsqy, bswza>>> ileco.nnrvq
		{
			add
			{
				hqhdy.nnrvq += value;
			}
			remove
			{
				hqhdy.nnrvq -= value;
			}
		}

		event EventHandler<vpjto<Tuple<xtsqy, bswza>>> ileco.ebbzu
		{
			add
			{
				hqhdy.ebbzu += value;
			}
			remove
			{
				hqhdy.ebbzu -= value;
			}
		}

		event EventHandler<jnxml<bswza>> ileco.gqadx
		{
			add
			{
				hqhdy.gqadx += value;
			}
			remove
			{
				hqhdy.gqadx -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, bool>>> ileco.prdws
		{
			add
			{
				hqhdy.prdws += value;
			}
			remove
			{
				hqhdy.prdws -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, bool>>> ileco.qywba
		{
			add
			{
				hqhdy.qywba += value;
			}
			remove
			{
				hqhdy.qywba -= value;
			}
		}

		event EventHandler<jnxml<bswza>> ileco.zhuao
		{
			add
			{
				hqhdy.zhuao += value;
			}
			remove
			{
				hqhdy.zhuao -= value;
			}
		}

		event EventHandler<vpjto<bswza>> ileco.tzlsg
		{
			add
			{
				hqhdy.tzlsg += value;
			}
			remove
			{
				hqhdy.tzlsg -= value;
			}
		}

		event EventHandler<vpjto<bswza>> ileco.fnjtt
		{
			add
			{
				hqhdy.fnjtt += value;
			}
			remove
			{
				hqhdy.fnjtt -= value;
			}
		}

		event EventHandler<jnxml<Tuple<string, bswza>>> ileco.etzrx
		{
			add
			{
				hqhdy.etzrx += value;
			}
			remove
			{
				hqhdy.etzrx -= value;
			}
		}

		event EventHandler<vpjto<Tuple<string, bswza>>> ileco.iwaif
		{
			add
			{
				hqhdy.iwaif += value;
			}
			remove
			{
				hqhdy.iwaif -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, bswza>>> ileco.dgscw
		{
			add
			{
				hqhdy.dgscw += value;
			}
			remove
			{
				hqhdy.dgscw -= value;
			}
		}

		event EventHandler<jnxml<bswza>> ileco.medqi
		{
			add
			{
				hqhdy.medqi += value;
			}
			remove
			{
				hqhdy.medqi -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, xtsqy>>> ileco.mlliu
		{
			add
			{
				hqhdy.mlliu += value;
			}
			remove
			{
				hqhdy.mlliu -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, xtsqy>>> ileco.jwlnb
		{
			add
			{
				hqhdy.jwlnb += value;
			}
			remove
			{
				hqhdy.jwlnb -= value;
			}
		}

		event EventHandler<jnxml<Tuple<bswza, bswza>>> ileco.qdibo
		{
			add
			{
				hqhdy.qdibo += value;
			}
			remove
			{
				hqhdy.qdibo -= value;
			}
		}

		event EventHandler<vpjto<Tuple<xtsqy, bswza, bswza>>> ileco.jrnhz
		{
			add
			{
				hqhdy.jrnhz += value;
			}
			remove
			{
				hqhdy.jrnhz -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, bswza>>> ileco.dgewa
		{
			add
			{
				hqhdy.dgewa += value;
			}
			remove
			{
				hqhdy.dgewa -= value;
			}
		}

		event EventHandler<jnxml<Tuple<bswza, bswza>>> ileco.xggfi
		{
			add
			{
				hqhdy.xggfi += value;
			}
			remove
			{
				hqhdy.xggfi -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, bswza>>> ileco.jqogk
		{
			add
			{
				hqhdy.jqogk += value;
			}
			remove
			{
				hqhdy.jqogk -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, bswza>>> ileco.wzcja
		{
			add
			{
				hqhdy.wzcja += value;
			}
			remove
			{
				hqhdy.wzcja -= value;
			}
		}

		event EventHandler<jnxml<bswza>> ileco.llrvs
		{
			add
			{
				hqhdy.llrvs += value;
			}
			remove
			{
				hqhdy.llrvs -= value;
			}
		}

		event EventHandler<vpjto<bswza>> ileco.nzzyo
		{
			add
			{
				hqhdy.nzzyo += value;
			}
			remove
			{
				hqhdy.nzzyo -= value;
			}
		}

		event EventHandler<vpjto<bswza>> ileco.bkwns
		{
			add
			{
				hqhdy.bkwns += value;
			}
			remove
			{
				hqhdy.bkwns -= value;
			}
		}

		event EventHandler<jnxml<Tuple<bswza, udxbu>>> ileco.jszxr
		{
			add
			{
				hqhdy.jszxr += value;
			}
			remove
			{
				hqhdy.jszxr -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, udxbu>>> ileco.gkqyl
		{
			add
			{
				hqhdy.gkqyl += value;
			}
			remove
			{
				hqhdy.gkqyl -= value;
			}
		}

		event EventHandler<vpjto<bswza>> ileco.mlcrq
		{
			add
			{
				hqhdy.mlcrq += value;
			}
			remove
			{
				hqhdy.mlcrq -= value;
			}
		}

		event EventHandler<jnxml<Tuple<bswza, mrmha>>> ileco.rmuji
		{
			add
			{
				hqhdy.rmuji += value;
			}
			remove
			{
				hqhdy.rmuji -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, mrmha>>> ileco.yxkne
		{
			add
			{
				hqhdy.yxkne += value;
			}
			remove
			{
				hqhdy.yxkne -= value;
			}
		}

		event EventHandler<vpjto<bswza>> ileco.kpzlb
		{
			add
			{
				hqhdy.kpzlb += value;
			}
			remove
			{
				hqhdy.kpzlb -= value;
			}
		}

		event EventHandler<jnxml<Tuple<bswza, string>>> ileco.pjqhc
		{
			add
			{
				hqhdy.pjqhc += value;
			}
			remove
			{
				hqhdy.pjqhc -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, string, object>>> ileco.fxxhy
		{
			add
			{
				hqhdy.fxxhy += value;
			}
			remove
			{
				hqhdy.fxxhy -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, string, object>>> ileco.einzb
		{
			add
			{
				hqhdy.einzb += value;
			}
			remove
			{
				hqhdy.einzb -= value;
			}
		}

		event EventHandler<jnxml<Tuple<bswza, string, object>>> ileco.mlode
		{
			add
			{
				hqhdy.mlode += value;
			}
			remove
			{
				hqhdy.mlode -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, string, object>>> ileco.pbquh
		{
			add
			{
				hqhdy.pbquh += value;
			}
			remove
			{
				hqhdy.pbquh -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, string>>> ileco.bfzlj
		{
			add
			{
				hqhdy.bfzlj += value;
			}
			remove
			{
				hqhdy.bfzlj -= value;
			}
		}

		event EventHandler<jnxml<Tuple<bswza, betnd>>> ileco.mchfh
		{
			add
			{
				hqhdy.mchfh += value;
			}
			remove
			{
				hqhdy.mchfh -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, betnd>>> ileco.ccvbg
		{
			add
			{
				hqhdy.ccvbg += value;
			}
			remove
			{
				hqhdy.ccvbg -= value;
			}
		}

		event EventHandler<vpjto<bswza>> ileco.wgivp
		{
			add
			{
				hqhdy.wgivp += value;
			}
			remove
			{
				hqhdy.wgivp -= value;
			}
		}

		event EventHandler<jnxml<bswza>> ileco.hvmgv
		{
			add
			{
				hqhdy.hvmgv += value;
			}
			remove
			{
				hqhdy.hvmgv -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, long>>> ileco.sfftm
		{
			add
			{
				hqhdy.sfftm += value;
			}
			remove
			{
				hqhdy.sfftm -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, long>>> ileco.kivip
		{
			add
			{
				hqhdy.kivip += value;
			}
			remove
			{
				hqhdy.kivip -= value;
			}
		}

		event EventHandler<jnxml<bswza>> ileco.sdfpa
		{
			add
			{
				hqhdy.sdfpa += value;
			}
			remove
			{
				hqhdy.sdfpa -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, mrmha>>> ileco.wwbua
		{
			add
			{
				hqhdy.wwbua += value;
			}
			remove
			{
				hqhdy.wwbua -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, mrmha>>> ileco.anirc
		{
			add
			{
				hqhdy.anirc += value;
			}
			remove
			{
				hqhdy.anirc -= value;
			}
		}

		event EventHandler<jnxml<bswza>> ileco.mcafj
		{
			add
			{
				hqhdy.mcafj += value;
			}
			remove
			{
				hqhdy.mcafj -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, betnd>>> ileco.azbzj
		{
			add
			{
				hqhdy.azbzj += value;
			}
			remove
			{
				hqhdy.azbzj -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, betnd>>> ileco.jmmmu
		{
			add
			{
				hqhdy.jmmmu += value;
			}
			remove
			{
				hqhdy.jmmmu -= value;
			}
		}

		event EventHandler<jnxml<bswza>> ileco.iqxnm
		{
			add
			{
				hqhdy.iqxnm += value;
			}
			remove
			{
				hqhdy.iqxnm -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, zwnbw, IEnumerable<bswza>>>> ileco.rmxty
		{
			add
			{
				hqhdy.rmxty += value;
			}
			remove
			{
				hqhdy.rmxty -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, zwnbw, IEnumerable<bswza>>>> ileco.bxpyk
		{
			add
			{
				hqhdy.bxpyk += value;
			}
			remove
			{
				hqhdy.bxpyk -= value;
			}
		}

		event EventHandler<jnxml<Tuple<bswza, fwovq>>> ileco.zlnyg
		{
			add
			{
				hqhdy.zlnyg += value;
			}
			remove
			{
				hqhdy.zlnyg -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, fwovq, udxbu>>> ileco.kbwaq
		{
			add
			{
				hqhdy.kbwaq += value;
			}
			remove
			{
				hqhdy.kbwaq -= value;
			}
		}

		event EventHandler<vpjto<Tuple<bswza, fwovq, udxbu>>> ileco.hhrke
		{
			add
			{
				hqhdy.hhrke += value;
			}
			remove
			{
				hqhdy.hhrke -= value;
			}
		}

		/// <summary>
		/// Wraps knaeo with oipaw.podlw keyed by this instance's Guid and invokes the result with
		/// jcgoi.eszlc; knaeo ends in flnlc.
		/// </summary>
		public void Dispose()
		{
			oipaw.podlw<jcgoi, jcgoi>(new Func<jcgoi, jcgoi>(knaeo), utwje).Invoke(jcgoi.eszlc);
		}

		/// <summary>
		/// Throws ArgumentException when gbyuk.wudyr accepts the argument, and rgrdu carrying
		/// p0.pkymd when the item found is not a qrtix. Otherwise it returns the cywyr that the
		/// item's xgcog result exposes through iygvg.
		/// </summary>
		public cywyr qimqd(gbyuk p0)
		{
			if (gbyuk.wudyr(p0))
			{
				throw new ArgumentException("directory");
			}
			qrtix qrtix2 = mglav(p0) as qrtix;
			if (qrtix2 == null)
			{
				throw new rgrdu(p0.pkymd);
			}
			return ((jqfjp)qrtix2.xgcog()).iygvg<cywyr>();
		}

		/// <summary>
		/// The input is copied to an array first, so it is enumerated once and array[index] matches
		/// the index Select gives each returned node. An empty input returns at once without
		/// calling the inner object. The final ToArray makes the whole lookup run before the method
		/// returns.
		/// </summary>
		public IEnumerable<otmvj> xnbdd(IEnumerable<xtsqy> p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("paths");
			}
			xtsqy[] array = p0.ToArray();
			if (!array.Any())
			{
				return Enumerable.Empty<otmvj>();
			}
			return ((gwkzt)hqhdy).ahfnl(array).Select((bswza node, int index) => iqnvk(array[index], node))
				.ToArray();
		}

		/// <summary>
		/// Each string becomes an inner path through umjih, relative to the root node's path. The
		/// conversion is deferred until xnbdd copies the sequence to an array.
		/// </summary>
		public IEnumerable<otmvj> wfurq(IEnumerable<string> p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("paths");
			}
			return xnbdd(p0.Select(umjih));
		}

		/// <summary>
		/// Resolves the path against the inner object with rdrpg and converts the node through
		/// iqnvk, the same route xnbdd takes per item.
		/// </summary>
		public otmvj mglav(gbyuk p0)
		{
			xtsqy xtsqy2 = ugwoc(p0);
			return iqnvk(xtsqy2, ((gwkzt)hqhdy).rdrpg(xtsqy2));
		}

		public bool crtgi(gbyuk p0)
		{
			xtsqy xtsqy2 = ugwoc(p0);
			return ((gwkzt)hqhdy).wcdiq(xtsqy2);
		}

		/// <summary>
		/// Asks the inner object about the node that the item returns from zcnso, without any path
		/// conversion.
		/// </summary>
		public bool jvisf(otmvj p0)
		{
			return ((gwkzt)hqhdy).nvnzr(p0.zcnso());
		}

		/// <summary>
		/// Converts the inner object's lqatu result into a qrtix with abzuf.jkvmh.
		/// </summary>
		public qrtix rmszk()
		{
			return abzuf.jkvmh<qrtix>(((gwkzt)hqhdy).lqatu());
		}

		public override string ToString()
		{
			return "RFileSystem";
		}

		/// <summary>
		/// Both this method and kjavb return the instance held by the argument's vxafg Lazy,
		/// creating it on first access.
		/// </summary>
		public static cywyr fjqvb(dqtxp p0)
		{
			return p0.vxafg.Value;
		}

		public static cywyr kjavb(rsymo p0)
		{
			return p0.vxafg.Value;
		}

		/// <summary>
		/// The factory just returns p0, so the inner object is not built anew; settings stay at the
		/// eudhq.rqlmu default.
		/// </summary>
		public static cywyr pltej(ileco p0)
		{
			return new cywyr(() => p0, null);
		}

		/// <summary>
		/// A null settings argument falls back to eudhq.rqlmu before doine runs.
		/// </summary>
		public static cywyr hmhak(eudhq p0)
		{
			p0 = p0 ?? eudhq.rqlmu;
			return doine(lnign.Format<urmlo>(ffkun), p0);
		}

		public static cywyr jkqwq(string p0, eudhq p1)
		{
			p1 = p1 ?? eudhq.rqlmu;
			return doine(p0, p1);
		}

		public static cywyr favbj()
		{
			return zdvbe(lnign.Format<zuhbj>(lfdaf));
		}

		public static cywyr zdvbe(string p0)
		{
			return maajy(p0, eudhq.rqlmu);
		}

		/// <summary>
		/// When the settings carry no sslyu string, the default from lnign.Format with lfdaf is
		/// used. Passing true makes the later bqyvc get qdqtr set to true, which favbj and zdvbe
		/// leave false.
		/// </summary>
		public static cywyr uwbrf(eudhq p0)
		{
			p0 = p0 ?? eudhq.rqlmu;
			return maajy(string.IsNullOrEmpty(p0.sslyu) ? lnign.Format<zuhbj>(lfdaf) : p0.sslyu, p0, true);
		}

		/// <summary>
		/// nbjlx is computed here, once, and serves both as the constructor's settings and as the
		/// argument to oyopu.mcggb. The gwqgf with an empty hywxg list is built inside the factory,
		/// so nothing is created until first use, and the bqyvc values are read from p1 at that
		/// later moment.
		/// </summary>
		private static cywyr maajy(string p0, eudhq p1, bool p2 = false)
		{
			eudhq nbjlx = p1.mdaju();
			return new cywyr(delegate
			{
				bqyvc settings = new bqyvc
				{
					qdqtr = p2,
					cyuol = p1.yzjii,
					ssmht = p1.upoyz
				};
				ileco value = new gwqgf(p0, (ihyud)new hywxg(Enumerable.Empty<fgqyg>()), settings);
				value = oyopu.mcggb(nbjlx, value);
				return value;
			}, null, nbjlx);
		}

		/// <summary>
		/// hrbsm requests are answered with aqnjt, creating it on demand; every other type goes to
		/// the base implementation.
		/// </summary>
		public override TInterface iygvg<TInterface>()
		{
			if (typeof(TInterface) == typeof(hrbsm))
			{
				return aqnjt as TInterface;
			}
			return base.iygvg<TInterface>();
		}

		/// <summary>
		/// zvgps passes true so the factory in fmttx applies xiofj.caxzc to the node; ctfwy passes
		/// false and leaves it unchanged.
		/// </summary>
		internal static cywyr zvgps(dqtxp p0, eudhq p1)
		{
			return fmttx(p0, true, p1);
		}

		internal static cywyr ctfwy(rsymo p0, eudhq p1)
		{
			return fmttx(p0, false, p1);
		}

		/// <summary>
		/// Joins eriot with the result of p0.llwhp().vkefr() through xtsqy.qpmlo.
		/// </summary>
		private xtsqy ugwoc(gbyuk p0)
		{
			return xtsqy.qpmlo(eriot, p0.llwhp().vkefr());
		}

		/// <summary>
		/// Reading hqhdy here runs the Lazy factory if it never ran, so disposing an unused
		/// instance first builds its inner object. The hrbsm is disposed only if aqnjt created one.
		/// </summary>
		private void flnlc()
		{
			((IDisposable)hqhdy).Dispose();
			if (gemfc.lyfom != null)
			{
				gemfc.lyfom.Dispose();
			}
		}

		/// <summary>
		/// Returns the ixlaf path of the inner object's lqatu result, which umjih uses as the base
		/// for relative strings.
		/// </summary>
		private xtsqy bnawc()
		{
			return ((bswza)((gwkzt)hqhdy).lqatu()).ixlaf;
		}

		/// <summary>
		/// A node flagged ekxex is first re-derived from the requested path with dsdzf. If fenqx
		/// was set and the item's inuaa differs from the requested path's qopbm while both btesd
		/// values match ignoring case, the node is re-derived again with fenqx cleared and the item
		/// rebuilt. For btesd "Docs" against "docs" tgfoh is false, so the rebuild runs; for "a"
		/// against "b" the first item is kept.
		/// </summary>
		private otmvj iqnvk(xtsqy p0, bswza p1)
		{
			bswza result = p1;
			if (result.ekxex)
			{
				result = abzuf.dsdzf(result, p0, this);
			}
			bool phmxx = result.fenqx != null;
			otmvj qrtix2 = abzuf.nckgw<otmvj>(result, this);
			gbyuk inuaa = qrtix2.inuaa;
			gbyuk obj = p0.qopbm();
			if (ejmms(phmxx, inuaa, obj) && !tgfoh(inuaa, obj))
			{
				result = abzuf.dsdzf(result, p0, this);
				result.fenqx = null;
				qrtix2 = abzuf.nckgw<otmvj>(result, this);
			}
			return qrtix2;
		}

		/// <summary>
		/// True only when p0 is true and p1 does not equal p2; with p0 false the gbyuk values are
		/// never compared.
		/// </summary>
		private static bool ejmms(bool p0, gbyuk p1, gbyuk p2)
		{
			if (p0)
			{
				return !p1.Equals(p2);
			}
			return false;
		}

		/// <summary>
		/// True when the two btesd strings differ under ordinal comparison that ignores case.
		/// </summary>
		private static bool tgfoh(gbyuk p0, gbyuk p1)
		{
			return !p0.btesd.Equals(p1.btesd, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// mqwud is always kemkt.hbwnv; only sqezk and ilsxd come from the settings.
		/// </summary>
		private static ydiub cnaqg(eudhq p0)
		{
			return new ydiub
			{
				mqwud = kemkt.hbwnv,
				sqezk = p0.ixznk,
				ilsxd = p0.yzjii
			};
		}

		/// <summary>
		/// Unlike maajy, this builds the cvhxg right away and calls acqxe on it through tqjta
		/// before it is wrapped by oyopu.mcggb and xiofj.qbvrc. rsyee uses the two-argument
		/// constructor, so the resulting instance's wexhl is the eudhq.rqlmu default, not p1.
		/// </summary>
		private static cywyr doine(string p0, eudhq p1)
		{
			eudhq nbjlx = p1.mdaju();
			ydiub oitxx = cnaqg(nbjlx);
			ileco hqhdy = new cvhxg(p0, oitxx);
			((tqjta)(object)hqhdy).acqxe();
			hqhdy = oyopu.mcggb(nbjlx, hqhdy);
			return rsyee(hqhdy);
		}

		private static cywyr rsyee(ileco p0)
		{
			ileco hejkn = xiofj.qbvrc(p0);
			return new cywyr(() => hejkn, null);
		}

		/// <summary>
		/// p0 serves both as the source for the inner object and as the read-only provider. Its
		/// ytpvn runs only on first use of hqhdy, given a single transform chosen by p1. The new
		/// instance and p0.srlxy are published through xmhqf before waxyq, then read back to fill a
		/// root whose exllm is still null. The finally block clears the slot even when root
		/// creation throws.
		/// </summary>
		private static cywyr fmttx(dqtxp p0, bool p1, eudhq p2)
		{
			cywyr qubvj = new cywyr(delegate
			{
				return p0.ytpvn(new Func<ileco, ileco>[1] { (ileco node) => p1 ? xiofj.caxzc(node) : node });
			}, p0, p2.mdaju());
			xmhqf = new ccbvw
			{
				zxlns = qubvj,
				wdbuc = p0.srlxy
			};
			try
			{
				qrtix qrtix2 = waxyq(p0);
				if (qrtix2.exllm == null)
				{
					qrtix2.exllm = xmhqf.zxlns;
				}
			}
			finally
			{
				xmhqf = null;
			}
			return qubvj;
		}

		/// <summary>
		/// Throws ArgumentNullException for a null provider and yoqan with the dyovg message when
		/// qmsem returns no root.
		/// </summary>
		private static qrtix waxyq(dqtxp p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("readOnlyFileSystemProvider");
			}
			qrtix qrtix2 = p0.qmsem();
			if (qrtix2 == null)
			{
				throw new yoqan("Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.");
			}
			return qrtix2;
		}

		private cywyr iwwmc()
		{
			return this;
		}

		/// <summary>
		/// The argument is ignored; the result is always jcgoi.eszlc after flnlc has run.
		/// </summary>
		private jcgoi knaeo(jcgoi p0)
		{
			flnlc();
			return jcgoi.eszlc;
		}

		/// <summary>
		/// Parses each string with czobe.kyyjo against the root path from bnawc, which reads the
		/// inner object for every string.
		/// </summary>
		private xtsqy umjih(string p0)
		{
			return czobe.kyyjo(p0, bnawc());
		}
	}
}
