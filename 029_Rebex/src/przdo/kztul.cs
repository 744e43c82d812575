/*
 * Holds connection settings in a single pkoeo and exposes them as properties, several of which
 * toggle one tuagy bit in dbdzp.yfhae. jrxiv and alecg turn these settings into a per-session
 * pkoeo, rebuilding the renegotiation-related bits and filling in defaults. A huukw instance is
 * created lazily through the abstract pmzlj once hknwf is enabled. String-keyed get and set calls
 * through vhzez reach four further settings.
 */
using nnpjc;
using rpuvd;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;

namespace przdo
{
	public abstract class kztul : vhzez
	{
		private pkoeo dbdzp = new pkoeo();

		private bool gxocc;

		private rdgyc tdfrs;

		private hkqkm imhlx;

		private bool djmil;

		private bool? afpuq;

		private bool? jqqar;

		private huukw thnda;

		private bool gxjed;

		private Func<object, pkoeo, Stream, Stream> mgolp;

		private bool ykqsu;

		private const string beazq = "CustomSecureTransportLayerFunc";

		private const string freew = "TlsOptions";

		private const string guddk = "SslPreferTaskBasedCore";

		private const string iyeku = "UseDefaultDomain";

		internal abstract huukw pmzlj();

		/// <summary>
		/// Works on the pkoeo that dbdzp.jptwx returns and writes the flags back to it, not to
		/// dbdzp. The jidfn, zysow and tnumy bits are cleared and then rebuilt from qwyqf, and
		/// rivir reads the stored dbdzp flags rather than the ones being built. Example: with qwyqf
		/// set to mfihz and jidfn set in dbdzp, rivir is false, so only tnumy is added.
		/// </summary>
		protected pkoeo jrxiv()
		{
			pkoeo pkoeo = dbdzp.jptwx();
			tuagy qutxc = pkoeo.yfhae;
			if (ojumv.GetValueOrDefault())
			{
				qutxc |= tuagy.qutxc;
			}
			qutxc &= ~(tuagy.jidfn | tuagy.zysow | tuagy.tnumy);
			switch (qwyqf)
			{
			case rdgyc.crgqj:
				if (!rivir)
				{
					qutxc |= tuagy.jidfn;
				}
				break;
			case rdgyc.mfihz:
				if (rivir)
				{
					qutxc |= tuagy.zysow;
				}
				else
				{
					qutxc |= tuagy.tnumy;
				}
				break;
			default:
				qutxc |= tuagy.jidfn | tuagy.tnumy;
				break;
			}
			pkoeo.yfhae = qutxc;
			return pkoeo;
		}

		/// <summary>
		/// Builds the settings for one session from a jptwx result of p0 when p0 is given,
		/// otherwise from p1.efonx.jrxiv(). When p3 is supplied, a zero csejs or a zero fshgw
		/// throws the exception that p3 creates. rodjx falls back to p2 when it is null or empty,
		/// and mrjsm is wrapped in a ukwwo around p1 and its earlier value.
		/// </summary>
		internal pkoeo alecg(pkoeo p0, jepgk p1, string p2, Func<string, Exception> p3)
		{
			if (p0 != null)
			{
				p0 = p0.jptwx();
			}
			else
			{
				p0 = p1.efonx.jrxiv();
			}
			if (p3 != null)
			{
				if (p0.csejs == 0)
				{
					throw p3(dsoxy.ofets(56065));
				}
				if (p0.fshgw == 0)
				{
					throw p3(dsoxy.ofets(56152));
				}
			}
			if (p0.rodjx == null || p0.rodjx.Length == 0)
			{
				p0.rodjx = p2;
			}
			p0.mrjsm = new ukwwo(p1, p0.mrjsm);
			// Any almrx bit in csejs forces ieowy on.
			if ((p0.csejs & srecq.almrx) != 0)
			{
				p0.ieowy = true;
			}
			return p0;
		}

		/// <summary>
		/// Setting hknwf here calls the abstract pmzlj, so a derived override runs before the
		/// derived constructor body.
		/// </summary>
		public kztul()
		{
			dbdzp.gkuir = lddum.ndchk;
			hknwf = true;
			qwyqf = rdgyc.crgqj;
		}

		public bool lvtej
		{
			get
			{
				return gxocc;
			}
			set
			{
				gxocc = value;
			}
		}

		public srecq rsopl
		{
			get
			{
				return dbdzp.csejs;
			}
			set
			{
				dbdzp.csejs = value;
			}
		}

