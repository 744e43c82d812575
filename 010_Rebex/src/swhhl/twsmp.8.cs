/*
 * Nested helper types of twsmp, each holding a reference to the owning twsmp plus argument values
 * that its creator must assign before any method runs. Their methods either forward those stored
 * values to twsmp members or package them into nnlvb values, using mftmj.zyxzx for two-part nmnsq
 * results and mftmj.cdiha for three-part sghhr results. Several methods ignore their parameter and
 * rely only on stored fields. Some types share state between steps, for example a value set by one
 * method and read by a later one, so call order matters where noted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rebex;
using Rebex.IO.FileSystem;

namespace swhhl {
	internal abstract partial class twsmp {
		private sealed partial class ivdil
		{
			/// <summary>
			/// Ignores p0 and pairs the stored bwyay and hhsjv sequences, so the result depends
			/// only on this instance's fields.
			/// </summary>
			internal nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>> qoila(IEnumerable<ghgjg> p0)
			{
				return new nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>(mftmj.zyxzx<IEnumerable<ghgjg>, IEnumerable<ntvjs>>(bwyay, hhsjv));
			}

			/// <summary>
			/// Unlike qoila, pairs bwyay with the supplied sequence instead of hhsjv.
			/// </summary>
			internal nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>> exlpo(IEnumerable<ntvjs> p0)
			{
				return new nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>(mftmj.zyxzx<IEnumerable<ghgjg>, IEnumerable<ntvjs>>(bwyay, p0));
			}

			/// <summary>
			/// The argument is ignored, and the result is derived solely from bwyay.
			/// </summary>
			internal IEnumerable<ntvjs> pxtdk(IEnumerable<ntvjs> p0)
			{
				return rqoon.xlqmi(bwyay);
			}
		}

		private sealed class obtlr
		{
			public twsmp udxgu;
			public ntvjs zigcj;
			public NodeContentParameters sianv;
			/// <summary>
			/// Only bsfwo reads melnb; ipbvm puts its argument in the third slot instead.
			/// </summary>
			public NodeContent melnb;

			internal void kltfn()
			{
				udxgu.xhqwj(zigcj, sianv);
			}

			internal nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>> bsfwo(nmnsq<ntvjs, NodeContentParameters> p0)
			{
				return new nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>(mftmj.cdiha<ntvjs, NodeContentParameters, NodeContent>(zigcj, sianv, melnb));
			}

			internal nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>> ipbvm(NodeContent p0)
			{
				return new nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>(mftmj.cdiha<ntvjs, NodeContentParameters, NodeContent>(zigcj, sianv, p0));
			}

			internal NodeContent fyugp(NodeContent p0)
			{
				return udxgu.fzxdq(zigcj, sianv);
			}
		}

		private sealed class lclwn
		{
			public nvojl xarfn;
			public twsmp xljtc;

			/// <summary>
			/// Ignores its argument and wraps the stored xarfn.
			/// </summary>
			internal nnlvb<nvojl> fdvvw(object p0)
			{
				return new nnlvb<nvojl>(xarfn);
			}

			internal nvojl qhmlr(nvojl p0)
			{
				return xljtc.qzqqj();
			}
		}

		/// <summary>
		/// Holds the source node gwozh, the target wxikr and the intermediate results of xdcmk.
		/// </summary>
		private sealed class oeczb
		{
			public ntvjs gwozh;
			public ntvjs wxikr;
			public twsmp vuzhp;
			public ntvjs chtjw;
			public ntvjs mphca;
			public ntvjs eadyn;

			/// <summary>
			/// Order matters: eoozm and qzkij run before chtjw is resolved, and key must be derived
			/// from chtjw before the qymws and asmma calls use it.
			/// </summary>
			internal void xdcmk()
			{
				twsmp.eoozm(gwozh, wxikr);
				vuzhp.qzkij(gwozh);
				chtjw = wxikr;

				// When tbypv is true, wxikr must be a shzee, otherwise the as-cast yields null and
				// the gzati call throws.
				if (wxikr.tbypv)
				{
					chtjw = (wxikr as shzee).gzati();
				}

				ghgjg key = chtjw.cysun.tftxx(gwozh.hlkku);
				vuzhp.qymws(gwozh.cysun, wxikr.cysun);
				vuzhp.qymws(gwozh.cysun, key);
				vuzhp.asmma(gwozh.cysun, wxikr.cysun);
				vuzhp.imhra(chtjw);
			}

			internal nnlvb<nmnsq<ntvjs, ntvjs>> bkcaq(nmnsq<ntvjs, ntvjs> p0)
			{
				return new nnlvb<nmnsq<ntvjs, ntvjs>>(mftmj.zyxzx<ntvjs, ntvjs>(gwozh, mphca));
			}

			internal nnlvb<nmnsq<ntvjs, ntvjs>> afenv(ntvjs p0)
			{
				return new nnlvb<nmnsq<ntvjs, ntvjs>>(mftmj.zyxzx<ntvjs, ntvjs>(p0, gwozh));
			}

			/// <summary>
			/// Reads chtjw, so xdcmk must run first; izhet fills eadyn by reference, and that value
			/// is returned.
			/// </summary>
			internal ntvjs ivxiy(ntvjs p0)
			{
				vuzhp.izhet(gwozh, chtjw, ref eadyn);
				return eadyn;
			}
		}

		private sealed class jmdhl
		{
			public ghgjg sbvhz;
			public ntvjs tozdp;
			public ntvjs nrelr;
			public ntvjs pwmwx;
			public twsmp jflbr;

			/// <summary>
			/// sbvhz must be computed before gtblk, which receives it; lezbd later packages the
			/// same sbvhz.
			/// </summary>
			internal void buybe()
			{
				sbvhz = tozdp.cysun.tftxx(nrelr.hlkku);
				pwmwx = jflbr.gtblk(nrelr, tozdp, sbvhz);
			}

			internal nnlvb<sghhr<ghgjg, ntvjs, ntvjs>> lezbd(nmnsq<ntvjs, ntvjs> p0)
			{
				return new nnlvb<sghhr<ghgjg, ntvjs, ntvjs>>(mftmj.cdiha<ghgjg, ntvjs, ntvjs>(sbvhz, nrelr, tozdp));
			}

			internal nnlvb<nmnsq<ntvjs, ntvjs>> pvsul(ntvjs p0)
			{
				return new nnlvb<nmnsq<ntvjs, ntvjs>>(mftmj.zyxzx<ntvjs, ntvjs>(p0, nrelr));
			}

			/// <summary>
			/// Picks wmbad when xwxew rejects pwmwx and wyyzr otherwise, both applied to nrelr.
			/// </summary>
			internal ntvjs pfisw(ntvjs p0)
			{
				if (!jflbr.xwxew(pwmwx))
				{
					return jflbr.wmbad(nrelr, pwmwx);
				}

				return jflbr.wyyzr(nrelr, pwmwx);
			}
		}

		private sealed class lejte
		{
			public twsmp gpjto;
			public ntvjs fjfdp;

			internal void onylj()
			{
				gpjto.dpzdo(fjfdp);
			}

			internal nnlvb<nmnsq<ntvjs, ghgjg>> kskuu(ntvjs p0)
			{
				// Pairs fjfdp with the fixed ghgjg.iykdu, while bkzsj pairs it with the supplied
				// value.
				return new nnlvb<nmnsq<ntvjs, ghgjg>>(mftmj.zyxzx<ntvjs, ghgjg>(fjfdp, ghgjg.iykdu));
			}

			internal nnlvb<nmnsq<ntvjs, ghgjg>> bkzsj(ghgjg p0)
			{
				return new nnlvb<nmnsq<ntvjs, ghgjg>>(mftmj.zyxzx<ntvjs, ghgjg>(fjfdp, p0));
			}

			internal ghgjg cxnay(ghgjg p0)
			{
				return gpjto.kczvr(fjfdp);
			}
		}

		private sealed class mfozd
		{
			public twsmp qhupt;
			public ntvjs moeid;
			public string azunj;

			internal void gabcs()
			{
				qhupt.tmrhg(moeid, azunj);
			}

			internal nnlvb<nmnsq<ntvjs, ntvjs>> jlhqq(ntvjs p0)
			{
				return new nnlvb<nmnsq<ntvjs, ntvjs>>(mftmj.zyxzx<ntvjs, ntvjs>(p0, moeid));
			}

			internal ntvjs oosqp(ntvjs p0)
			{
				// Uses the argument node rather than the stored moeid, together with azunj.
				return qhupt.ybtrc(p0, azunj);
			}

			internal bool rerek()
			{
				// The && short-circuits, so tbypv is read only after xwxew accepts moeid.
				return qhupt.xwxew(moeid) && moeid.tbypv;
			}
		}

		private sealed class wktsu
		{
			public twsmp whasl;
			public ntvjs chezt;
			public ntvjs bwpnl;
			public NodeAttributes dplod;

			internal void icvdr()
			{
				whasl.asjfe(chezt);
			}

			internal nnlvb<nmnsq<ntvjs, NodeAttributes>> lbblk(nmnsq<ntvjs, NodeAttributes> p0)
			{
				// Pairs bwpnl, not chezt, with the attributes; chezt is what asjfe and eeyzo
				// receive.
				return new nnlvb<nmnsq<ntvjs, NodeAttributes>>(mftmj.zyxzx<ntvjs, NodeAttributes>(bwpnl, dplod));
			}

			internal ntvjs rqgvm(ntvjs p0)
			{
				return whasl.eeyzo(chezt, dplod);
			}
		}

		private sealed class boyyw
		{
			public twsmp etsjg;
			public ntvjs spdrg;
			public NodeTimeInfo vqvng;
			public ntvjs hltgu;

			internal void aefmt()
			{
				etsjg.hpnzo(spdrg, vqvng);
			}

			internal nnlvb<nmnsq<ntvjs, NodeTimeInfo>> tjuqo(nmnsq<ntvjs, NodeTimeInfo> p0)
			{
				// Packages hltgu with the time info, while aefmt and lwpma act on spdrg.
				return new nnlvb<nmnsq<ntvjs, NodeTimeInfo>>(mftmj.zyxzx<ntvjs, NodeTimeInfo>(hltgu, vqvng));
			}

			internal ntvjs lwpma(ntvjs p0)
			{
				return etsjg.vdefu(spdrg, vqvng);
			}
		}

		private sealed class kpqjl
		{
			public twsmp urxfi;
			public ntvjs xiytw;
			public NodeContent eyzxx;
			public ntvjs jehod;

			internal void cbgww()
			{
				urxfi.dlvwm(xiytw, eyzxx);
			}

			internal nnlvb<nmnsq<ntvjs, NodeContent>> stldz(nmnsq<ntvjs, NodeContent> p0)
			{
				// Packages jehod with the content, while cbgww and ajalz act on xiytw.
				return new nnlvb<nmnsq<ntvjs, NodeContent>>(mftmj.zyxzx<ntvjs, NodeContent>(jehod, eyzxx));
			}

			internal ntvjs cmohj(ntvjs p0)
			{
				return urxfi.ajalz(xiytw, eyzxx);
			}
		}

		private sealed class gjumc
		{
			public twsmp lnvtw;
			public string ojfld;
			public nvojl bdjfi;
			public avecn juswe;

			/// <summary>
			/// Creates the shzee through wehzt, then passes it to ilhrj with the owner's current
			/// gdmhz before returning it.
			/// </summary>
			internal shzee xcapg()
			{
				shzee shzee = lnvtw.wehzt(ojfld, bdjfi, juswe);
				lnvtw.ilhrj(shzee, lnvtw.gdmhz);
				return shzee;
			}
		}

		private sealed class sxfdk
		{
			public twsmp txygd;
			public string kaayy;
			public nvojl edfdr;
			public avecn pakjg;

			/// <summary>
			/// Same create-then-ilhrj sequence as gjumc, but the result comes from xjrbe.
			/// </summary>
			internal peupm duygs()
			{
				peupm peupm = txygd.xjrbe(kaayy, edfdr, pakjg);
				txygd.ilhrj(peupm, txygd.gdmhz);
				return peupm;
			}
		}

		private sealed class khxhz
		{
			public twsmp heunm;
			public string yuxnc;
			public nvojl kqyza;
			public avecn lugfu;

			/// <summary>
			/// Same create-then-ilhrj sequence again, with the result coming from wvomq.
			/// </summary>
			internal nvojl cogal()
			{
				nvojl nvojl = heunm.wvomq(yuxnc, kqyza, lugfu);
				heunm.ilhrj(nvojl, heunm.gdmhz);
				return nvojl;
			}
		}

		private sealed class huauc<T0>
		{
			public twsmp hksvs;
			public ntvjs mgygt;
			public string arziv;

			internal void drsrb()
			{
				hksvs.dfuyk(mgygt, arziv);
			}

			internal nnlvb<sghhr<ntvjs, string, object>> kbvpp(nmnsq<ntvjs, string> p0)
			{
				// Uses null as the third value, whereas nuhmn uses its argument.
				return new nnlvb<sghhr<ntvjs, string, object>>(mftmj.cdiha<ntvjs, string, object>(mgygt, arziv, null));
			}

			internal nnlvb<sghhr<ntvjs, string, object>> nuhmn(object p0)
			{
				return new nnlvb<sghhr<ntvjs, string, object>>(mftmj.cdiha<ntvjs, string, object>(mgygt, arziv, p0));
			}

			internal object nelju(object p0)
			{
				return hksvs.uiuwc<T0>(mgygt, arziv);
			}
		}

		[Serializable]
		private sealed class cfeio<T0>
		{
			/// <summary>
			/// kpovt and emybl are static, so every use of the same T0 sees one shared value; itrrp
			/// is a single shared instance.
			/// </summary>
			public static kgbsq<nnlvb<sghhr<ntvjs, string, object>>, object> kpovt;
			public static kgbsq<nnlvb<sghhr<ntvjs, string, object>>, object> emybl;
			public static readonly cfeio<T0> itrrp = new cfeio<T0>();

			/// <summary>
			/// axcwv and yglur are identical and return only the izixi part of the packaged triple.
			/// </summary>
			internal object axcwv(nnlvb<sghhr<ntvjs, string, object>> p0)
			{
				return p0.Value.izixi;
			}

			internal object yglur(nnlvb<sghhr<ntvjs, string, object>> p0)
			{
				return p0.Value.izixi;
			}
		}

		private sealed class wkeqk<T0>
		{
			public twsmp qmpaa;
			public ntvjs eamjx;
			public string iqhen;
			public T0 tnybm;
			/// <summary>
			/// qrokd starts as null; rlnld sets it, and hdbwm, axzgf and ksxao then read whatever
			/// was stored last.
			/// </summary>
			public object qrokd;

			internal void ggxew()
			{
				qmpaa.yfcgm(eamjx, iqhen, tnybm);
			}

			internal nnlvb<sghhr<ntvjs, string, object>> hdbwm(sghhr<ntvjs, string, object> p0)
			{
				return new nnlvb<sghhr<ntvjs, string, object>>(mftmj.cdiha<ntvjs, string, object>(eamjx, iqhen, qrokd));
			}

			internal object rlnld(nnlvb<sghhr<ntvjs, string, object>> p0)
			{
				qrokd = p0.Value.izixi;
				return qrokd;
			}

			internal nnlvb<nmnsq<ntvjs, string>> gndag(object p0)
			{
				return new nnlvb<nmnsq<ntvjs, string>>(mftmj.zyxzx<ntvjs, string>(eamjx, iqhen));
			}

			internal object axzgf(nnlvb<nmnsq<ntvjs, string>> p0)
			{
				return qrokd;
			}

			internal object ksxao(object p0)
			{
				return qmpaa.bebfv(eamjx, iqhen, qrokd);
			}
		}

		private sealed class rjcir<T0> where T0 : class, ntvjs
		{
			public ghgjg[] bqlyr;

			/// <summary>
			/// p1 must be a valid index into bqlyr; if p0 is not a T0, val is null and that null
			/// goes to yvvli and back to the caller.
			/// </summary>
			internal T0 kfphj(ntvjs p0, int p1)
			{
				ghgjg ghgjg = bqlyr[p1];
				T0 val = p0 as T0;
				twsmp.yvvli(ghgjg.ToString(), val);
				return val;
			}
		}

		private sealed class savdg
		{
			public twsmp awfuo;
			public lynia maqxc;

			internal void hikzw()
			{
				// gdmhz is assigned first, so it already holds maqxc when kvasj runs.
				awfuo.gdmhz = maqxc;

				if (awfuo.cltjc)
				{
					awfuo.kvasj(awfuo.burqk(), maqxc);
				}
			}
		}

		private sealed class qvwdd
		{
			public twsmp iufvb;
			public cmpgd eanxu;

			internal void ykbxn()
			{
				// znppf runs before bxdap is replaced, and egyod is called only after the new
				// value is in place.
				iufvb.znppf();
				iufvb.bxdap = eanxu;
				iufvb.egyod(iufvb, false);
			}
		}

		private sealed class sbcax
		{
			public twsmp lwryv;
			public cmpgd pprua;

			internal void ttujd()
			{
				// Replaces bxdap with the result of rrhzi rather than changing it in place.
				lwryv.bxdap = lwryv.bxdap.rrhzi(pprua);
			}
		}

		private sealed class dyndc
		{
			public twsmp eppqk;
			public kgbsq<cmpgd, cmpgd> aryaa;

			internal void sebkd()
			{
				cmpgd cmpgd = eppqk.bxdap;
				eppqk.bxdap = cmpgd.gsdom(aryaa);
			}
		}

		private sealed class wmkoz
		{
			public twsmp dbuoh;
			public NodeType wxmhg;
			public string cicil;
			public nvojl nxvit;
			public avecn pdlrh;

			internal ntvjs reppd()
			{
				// Looks up the entry stored under wxmhg in wyoza and invokes it with the name,
				// nvojl and avecn values.
				return dbuoh.wyoza[wxmhg](cicil, nxvit, pdlrh);
			}
		}

		private sealed class zjrvs
		{
			public twsmp tlqmw;
			public nvojl qrpkd;

			internal void xmxlh(ntvjs p0)
			{
				ntvjs ntvjs = p0;

				// If bibtk accepts p0, the node itself receives avkui; otherwise vbjju rejecting
				// it throws, and if not, exgcz supplies a replacement node.
				if (tlqmw.bibtk(p0))
				{
					ntvjs.avkui(qrpkd);
				}
				else
				{
					if (tlqmw.vbjju(p0))
					{
						throw new FileSystemException(iixko);
					}

					ntvjs = tlqmw.exgcz(ntvjs, qrpkd);
				}

				// Runs on whichever node the branch above produced, calling zitjv only when vvtjk
				// reports false.
				if (!ntvjs.vvtjk())
				{
					ntvjs.zitjv();
				}
			}
		}

		private sealed class wotjv
		{
			public twsmp rinnt;
			public string rftix;

			internal bool qfjmb(twsmp.purzn p0)
			{
				// Checks File, then Directory, then Symlink, and stops at the first orgmg match.
				return rinnt.orgmg(rftix, p0.bnfqn, NodeType.File) || rinnt.orgmg(rftix, p0.bnfqn, NodeType.Directory) || rinnt.orgmg(rftix, p0.bnfqn, NodeType.Symlink);
			}
		}
	}
}
