/*
 * Nested helper classes of aebeg each hold a reference to an owning aebeg along with the node,
 * name or value an operation needs, and expose small methods that are passed around as callbacks.
 * Most of these methods forward the stored values to an owner method, for example to set
 * attributes, times, content or a named value on a ghsrh node, or to create an item and hand it to
 * rukad with the owner's fvhbn. Others wrap the stored values in a new fwdma around a tuple and
 * ignore their own argument, so the fields must be filled before any callback runs. The remaining
 * classes update the owner's nbvda or fvhbn state, or test a name against three node types.
 */
namespace aymjo
{
	using Rebex.IO.FileSystem;
	using System;
	using System.IO;

	internal abstract partial class aebeg : cuxuu, ejbpv, cjebi, tyaqu, System.IDisposable, cukxo, royzz, waxvl, System.IEquatable<aebeg>
	{
		private sealed partial class sdomr
		{
			/// <summary>
			/// Pairs the given node with the stored jxexy node in a new fwdma entry.
			/// </summary>
			internal fwdma<System.Tuple<ghsrh, ghsrh>> gcvze(ghsrh node)
			{
				return new fwdma<System.Tuple<ghsrh, ghsrh>>(System.Tuple.Create<ghsrh, ghsrh>(node, this.jxexy));
			}

			internal ghsrh gwadc(ghsrh node)
			{
				return this.mmscj.nznxs(node, this.pjmtc);
			}

			internal bool qktyo()
			{
				// True only when mmscj accepts jxexy through arzal and jxexy's qidfh flag is set;
				// with &&, qidfh is not read when arzal returns false.
				return this.mmscj.arzal(this.jxexy) && this.jxexy.qidfh;
			}
		}

		private sealed class vnsgv
		{
			public aebeg ziiiz;

			public ghsrh yzrhk;

			public ghsrh xfcfy;

			public Rebex.IO.FileSystem.NodeAttributes moetl;

			public vnsgv()
			{
			}

			internal void chmfb()
			{
				this.ziiiz.cuvcb(this.yzrhk);
			}

			/// <summary>
			/// The key argument is ignored: the entry is built from the stored xfcfy and moetl, so
			/// both fields must be set before this runs.
			/// </summary>
			internal fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>> gdhzw(System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes> key)
			{
				return new fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>(System.Tuple.Create<ghsrh, Rebex.IO.FileSystem.NodeAttributes>(this.xfcfy, this.moetl));
			}

			/// <summary>
			/// Ignores the passed node and calls nomkr on the stored yzrhk with the stored moetl
			/// attributes.
			/// </summary>
			internal ghsrh ldtzv(ghsrh node)
			{
				return this.ziiiz.nomkr(this.yzrhk, this.moetl);
			}
		}

		private sealed class usued
		{
			public aebeg zfrfi;

			public ghsrh aieut;

			public Rebex.IO.FileSystem.NodeTimeInfo gobmx;

			public ghsrh ufvsf;

			public usued()
			{
			}

			internal void ortfs()
			{
				this.zfrfi.mhgha(this.aieut, this.gobmx);
			}

			/// <summary>
			/// As with the attribute variant, the key is ignored and the entry comes from ufvsf and
			/// gobmx.
			/// </summary>
			internal fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo>> szzgl(System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo> key)
			{
				return new fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo>>(System.Tuple.Create<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo>(this.ufvsf, this.gobmx));
			}

			internal ghsrh eqxqk(ghsrh node)
			{
				return this.zfrfi.mpjyf(this.aieut, this.gobmx);
			}
		}

		private sealed class sjmvi
		{
			public aebeg rzjjr;

			public ghsrh tnopn;

			public Rebex.IO.FileSystem.NodeContent zcsej;

			public ghsrh rkhqc;

			public sjmvi()
			{
			}

			internal void iitqp()
			{
				this.rzjjr.uuady(this.tnopn, this.zcsej);
			}

			/// <summary>
			/// The key is ignored; the entry comes from the stored rkhqc and zcsej.
			/// </summary>
			internal fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>> kfdlz(System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent> key)
			{
				return new fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeContent>>(System.Tuple.Create<ghsrh, Rebex.IO.FileSystem.NodeContent>(this.rkhqc, this.zcsej));
			}

			internal ghsrh xdjhy(ghsrh node)
			{
				return this.rzjjr.egovw(this.tnopn, this.zcsej);
			}
		}