		public string untcf
		{
			get
			{
				return dbdzp.rodjx;
			}
			set
			{
				dbdzp.rodjx = value;
			}
		}

		public ICollection<hbwcn> vsruw()
		{
			return dbdzp.pfcxw();
		}

		public void bxpjz(params hbwcn[] p0)
		{
			dbdzp.awupu(p0);
		}

		public hbwcn qalex
		{
			get
			{
				return dbdzp.fshgw;
			}
			set
			{
				dbdzp.fshgw = value;
			}
		}

		public void ajfig(params zwvfv[] p0)
		{
			dbdzp.xpxsw(p0);
		}

		public IEnumerable<zwvfv> obhes()
		{
			return dbdzp.lphzu();
		}

		public void pzmce(params wcift[] p0)
		{
			dbdzp.aqcqv(p0);
		}

		public IEnumerable<wcift> ifsbi()
		{
			return dbdzp.txtme();
		}

		public void vihsq(params pujyn[] p0)
		{
			dbdzp.waefa(p0);
		}

		public IEnumerable<pujyn> ondzc()
		{
			return dbdzp.fmbof();
		}

		public void kiocv(params aotiv[] p0)
		{
			dbdzp.xhoxm(p0);
		}

		public IEnumerable<aotiv> aykzz()
		{
			return dbdzp.eonas();
		}

		public offvj iqaos
		{
			get
			{
				return dbdzp.eprgx;
			}
			set
			{
				dbdzp.eprgx = value;
			}
		}

		public bool ucdto
		{
			get
			{
				return dbdzp.czgss;
			}
			set
			{
				dbdzp.czgss = value;
			}
		}

		public bool sgfgx
		{
			get
			{
				return (dbdzp.yfhae & tuagy.dorzu) != 0;
			}
			set
			{
				if (value)
				{
					dbdzp.yfhae |= tuagy.dorzu;
				}
				else
				{
					dbdzp.yfhae &= ~tuagy.dorzu;
				}
			}
		}

		/// <summary>
		/// Inverted flag: it is true while jidfn is clear in the stored settings, and jrxiv reads
		/// it to decide which bits to add.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This option is deprecated, use SslRenegotiationMode instead.")]
		public bool rivir
		{
			get
			{
				return (dbdzp.yfhae & tuagy.jidfn) == 0;
			}
			set
			{
				if (value)
				{
					dbdzp.yfhae &= ~tuagy.jidfn;
				}
				else
				{
					dbdzp.yfhae |= tuagy.jidfn;
				}
			}
		}

		public rdgyc qwyqf
		{
			get
			{
				return tdfrs;
			}
			set
			{
				tdfrs = value;
			}
		}

		/// <summary>
		/// True when ohtqo is clear, so setting it to true clears the bit; sggkv follows the same
		/// inverted pattern with dewhu.
		/// </summary>
		public bool mujdn
		{
			get
			{
				return (dbdzp.yfhae & tuagy.ohtqo) == 0;
			}
			set
			{
				if (value)
				{
					dbdzp.yfhae &= ~tuagy.ohtqo;
				}
				else
				{
					dbdzp.yfhae |= tuagy.ohtqo;
				}
			}
		}

		public bool sggkv
		{
			get
			{
				return (dbdzp.yfhae & tuagy.dewhu) == 0;
			}
			set
			{
				if (value)
				{
					dbdzp.yfhae &= ~tuagy.dewhu;
				}
				else
				{
					dbdzp.yfhae |= tuagy.dewhu;
				}
			}
		}

		public dbehr xljkw
		{
			get
			{
				return dbdzp.mrjsm;
			}
			set
			{
				dbdzp.mrjsm = value;
			}
		}

		public jquuv mjdky
		{
			get
			{
				return dbdzp.egusr;
			}
			set
			{
				dbdzp.egusr = value;
			}
		}

		public int xiqiv
		{
			get
			{
				return dbdzp.nkgsa;
			}
			set
			{
				dbdzp.nkgsa = value;
			}
		}

		public uurjx tmrvw
		{
			get
			{
				return dbdzp.ujtpk;
			}
			set
			{
				dbdzp.ujtpk = value;
			}
		}

		internal bool xymtk
		{
			get
			{
				return dbdzp.vudql;
			}
			set
			{
				dbdzp.vudql = value;
			}
		}

		internal srecq[] snmhy
		{
			get
			{
				return dbdzp.cjjrh;
			}
			set
			{
				dbdzp.cjjrh = value;
			}
		}

