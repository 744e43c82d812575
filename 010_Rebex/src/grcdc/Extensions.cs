/*
 * Adds extension methods that wrap an `ntajn` in decorator objects, subscribe or unsubscribe event
 * handlers by key, dispose chains of linked nodes, and find or create directory nodes along a
 * path. Event wiring is table driven: `addHandlers` and `removeHandlers` share the same `sredm`
 * keys, and each entry casts an untyped `Delegate` to one event's exact handler type before
 * attaching or detaching it. `WithFilter` walks the nested `oifed` decorators through `xzuyl` and
 * rebuilds that stack around a new inner filter. The two `GetCaching...` methods resolve path
 * entries through `rsesy.xtlog` and follow `kccut` entries via `klvei()` before returning a
 * `jwudm`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace grcdc
{
	/// <summary>
	/// Stateless apart from the two static lookup tables, which are filled once during type
	/// initialization and only read afterwards.
	/// </summary>
	internal static class Extensions
	{
		/// <summary>
		/// Maps each `sredm` key to a lambda that subscribes a handler to one specific event on the
		/// file system. The lambda must cast the untyped `Delegate` because C# events only accept
		/// their declared delegate type. A delegate whose runtime type differs from the cast target
		/// throws `InvalidCastException`, even if its signature would fit. Keys must match
		/// `removeHandlers` so that anything added by key can be removed by the same key.
		/// </summary>
		private static Dictionary<object, Action<ntajn, Delegate>> addHandlers = new Dictionary<object, Action<ntajn, Delegate>>()
		{
			{
				sredm.xqwsx,
				delegate(ntajn fileSystem, Delegate handler)
				{
					// The cast target pairs each event with its argument type, here
					// `mcgws<object>`. Entries in this table alternate between `mcgws<...>` and
					// `wrhvi<...>` payloads, so a caller has to build the delegate with the exact
					// generic arguments shown for its key.
					fileSystem.pmfes += (EventHandler<mcgws<object>>)handler;
				}
			},
			{
				sredm.xnhtx,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.hatbl += (EventHandler<wrhvi<jwudm>>)handler;
				}
			},
			{
				sredm.seayf,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.cxnba += (EventHandler<wrhvi<jwudm>>)handler;
				}
			},
			{
				sredm.wgoqy,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.jnbxt += (EventHandler<mcgws<IEnumerable<figwy>>>)handler;
				}
			},
			{
				sredm.fcecd,
				delegate(ntajn fileSystem, Delegate handler)
				{
					// This entry and the next both take the same tuple payload, so one handler
					// instance may be registered under either key. They are still separate events,
					// and the key alone decides which one is used.
					fileSystem.pzvre += (EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>>)handler;
				}
			},
			{
				sredm.okdie,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.uxbdv += (EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>>)handler;
				}
			},
			{
				sredm.erxvy,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.rkyyj += (EventHandler<mcgws<figwy>>)handler;
				}
			},
			{
				sredm.yzywa,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.brtxl += (EventHandler<wrhvi<Tuple<figwy, xtecu>>>)handler;
				}
			},
			{
				sredm.pxgee,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.roisz += (EventHandler<wrhvi<Tuple<figwy, xtecu>>>)handler;
				}
			},
			{
				sredm.klbsd,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.irxam += (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.mvepb,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.pohns += (EventHandler<wrhvi<Tuple<xtecu, bool>>>)handler;
				}
			},
			{
				sredm.dfsja,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.yfjcg += (EventHandler<wrhvi<Tuple<xtecu, bool>>>)handler;
				}
			},
			{
				sredm.edasl,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.kebxo += (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.hiamq,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.blycx += (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.bfvdq,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.xelwp += (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.whfnu,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.rmrly += (EventHandler<mcgws<Tuple<string, xtecu>>>)handler;
				}
			},
			{
				sredm.hsdvt,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ixhub += (EventHandler<wrhvi<Tuple<string, xtecu>>>)handler;
				}
			},
			{
				sredm.eorff,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.mmace += (EventHandler<wrhvi<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.ehrws,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.utgfk += (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.lwmoy,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.txcfc += (EventHandler<wrhvi<Tuple<xtecu, figwy>>>)handler;
				}
			},
			{
				sredm.zyuah,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.kjoff += (EventHandler<wrhvi<Tuple<xtecu, figwy>>>)handler;
				}
			},
			{
				sredm.odpep,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.lbjjs += (EventHandler<mcgws<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.vfrxd,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.trdew += (EventHandler<wrhvi<Tuple<figwy, xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.mjcom,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.cxkfu += (EventHandler<wrhvi<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.mqjxz,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.vyljx += (EventHandler<mcgws<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.sgdhr,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.yooaj += (EventHandler<wrhvi<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.nmedo,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.bnmrw += (EventHandler<wrhvi<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.qouty,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.kswre += (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.jnczl,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.bstlq += (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.spovt,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ckvcw += (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.pffwx,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ybdcx += (EventHandler<mcgws<Tuple<xtecu, crhyx>>>)handler;
				}
			},
			{
				sredm.fncbl,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.yyzmn += (EventHandler<wrhvi<Tuple<xtecu, crhyx>>>)handler;
				}
			},
			{
				sredm.vmdra,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ogyns += (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.nskuh,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.xugdd += (EventHandler<mcgws<Tuple<xtecu, jpzxs>>>)handler;
				}
			},
			{
				sredm.gdoij,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.afutu += (EventHandler<wrhvi<Tuple<xtecu, jpzxs>>>)handler;
				}
			},
			{
				sredm.lbbht,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.qftsj += (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.azpxk,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.hutsg += (EventHandler<mcgws<Tuple<xtecu, mcied>>>)handler;
				}
			},
			{
				sredm.hdhoq,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.oerjm += (EventHandler<wrhvi<Tuple<xtecu, mcied>>>)handler;
				}
			},
			{
				sredm.cydyk,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.cnmdb += (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.eatxw,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.utevr += (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.sdsve,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ohsch += (EventHandler<wrhvi<Tuple<xtecu, long>>>)handler;
				}
			},
			{
				sredm.rkfyr,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.clvhm += (EventHandler<wrhvi<Tuple<xtecu, long>>>)handler;
				}
			},
			{
				sredm.crnwl,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.fyrwv += (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.gduak,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.hkvup += (EventHandler<wrhvi<Tuple<xtecu, jpzxs>>>)handler;
				}
			},
			{
				sredm.odnlj,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.vqunv += (EventHandler<wrhvi<Tuple<xtecu, jpzxs>>>)handler;
				}
			},
			{
				sredm.vhrzg,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.bonbw += (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.iarct,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.hoith += (EventHandler<wrhvi<Tuple<xtecu, mcied>>>)handler;
				}
			},
			{
				sredm.lnpif,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.cdafk += (EventHandler<wrhvi<Tuple<xtecu, mcied>>>)handler;
				}
			},
			{
				sredm.qzafd,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.afnng += (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.dpdbx,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.jfcoz += (EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>>)handler;
				}
			},
			{
				sredm.spnqk,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.roskv += (EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>>)handler;
				}
			},
			{
				sredm.ggyoj,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.nfkgw += (EventHandler<mcgws<Tuple<xtecu, itrlf>>>)handler;
				}
			},
			{
				sredm.lieco,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.swjfk += (EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>>)handler;
				}
			},
			{
				sredm.aghpu,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.xtgbl += (EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>>)handler;
				}
			},
			{
				sredm.pybrj,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.yvbtv += (EventHandler<mcgws<Tuple<xtecu, string>>>)handler;
				}
			},
			{
				sredm.kuccq,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.dumfp += (EventHandler<wrhvi<Tuple<xtecu, string, object>>>)handler;
				}
			},
			{
				sredm.azgyu,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.shsjo += (EventHandler<wrhvi<Tuple<xtecu, string, object>>>)handler;
				}
			},
			{
				sredm.vrcmk,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.jaggs += (EventHandler<mcgws<Tuple<xtecu, string, object>>>)handler;
				}
			},
			{
				sredm.hztzi,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ogbvo += (EventHandler<wrhvi<Tuple<xtecu, string, object>>>)handler;
				}
			},
			{
				sredm.qlphc,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.rrhbq += (EventHandler<wrhvi<Tuple<xtecu, string>>>)handler;
				}
			}
		};
		/// <summary>
		/// Mirror of `addHandlers`: each entry detaches the handler from the same event its
		/// counterpart attaches to, using an identical cast. Delegate removal matches by equality,
		/// so callers should pass the delegate they added and not a newly built one with a
		/// different target.
		/// </summary>
		private static Dictionary<object, Action<ntajn, Delegate>> removeHandlers = new Dictionary<object, Action<ntajn, Delegate>>()
		{
			{
				sredm.xqwsx,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.pmfes -= (EventHandler<mcgws<object>>)handler;
				}
			},
			{
				sredm.xnhtx,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.hatbl -= (EventHandler<wrhvi<jwudm>>)handler;
				}
			},
			{
				sredm.seayf,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.cxnba -= (EventHandler<wrhvi<jwudm>>)handler;
				}
			},
			{
				sredm.wgoqy,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.jnbxt -= (EventHandler<mcgws<IEnumerable<figwy>>>)handler;
				}
			},
			{
				sredm.fcecd,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.pzvre -= (EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>>)handler;
				}
			},
			{
				sredm.okdie,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.uxbdv -= (EventHandler<wrhvi<Tuple<IEnumerable<figwy>, IEnumerable<xtecu>>>>)handler;
				}
			},
			{
				sredm.erxvy,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.rkyyj -= (EventHandler<mcgws<figwy>>)handler;
				}
			},
			{
				sredm.yzywa,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.brtxl -= (EventHandler<wrhvi<Tuple<figwy, xtecu>>>)handler;
				}
			},
			{
				sredm.pxgee,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.roisz -= (EventHandler<wrhvi<Tuple<figwy, xtecu>>>)handler;
				}
			},
			{
				sredm.klbsd,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.irxam -= (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.mvepb,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.pohns -= (EventHandler<wrhvi<Tuple<xtecu, bool>>>)handler;
				}
			},
			{
				sredm.dfsja,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.yfjcg -= (EventHandler<wrhvi<Tuple<xtecu, bool>>>)handler;
				}
			},
			{
				sredm.edasl,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.kebxo -= (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.hiamq,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.blycx -= (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.bfvdq,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.xelwp -= (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.whfnu,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.rmrly -= (EventHandler<mcgws<Tuple<string, xtecu>>>)handler;
				}
			},
			{
				sredm.hsdvt,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ixhub -= (EventHandler<wrhvi<Tuple<string, xtecu>>>)handler;
				}
			},
			{
				sredm.eorff,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.mmace -= (EventHandler<wrhvi<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.ehrws,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.utgfk -= (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.lwmoy,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.txcfc -= (EventHandler<wrhvi<Tuple<xtecu, figwy>>>)handler;
				}
			},
			{
				sredm.zyuah,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.kjoff -= (EventHandler<wrhvi<Tuple<xtecu, figwy>>>)handler;
				}
			},
			{
				sredm.odpep,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.lbjjs -= (EventHandler<mcgws<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.vfrxd,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.trdew -= (EventHandler<wrhvi<Tuple<figwy, xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.mjcom,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.cxkfu -= (EventHandler<wrhvi<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.mqjxz,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.vyljx -= (EventHandler<mcgws<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.sgdhr,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.yooaj -= (EventHandler<wrhvi<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.nmedo,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.bnmrw -= (EventHandler<wrhvi<Tuple<xtecu, xtecu>>>)handler;
				}
			},
			{
				sredm.qouty,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.kswre -= (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.jnczl,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.bstlq -= (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.spovt,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ckvcw -= (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.pffwx,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ybdcx -= (EventHandler<mcgws<Tuple<xtecu, crhyx>>>)handler;
				}
			},
			{
				sredm.fncbl,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.yyzmn -= (EventHandler<wrhvi<Tuple<xtecu, crhyx>>>)handler;
				}
			},
			{
				sredm.vmdra,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ogyns -= (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.nskuh,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.xugdd -= (EventHandler<mcgws<Tuple<xtecu, jpzxs>>>)handler;
				}
			},
			{
				sredm.gdoij,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.afutu -= (EventHandler<wrhvi<Tuple<xtecu, jpzxs>>>)handler;
				}
			},
			{
				sredm.lbbht,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.qftsj -= (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.azpxk,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.hutsg -= (EventHandler<mcgws<Tuple<xtecu, mcied>>>)handler;
				}
			},
			{
				sredm.hdhoq,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.oerjm -= (EventHandler<wrhvi<Tuple<xtecu, mcied>>>)handler;
				}
			},
			{
				sredm.cydyk,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.cnmdb -= (EventHandler<wrhvi<xtecu>>)handler;
				}
			},
			{
				sredm.eatxw,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.utevr -= (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.sdsve,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ohsch -= (EventHandler<wrhvi<Tuple<xtecu, long>>>)handler;
				}
			},
			{
				sredm.rkfyr,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.clvhm -= (EventHandler<wrhvi<Tuple<xtecu, long>>>)handler;
				}
			},
			{
				sredm.crnwl,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.fyrwv -= (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.gduak,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.hkvup -= (EventHandler<wrhvi<Tuple<xtecu, jpzxs>>>)handler;
				}
			},
			{
				sredm.odnlj,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.vqunv -= (EventHandler<wrhvi<Tuple<xtecu, jpzxs>>>)handler;
				}
			},
			{
				sredm.vhrzg,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.bonbw -= (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.iarct,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.hoith -= (EventHandler<wrhvi<Tuple<xtecu, mcied>>>)handler;
				}
			},
			{
				sredm.lnpif,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.cdafk -= (EventHandler<wrhvi<Tuple<xtecu, mcied>>>)handler;
				}
			},
			{
				sredm.qzafd,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.afnng -= (EventHandler<mcgws<xtecu>>)handler;
				}
			},
			{
				sredm.dpdbx,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.jfcoz -= (EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>>)handler;
				}
			},
			{
				sredm.spnqk,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.roskv -= (EventHandler<wrhvi<Tuple<xtecu, zxeln, IEnumerable<xtecu>>>>)handler;
				}
			},
			{
				sredm.ggyoj,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.nfkgw -= (EventHandler<mcgws<Tuple<xtecu, itrlf>>>)handler;
				}
			},
			{
				sredm.lieco,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.swjfk -= (EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>>)handler;
				}
			},
			{
				sredm.aghpu,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.xtgbl -= (EventHandler<wrhvi<Tuple<xtecu, itrlf, crhyx>>>)handler;
				}
			},
			{
				sredm.pybrj,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.yvbtv -= (EventHandler<mcgws<Tuple<xtecu, string>>>)handler;
				}
			},
			{
				sredm.kuccq,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.dumfp -= (EventHandler<wrhvi<Tuple<xtecu, string, object>>>)handler;
				}
			},
			{
				sredm.azgyu,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.shsjo -= (EventHandler<wrhvi<Tuple<xtecu, string, object>>>)handler;
				}
			},
			{
				sredm.vrcmk,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.jaggs -= (EventHandler<mcgws<Tuple<xtecu, string, object>>>)handler;
				}
			},
			{
				sredm.hztzi,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.ogbvo -= (EventHandler<wrhvi<Tuple<xtecu, string, object>>>)handler;
				}
			},
			{
				sredm.qlphc,
				delegate(ntajn fileSystem, Delegate handler)
				{
					fileSystem.rrhbq -= (EventHandler<wrhvi<Tuple<xtecu, string>>>)handler;
				}
			}
		};

		/// <summary>
		/// Wraps the file system in a `jvpza` built without options; the `internal` overload below
		/// passes options explicitly.
		/// </summary>
		public static ntajn Safe(this ntajn fileSystem)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(global::k.z(4238));
			}
			return new jvpza(fileSystem);
		}

		/// <summary>
		/// Disposes the node chain that starts at `file`, following `awuun` links, up to and
		/// including the last node in the chain that is also a `doywc`. Nodes after that last
		/// `doywc` are left alone. Example: chain [file(doywc), B, C(doywc), D] gives index 2, so
		/// file, B and C are handed to the dispose callback and D is not.
		/// </summary>
		public static void DisposeOwnedNodes(this ecrjh file)
		{
			if (file == null)
			{
				throw new ArgumentNullException(global::k.z(5119));
			}
			// A file that is not a `doywc` owns nothing here, so the method returns without
			// disposing anything, not even the file.
			if (!(file is doywc nodeProvider))
			{
				return;
			}
			// The chain is materialized into an array so that `FindLastIndex` can scan from the
			// end. The first element is `nodeProvider` itself.
			ekter[] array = GetNodeChain(nodeProvider).ToArray();
			// Because `array[0]` is the `doywc` checked above, `num` is at least 0. `Take(num +
			// 1)` therefore always includes the starting node.
			int num = Array.FindLastIndex(array, node => node is doywc);
			zbwcj.zsorp(Enumerable.Take(array, num + 1), node => node.Dispose());
		}

		/// <summary>
		/// Yields the starting node, then each `awuun` successor, until a null link ends the
		/// sequence. The sequence is lazy, so the chain is read only while the caller enumerates;
		/// the chain has to end in null for enumeration to finish.
		/// </summary>
		private static IEnumerable<ekter> GetNodeChain(ekter node)
		{
			while (node != null)
			{
				yield return node;
				node = node.awuun;
			}
		}

		/// <summary>
		/// Rebuilds the decorator stack of `fileSystem` around `filter`. The innermost non-`oifed`
		/// system reached through `xzuyl` is not reused; `filter` takes its place at the bottom.
		/// </summary>
		public static ntajn WithFilter(this ntajn fileSystem, ntajn filter)
		{
			// The `is` pattern is false for null as well, so a null `fileSystem` ends up here and
			// gets an `ArgumentException`, not an `ArgumentNullException`.
			if (!(fileSystem is oifed decorator))
			{
				throw new ArgumentException(global::k.z(2062));
			}
			if (filter == null)
			{
				throw new ArgumentNullException(global::k.z(2073));
			}
			// Decorators are pushed from outermost to innermost, so enumerating the stack yields
			// them innermost first, which is the order needed to wrap from the inside out.
			Stack<oifed> stack = new Stack<oifed>();
			stack.Push(decorator);
			// Descends while the wrapped system is itself an `oifed`. The first non-`oifed` value
			// of `xzuyl`, including null, ends the walk.
			while (decorator.xzuyl is oifed inner)
			{
				decorator = inner;
				stack.Push(decorator);
			}
			// `Stack` enumerates in pop order, so the innermost decorator calls `xlgyz(filter)`
			// first and each outer decorator wraps the previous result. Example: outer O wraps M
			// wraps base X, so the stack holds M over O; the result is O.xlgyz(M.xlgyz(filter)).
			// If some `xlgyz` returns null, the next decorator receives `filter` again through `??
			// filter`.
			return stack.Aggregate(filter, (ntajn current, oifed item) => item.xlgyz(current ?? filter));
		}

		/// <summary>
		/// Wraps the file system in an `ffaji`. Like the other wrapping helpers, it rejects a null
		/// source before constructing anything.
		/// </summary>
		public static ntajn Materialized(this ntajn fileSystem)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(global::k.z(4238));
			}
			return new ffaji(fileSystem);
		}

		/// <summary>
		/// Creates a node of the class selected by `fileType`. Only the values 4, 2 and 8 are
		/// handled, and any other value throws `ArgumentException`. `settings` and `context` are
		/// optional; `settings` is read only for type 8.
		/// </summary>
		public static pvnus CreateFileNode(this ecrjh file, zxeln fileType, string path, jwudm directory, jpzxs security, mcied properties, egrue settings = null, object context = null)
		{
			// The owner is the parent directory's `mltkx` when the directory exists and that value
			// is non-null; otherwise it falls back to `file`. For example, a null `directory`
			// short-circuits through `?.` and yields `file`.
			ecrjh owner = ((xtecu)directory)?.mltkx ?? file;
			// The type 4 node also receives `directory == null` as a flag, so a node created
			// without a parent is marked accordingly. The type 8 node is given `file` directly and
			// not the computed owner. It takes an extra `xtecu` from `settings` only when that key
			// exists and its value is an `xtecu`; otherwise it gets null.
			return fileType switch
			{
				(zxeln)4 => new bgnql(path, directory, owner, security, directory == null, properties, context), 
				(zxeln)2 => new dxdgl(path, directory, owner, security, properties, context), 
				(zxeln)8 => new xplmb(path, (settings != null && settings.tcekl(global::k.z(4440))) ? (settings[global::k.z(4440)] as xtecu) : null, directory, file, security, properties, context), 
				_ => throw new ArgumentException(global::k.z(3476)), 
			};
		}

		/// <summary>
		/// Subscribes each key/handler pair by looking up the key in `addHandlers`. Both arguments
		/// must be non-null, and the pairs are handed to `zbwcj.zsorp` with a callback that does
		/// the subscription.
		/// </summary>
		public static void AddEventHandlers(this ntajn fileSystem, IEnumerable<KeyValuePair<object, Delegate>> handlers)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(global::k.z(4238));
			}
			if (handlers == null)
			{
				throw new ArgumentNullException(global::k.z(2159));
			}
			zbwcj.zsorp(handlers, delegate(KeyValuePair<object, Delegate> x)
			{
				// The dictionary indexer throws `KeyNotFoundException` for a key that is not one
				// of the `sredm` entries. The entry's own cast throws `InvalidCastException` if
				// `x.Value` is not that event's exact handler type.
				Extensions.addHandlers[x.Key](fileSystem, x.Value);
			});
		}

		/// <summary>
		/// Unsubscribes each key/handler pair through `removeHandlers`, with the same validation
		/// and lookup failures as `AddEventHandlers`.
		/// </summary>
		public static void RemoveEventHandlers(this ntajn fileSystem, IEnumerable<KeyValuePair<object, Delegate>> handlers)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(global::k.z(4238));
			}
			if (handlers == null)
			{
				throw new ArgumentNullException(global::k.z(2159));
			}
			zbwcj.zsorp(handlers, delegate(KeyValuePair<object, Delegate> x)
			{
				// An unknown key throws `KeyNotFoundException` here as well, so the keys given for
				// removal must come from the same `sredm` set used for adding.
				Extensions.removeHandlers[x.Key](fileSystem, x.Value);
			});
		}

		/// <summary>
		/// Wraps the file system in an `adgbq` together with the supplied `fwzzs` object. Both must
		/// be non-null, and they are checked in argument order.
		/// </summary>
		public static ntajn Statistics(this ntajn fileSystem, fwzzs statistics)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(global::k.z(4238));
			}
			if (statistics == null)
			{
				throw new ArgumentNullException(global::k.z(2165));
			}
			return new adgbq(fileSystem, statistics);
		}

		/// <summary>
		/// Wraps the file system in a `bvmvc` after the usual null check.
		/// </summary>
		public static ntajn Separated(this ntajn fileSystem)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(global::k.z(4238));
			}
			return new bvmvc(fileSystem);
		}

		/// <summary>
		/// Wraps the file system in a `bcapv` after the usual null check.
		/// </summary>
		public static ntajn OperationInvariantCaseCase(this ntajn fileSystem)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(global::k.z(4238));
			}
			return new bcapv(fileSystem);
		}

		/// <summary>
		/// Same as the public `Safe`, but it forwards an `mcoyr` options object to the `jvpza`
		/// constructor.
		/// </summary>
		internal static ntajn Safe(this ntajn fileSystem, jvpza.mcoyr options)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(global::k.z(4238));
			}
			return new jvpza(fileSystem, options);
		}

		/// <summary>
		/// Builds an options object whose five callbacks all return false for every input, then
		/// delegates to `Safe(options)`. The null check is repeated there, which is harmless.
		/// </summary>
		internal static ntajn SafeWithDefaults(this ntajn fileSystem)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException(global::k.z(4238));
			}
			jvpza.mcoyr options = new jvpza.mcoyr
			{
				xgoxc = (figwy path, xtecu node) => false,
				thoqn = (figwy path) => false,
				wnvgn = () => false,
				kxfna = () => false,
				nmsct = (figwy path, crhyx value) => false
			};
			return fileSystem.Safe(options);
		}

		/// <summary>
		/// Returns the directory for the parent path of `node`, walking the parent's segments from
		/// index 0 upward. An existing entry is reused for each segment, and a new directory is
		/// created through `xiirb.jdqhb` when none exists. Each created directory takes the
		/// previous iteration's directory as its parent. A parent with zero segments skips the loop
		/// and returns null.
		/// </summary>
		internal static jwudm GetCachingDirectoryWithProperties(this ecrjh file, figwy node)
		{
			if (file == null)
			{
				throw new ArgumentNullException(global::k.z(5119));
			}
			// Rejects a node for which `figwy.rmpsd` is true and any node whose `wwvtt` flag is
			// set, both with `ArgumentException`.
			if (figwy.rmpsd(node) || node.wwvtt)
			{
				throw new ArgumentException(global::k.z(2123));
			}
			figwy parent = node.hgsnh;
			jwudm directory = null;
			// Two nested scopes from `wptlx` enclose the whole walk. They are released in reverse
			// order even if a lookup or creation throws.
			using (wptlx.llfhx())
			{
				using (wptlx.qyiwz())
				{
					for (int num = 0; num < parent.qntoa(); num++)
					{
						figwy segment = parent.scmzi(num);
						// Requires `file` to also be an `rsesy`; any other type throws
						// `InvalidCastException` here. The same holds for `xiirb` below.
						xtecu entry = ((rsesy)file).xtlog(segment);
						// An entry with `kccut` set is replaced by whatever its `klvei()` returns,
						// and that result is used for this segment.
						if (entry != null && entry.kccut)
						{
							entry = ((jzawt)(object)entry).klvei();
						}
						// The cast to `jwudm` is a hard cast, so an existing, non-null entry that
						// is not a `jwudm` throws. A null entry falls through to creation named by
						// `segment.nokvn` under the current `directory`, using empty `egrue`
						// settings.
						directory = (jwudm)(object)entry ?? ((xiirb)file).jdqhb(segment.nokvn, directory, new egrue());
					}
				}
			}
			return directory;
		}

		/// <summary>
		/// Looks up `node` itself, not its parent, and returns a `jwudm` for it or null. A null
		/// lookup result returns null. A `cytuh` entry is returned directly, and a `kccut` entry is
		/// resolved through `klvei()` and rewrapped. Any other entry also returns null.
		/// </summary>
		public static jwudm GetCachingNodeWithProperties(this ecrjh file, figwy node)
		{
			if (file == null)
			{
				throw new ArgumentNullException(global::k.z(5119));
			}
			if (figwy.rmpsd(node))
			{
				throw new ArgumentException(global::k.z(7628));
			}
			// The `using` scope covers every return path below, so the scope from `qyiwz` is
			// released on early returns too.
			using (wptlx.qyiwz())
			{
				xtecu entry = ((rsesy)file).xtlog(node);
				if (entry == null)
				{
					return null;
				}
				if (entry.cytuh)
				{
					// This is a hard cast: a `cytuh` entry that is not a `jwudm` throws
					// `InvalidCastException` and is never returned as null.
					return (jwudm)(object)entry;
				}
				jwudm directory = null;
				if (entry.kccut)
				{
					// The resolved target is converted with `as`, so a `klvei()` result that is
					// not a `jwudm` becomes null and the method returns null.
					directory = ((jzawt)(object)entry).klvei() as jwudm;
				}
				if (directory != null)
				{
					// The resolved directory is passed to `jrrff.jxndy` together with the original
					// entry's `tsopm` and the resolved directory's own `mltkx`. The value returned
					// to the caller is whatever that call produces, not the bare resolved
					// directory.
					directory = (jwudm)(object)jrrff.jxndy(directory, entry.tsopm, ((xtecu)directory).mltkx);
				}
				return directory;
			}
		}
	}
}