		private sealed class dixhq
		{
			public aebeg pujcf;

			public string turuo;

			public onxet svgik;

			public qgalv ljzgr;

			public dixhq()
			{
			}

			/// <summary>
			/// Creates the item through mgren, then passes it to rukad with the owner's fvhbn as
			/// read at call time, and returns the same instance.
			/// </summary>
			internal dmqrs zlkkr()
			{
				dmqrs created = this.pujcf.mgren(this.turuo, this.svgik, this.ljzgr);
				this.pujcf.rukad(created, this.pujcf.fvhbn);
				return created;
			}
		}

		private sealed class xajdh
		{
			public aebeg soigz;

			public string frkia;

			public onxet dnpxb;

			public qgalv kbenh;

			public xajdh()
			{
			}

			internal rsthc qeqzq()
			{
				rsthc created = this.soigz.nxtik(this.frkia, this.dnpxb, this.kbenh);
				this.soigz.rukad(created, this.soigz.fvhbn);
				return created;
			}
		}

		private sealed class vwaca
		{
			public aebeg uedfo;

			public string erjtn;

			public onxet hghox;

			public qgalv kbnzw;

			public vwaca()
			{
			}

			internal onxet sdlsp()
			{
				onxet created = this.uedfo.zczfg(this.erjtn, this.hghox, this.kbnzw);
				this.uedfo.rukad(created, this.uedfo.fvhbn);
				return created;
			}
		}

		private sealed class uyyfo<T0>
		{
			public aebeg ivynb;

			public ghsrh mnvji;

			public string sanzp;

			public uyyfo()
			{
			}

			internal void izmcj()
			{
				this.ivynb.kqzjj(this.mnvji, this.sanzp);
			}

			internal fwdma<System.Tuple<ghsrh, string, object>> diuyy(System.Tuple<ghsrh, string> key)
			{
				// Builds a three-item key from the stored node and name with a null value slot;
				// the passed key is not used.
				return new fwdma<System.Tuple<ghsrh, string, object>>(System.Tuple.Create<ghsrh, string, object>(this.mnvji, this.sanzp, (object)null));
			}

			internal fwdma<System.Tuple<ghsrh, string, object>> xqiiq(object value)
			{
				return new fwdma<System.Tuple<ghsrh, string, object>>(System.Tuple.Create<ghsrh, string, object>(this.mnvji, this.sanzp, value));
			}

			internal object hdpiy(object value)
			{
				// Reads the named value as T0 through fgput and boxes it to object; the value
				// argument is not used.
				return (object)this.ivynb.fgput<T0>(this.mnvji, this.sanzp);
			}
		}

		private sealed class gjrrz<T0>
		{
			public aebeg jeoij;

			public ghsrh iqdcu;

			public string trxmy;

			public T0 ryved;

			public object qdfwp;

			public gjrrz()
			{
			}

			internal void dmwbe()
			{
				// ryved is boxed to object before it reaches rionx.
				this.jeoij.rionx(this.iqdcu, this.trxmy, (object)this.ryved);
			}

			internal fwdma<System.Tuple<ghsrh, string, object>> zrbky(System.Tuple<ghsrh, string, object> key)
			{
				return new fwdma<System.Tuple<ghsrh, string, object>>(System.Tuple.Create<ghsrh, string, object>(this.iqdcu, this.trxmy, this.qdfwp));
			}

			/// <summary>
			/// Copies Item3 of the entry's fomsb tuple into qdfwp, so later calls to zrbky, tssmh
			/// and dhfhl use that value instead of any set earlier.
			/// </summary>
			internal object rveaz(fwdma<System.Tuple<ghsrh, string, object>> entry)
			{
				this.qdfwp = entry.fomsb.Item3;
				return this.qdfwp;
			}

			internal fwdma<System.Tuple<ghsrh, string>> zywcz(object value)
			{
				return new fwdma<System.Tuple<ghsrh, string>>(System.Tuple.Create<ghsrh, string>(this.iqdcu, this.trxmy));
			}

			internal object tssmh(fwdma<System.Tuple<ghsrh, string>> entry)
			{
				return this.qdfwp;
			}

			internal object dhfhl(object value)
			{
				// Passes the stored qdfwp, not the argument, to bcbhk.
				return this.jeoij.bcbhk(this.iqdcu, this.trxmy, this.qdfwp);
			}
		}

		private sealed class ggygx<T0> where T0 : class, ghsrh
		{
			public wqmsy[] dqlua;