		public hkqkm yemda
		{
			get
			{
				return imhlx;
			}
			set
			{
				imhlx = value;
			}
		}

		public bool dqwqc
		{
			get
			{
				return djmil;
			}
			set
			{
				djmil = value;
			}
		}

		public bool hknwf
		{
			get
			{
				return gxjed;
			}
			set
			{
				gxjed = value;
				// Turning the flag on creates thnda only if it is still null; turning it off keeps
				// the existing instance.
				if (value && thnda is null)
				{
					thnda = pmzlj();
				}
			}
		}

		public bool? ojumv
		{
			get
			{
				return afpuq;
			}
			set
			{
				afpuq = value;
			}
		}

		internal huukw ukjzi
		{
			get
			{
				return thnda;
			}
			set
			{
				// A null value is replaced by a fresh pmzlj result and hknwf goes false, while a
				// non-null value turns hknwf on.
				thnda = value ?? pmzlj();
				gxjed = value != null;
			}
		}

		internal bool vcess
		{
			get
			{
				// Falls back to ovcec.iyfpp until a value is assigned.
				return jqqar.GetValueOrDefault(ovcec.iyfpp);
			}
			set
			{
				jqqar = value;
			}
		}

		internal Func<object, pkoeo, Stream, Stream> cgswp
		{
			get
			{
				return mgolp;
			}
			set
			{
				mgolp = value;
			}
		}

		public bool pnuqy
		{
			get
			{
				return ykqsu;
			}
			set
			{
				ykqsu = value;
			}
		}

		/// <summary>
		/// Both vhzez members forward to the virtual pptqh and oqugo, which derived classes may
		/// override.
		/// </summary>
		object vhzez.bbsxf(string p0)
		{
			return pptqh(p0);
		}

		void vhzez.kblaj(string p0, object p1)
		{
			oqugo(p0, p1);
		}

		/// <summary>
		/// Maps four keys, compared by exact string equality, to cgswp, the raw yfhae flags, vcess
		/// and pnuqy; any other key throws InvalidOperationException.
		/// </summary>
		internal virtual object pptqh(string p0)
		{
			object result;
			if (!(p0 == dsoxy.ofets(55527)))
			{
				if (!(p0 == dsoxy.ofets(55494)))
				{
					if (!(p0 == dsoxy.ofets(55513)))
					{
						if (!(p0 == dsoxy.ofets(55328)))
						{
							throw new InvalidOperationException(dsoxy.ofets(27850));
						}
						result = pnuqy;
					}
					else
					{
						result = vcess;
					}
				}
				else
				{
					result = dbdzp.yfhae;
				}
			}
			else
			{
				result = cgswp;
			}
			return result;
		}

		/// <summary>
		/// Each key needs a value of the matching type: a bool for vcess or pnuqy, a tuagy for the
		/// flags, or a non-null delegate for cgswp. Anything else reaches the ArgumentException at
		/// the end.
		/// </summary>
		internal virtual void oqugo(string p0, object p1)
		{
			if (!(p0 == dsoxy.ofets(55527)))
			{
				if (!(p0 == dsoxy.ofets(55494)))
				{
					if (!(p0 == dsoxy.ofets(55513)))
					{
						if (!(p0 == dsoxy.ofets(55328)))
						{
							throw new InvalidOperationException(dsoxy.ofets(27850));
						}
						if (p1 is bool)
						{
							pnuqy = (bool)p1;
							return;
						}
					}
					else if (p1 is bool)
					{
						vcess = (bool)p1;
						return;
					}
				}
				else if (p1 is tuagy)
				{
					dbdzp.yfhae = (tuagy)p1;
					return;
				}
			}
			else
			{
				// A value of any other non-null type makes this cast throw InvalidCastException
				// instead of the ArgumentException below.
				Func<object, pkoeo, Stream, Stream> func = (Func<object, pkoeo, Stream, Stream>)p1;
				if (func != null)
				{
					cgswp = func;
					return;
				}
			}
			throw new ArgumentException(dsoxy.ofets(15357), dsoxy.ofets(27632));
		}

		/// <summary>
		/// True only when xrpcj.eypsd and hknwf both hold and ukjzi is non-null.
		/// </summary>
		internal bool lqoii()
		{
			if (xrpcj.eypsd)
			{
				if (hknwf)
				{
					return ukjzi != null;
				}
			}
			return false;
		}
	}
}
