/*
 * Provider contract joining jqsat, fbpdf, ybjns, srpsr and IDisposable, declaring 60 events. They
 * form 20 groups in order: one event with a zfupr<...> payload, then two with nnlvb<...> payloads.
 * The two nnlvb events share a payload type that repeats or extends the zfupr one, as in jpjxz (a
 * node) with rqgyb and qsduv (a node paired with a bool).
 */
using Rebex.IO;
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;
namespace swhhl {
	interface lynia : jqsat, fbpdf, ybjns, IDisposable, srpsr {
		event EventHandler<zfupr<object>> kfydx;
		event EventHandler<nnlvb<nvojl>> jitye;
		event EventHandler<nnlvb<nvojl>> kwsdi;
		/// <summary>
		/// This group works on sets: a sequence of ghgjg ids first, then those ids paired with a
		/// sequence of ntvjs nodes.
		/// </summary>
		event EventHandler<zfupr<IEnumerable<ghgjg>>> bgycu;
		event EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>> syjvh;
		event EventHandler<nnlvb<nmnsq<IEnumerable<ghgjg>, IEnumerable<ntvjs>>>> uuccs;
		event EventHandler<zfupr<ghgjg>> pohoy;
		event EventHandler<nnlvb<nmnsq<ghgjg, ntvjs>>> bydyb;
		event EventHandler<nnlvb<nmnsq<ghgjg, ntvjs>>> jango;
		event EventHandler<zfupr<ntvjs>> jpjxz;
		event EventHandler<nnlvb<nmnsq<ntvjs, bool>>> rqgyb;
		event EventHandler<nnlvb<nmnsq<ntvjs, bool>>> qsduv;
		event EventHandler<zfupr<ntvjs>> jvtpd;
		event EventHandler<nnlvb<ntvjs>> tkehm;
		event EventHandler<nnlvb<ntvjs>> bbyxz;
		/// <summary>
		/// iasmt and phctf carry a string with a node, while zibkk, the third of the group, carries
		/// a pair of nodes instead.
		/// </summary>
		event EventHandler<zfupr<nmnsq<string, ntvjs>>> iasmt;
		event EventHandler<nnlvb<nmnsq<string, ntvjs>>> phctf;
		event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> zibkk;
		event EventHandler<zfupr<ntvjs>> ipfvq;
		event EventHandler<nnlvb<nmnsq<ntvjs, ghgjg>>> ynzxt;
		event EventHandler<nnlvb<nmnsq<ntvjs, ghgjg>>> retxp;
		event EventHandler<zfupr<nmnsq<ntvjs, ntvjs>>> sdwpq;
		/// <summary>
		/// eucfq is the only three-part payload that starts with a ghgjg instead of a node.
		/// </summary>
		event EventHandler<nnlvb<sghhr<ghgjg, ntvjs, ntvjs>>> eucfq;
		event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> sbznz;
		event EventHandler<zfupr<nmnsq<ntvjs, ntvjs>>> dzfio;
		event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> ngpvp;
		event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> dcbrg;
		event EventHandler<zfupr<ntvjs>> siqbb;
		event EventHandler<nnlvb<ntvjs>> dvygq;
		event EventHandler<nnlvb<ntvjs>> xdokb;
		event EventHandler<zfupr<nmnsq<ntvjs, NodeContent>>> xbuxj;
		event EventHandler<nnlvb<nmnsq<ntvjs, NodeContent>>> engte;
		event EventHandler<nnlvb<ntvjs>> bfppk;
		event EventHandler<zfupr<nmnsq<ntvjs, NodeAttributes>>> wnhrx;
		event EventHandler<nnlvb<nmnsq<ntvjs, NodeAttributes>>> kiaer;
		event EventHandler<nnlvb<ntvjs>> kkdsm;
		event EventHandler<zfupr<nmnsq<ntvjs, string>>> evodi;
		event EventHandler<nnlvb<sghhr<ntvjs, string, object>>> zhqvo;
		event EventHandler<nnlvb<sghhr<ntvjs, string, object>>> grcqw;
		event EventHandler<zfupr<sghhr<ntvjs, string, object>>> qnlyf;
		event EventHandler<nnlvb<sghhr<ntvjs, string, object>>> qbfry;
		event EventHandler<nnlvb<nmnsq<ntvjs, string>>> wqzdx;
		event EventHandler<zfupr<nmnsq<ntvjs, NodeTimeInfo>>> bndjl;
		event EventHandler<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>> eqyyr;
		event EventHandler<nnlvb<ntvjs>> kigbi;
		event EventHandler<zfupr<ntvjs>> vifsx;
		event EventHandler<nnlvb<nmnsq<ntvjs, long>>> kepor;
		event EventHandler<nnlvb<nmnsq<ntvjs, long>>> fdlxj;
		event EventHandler<zfupr<ntvjs>> vtmon;
		event EventHandler<nnlvb<nmnsq<ntvjs, NodeAttributes>>> bkwhg;
		event EventHandler<nnlvb<nmnsq<ntvjs, NodeAttributes>>> komtx;
		event EventHandler<zfupr<ntvjs>> chmyc;
		event EventHandler<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>> avsrt;
		event EventHandler<nnlvb<nmnsq<ntvjs, NodeTimeInfo>>> ygtbl;
		event EventHandler<zfupr<ntvjs>> uhsme;
		event EventHandler<nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>> amdxh;
		event EventHandler<nnlvb<sghhr<ntvjs, NodeType, IEnumerable<ntvjs>>>> cxmto;
		/// <summary>
		/// The nnlvb events here extend the zfupr payload of node and NodeContentParameters with a
		/// NodeContent.
		/// </summary>
		event EventHandler<zfupr<nmnsq<ntvjs, NodeContentParameters>>> nvkno;
		event EventHandler<nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>> clvsm;
		event EventHandler<nnlvb<sghhr<ntvjs, NodeContentParameters, NodeContent>>> wpkbf;
	}
}