			public ggygx()
			{
			}

			/// <summary>
			/// Takes the wqmsy at index and casts node to T0 with as, so result is null when node
			/// is not a T0; both the item's text and that possibly null result go to wlgqb. An
			/// index outside dqlua throws.
			/// </summary>
			internal T0 buusl(ghsrh node, int index)
			{
				wqmsy item = this.dqlua[index];
				T0 result = (object)node as T0;
				aebeg.wlgqb(item.ToString(), result);
				return result;
			}
		}

		private sealed class vimtw
		{
			public aebeg fcoll;

			public cuxuu egtti;

			public vimtw()
			{
			}

			internal void eatet()
			{
				// Sets the owner's fvhbn first; only when gsqum is true does it pass pquqe's
				// result and the new value to aqqwk.
				aebeg owner = this.fcoll;
				owner.fvhbn = this.egtti;
				if (this.fcoll.gsqum)
				{
					this.fcoll.aqqwk(this.fcoll.pquqe(), this.egtti);
				}
			}
		}

		private sealed class lnuvu
		{
			public aebeg vgxbk;

			public hhnbh rqlxj;

			public lnuvu()
			{
			}

			internal void vqzos()
			{
				aebeg owner = this.vgxbk;
				// cswww runs before nbvda is replaced, and lefce is called afterwards with the
				// owner itself and false.
				owner.cswww();
				this.vgxbk.nbvda = this.rqlxj;
				this.vgxbk.lefce(this.vgxbk, false);
			}
		}

		private sealed class eebqp
		{
			public aebeg pgulp;

			public hhnbh wvczv;

			public eebqp()
			{
			}

			internal void bbadx()
			{
				// Replaces nbvda with what zbyaz returns for the current value and wvczv.
				this.pgulp.nbvda = this.pgulp.nbvda.zbyaz(this.wvczv);
			}
		}

		private sealed class tauhk
		{
			public aebeg gzptq;

			public System.Func<hhnbh, hhnbh> rrtoe;

			public tauhk()
			{
			}

			internal void sxbbu()
			{
				hhnbh current = this.gzptq.nbvda;
				// Replaces nbvda with what gcdtg returns when given the stored rrtoe function.
				this.gzptq.nbvda = current.gcdtg(this.rrtoe);
			}
		}

		private sealed class zjgoc
		{
			public aebeg wxwug;

			public Rebex.IO.FileSystem.NodeType vlbsk;

			public string ympqq;

			public onxet lrhsj;

			public qgalv hzcfd;

			public zjgoc()
			{
			}

			internal ghsrh pirsg()
			{
				// Picks the delegate that fvpfn holds for vlbsk and calls it with the stored name,
				// onxet and qgalv.
				return this.wxwug.fvpfn[this.vlbsk](this.ympqq, this.lrhsj, this.hzcfd);
			}
		}

		private sealed class muclu
		{
			public aebeg xlnar;

			public onxet owquz;

			public muclu()
			{
			}

			internal void vfcqa(ghsrh node)
			{
				// If ksutn accepts the node, gsjfl is applied to it and it is kept; otherwise
				// lguje is checked and throws FileSystemException with evshk, else bnhhr supplies
				// a replacement. In both branches tyjpo then runs on the resulting node unless its
				// vcuui returns true.
				ghsrh current = node;
				if (this.xlnar.ksutn(node))
				{
					current.gsjfl(this.owquz);
				}
				else
				{
					if (this.xlnar.lguje(node))
					{
						throw new Rebex.IO.FileSystem.FileSystemException(evshk);
					}
					current = this.xlnar.bnhhr(current, this.owquz);
				}
				if (!current.vcuui())
				{
					current.tyjpo();
				}
			}
		}

		private sealed class lmbjf
		{
			public aebeg vjysu;

			public string xachk;

			public lmbjf()
			{
			}

			internal bool hhmzt(aebeg.dxskj item)
			{
				// True when cemzp matches xachk and the item's fldav as File, Directory or Link,
				// tried in that order and stopping at the first match.
				return this.vjysu.cemzp(this.xachk, item.fldav, Rebex.IO.FileSystem.NodeType.File) || this.vjysu.cemzp(this.xachk, item.fldav, Rebex.IO.FileSystem.NodeType.Directory) || this.vjysu.cemzp(this.xachk, item.fldav, Rebex.IO.FileSystem.NodeType.Link);
			}
		}
	}
}
