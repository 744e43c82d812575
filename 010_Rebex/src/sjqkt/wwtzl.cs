/*
 * Contract for a provider that combines ftkuq, gbwxv, ylroc, yopcn and IDisposable and adds one
 * event family per node operation. Most families open with a vwgpy event whose payload holds the
 * inputs and continue with ValueEventArgs events whose tuples repeat those inputs and add a
 * result. Some families also have a follow event that carries the node alone.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	/// <summary>
	/// Provider interface raising events around each node operation. Events carrying vwgpy run
	/// before an operation; the paired ValueEventArgs events, which add the resulting node or value, follow
	/// it, usually in pairs for two outcomes. Covers children, paths, creation, deletion, renaming,
	/// moves, copies, content, attributes, properties, time info, length and content parameters.
	/// Handlers should keep to the tuple shapes shown, as callers build them positionally.
	/// </summary>
	internal interface wwtzl : ftkuq, gbwxv, ylroc, IDisposable, yopcn
	{
		/// <summary>
		/// The only family whose opening payload is a bare object; its follow events carry a jmdqe.
		/// </summary>
		event EventHandler<vwgpy<object>> tlqof;

		event EventHandler<ValueEventArgs<jmdqe>> rkyck;

		event EventHandler<ValueEventArgs<jmdqe>> jdecz;

		/// <summary>
		/// Takes a list of paths; both follow events pair that list with a list of nodes.
		/// </summary>
		event EventHandler<vwgpy<IEnumerable<kpyfk>>> atnbc;

		event EventHandler<ValueEventArgs<Tuple<IEnumerable<kpyfk>, IEnumerable<atzyw>>>> glnmj;

		event EventHandler<ValueEventArgs<Tuple<IEnumerable<kpyfk>, IEnumerable<atzyw>>>> vqenk;

		/// <summary>
		/// A single path goes in; the follow events pair it with a node.
		/// </summary>
		event EventHandler<vwgpy<kpyfk>> cjsfe;

		event EventHandler<ValueEventArgs<Tuple<kpyfk, atzyw>>> aouiu;

		event EventHandler<ValueEventArgs<Tuple<kpyfk, atzyw>>> qprzh;

		/// <summary>
		/// A node goes in; the follow events add a bool.
		/// </summary>
		event EventHandler<vwgpy<atzyw>> ahtwx;

		event EventHandler<ValueEventArgs<Tuple<atzyw, bool>>> pbowb;

		event EventHandler<ValueEventArgs<Tuple<atzyw, bool>>> shgns;

		/// <summary>
		/// Node in and node out, with no tuple.
		/// </summary>
		event EventHandler<vwgpy<atzyw>> gtlyt;

		event EventHandler<ValueEventArgs<atzyw>> fcnfl;

		event EventHandler<ValueEventArgs<atzyw>> beqiv;

		/// <summary>
		/// A string with a node; fkdlm repeats both, while lgzol reports a node pair instead.
		/// </summary>
		event EventHandler<vwgpy<Tuple<string, atzyw>>> oibhk;

		event EventHandler<ValueEventArgs<Tuple<string, atzyw>>> fkdlm;

		event EventHandler<ValueEventArgs<Tuple<atzyw, atzyw>>> lgzol;

		/// <summary>
		/// A node goes in; the follow events add a kpyfk, the same tuple shape that rtyvc wraps for
		/// handlers.
		/// </summary>
		event EventHandler<vwgpy<atzyw>> ghhpy;

		event EventHandler<ValueEventArgs<Tuple<atzyw, kpyfk>>> smgss;

		event EventHandler<ValueEventArgs<Tuple<atzyw, kpyfk>>> rdtql;

		/// <summary>
		/// A node pair goes in; jtzxy puts a path before the pair and jattz carries the pair alone.
		/// </summary>
		event EventHandler<vwgpy<Tuple<atzyw, atzyw>>> ruifb;

		event EventHandler<ValueEventArgs<Tuple<kpyfk, atzyw, atzyw>>> jtzxy;

		event EventHandler<ValueEventArgs<Tuple<atzyw, atzyw>>> jattz;

		event EventHandler<vwgpy<Tuple<atzyw, atzyw>>> zdzoa;

		event EventHandler<ValueEventArgs<Tuple<atzyw, atzyw>>> cvxrh;

		event EventHandler<ValueEventArgs<Tuple<atzyw, atzyw>>> vkygn;

		event EventHandler<vwgpy<atzyw>> gpzzm;

		event EventHandler<ValueEventArgs<atzyw>> juxzk;

		event EventHandler<ValueEventArgs<atzyw>> lckym;

		/// <summary>
		/// A node with content; jartx follows with the node alone.
		/// </summary>
		event EventHandler<vwgpy<Tuple<atzyw, NodeContent>>> ozvro;

		event EventHandler<ValueEventArgs<Tuple<atzyw, NodeContent>>> dvvzg;

		event EventHandler<ValueEventArgs<atzyw>> jartx;

		/// <summary>
		/// A node with attributes; ymcve follows with the node alone.
		/// </summary>
		event EventHandler<vwgpy<Tuple<atzyw, NodeAttributes>>> gapbw;

		event EventHandler<ValueEventArgs<Tuple<atzyw, NodeAttributes>>> mtkgl;

		event EventHandler<ValueEventArgs<atzyw>> ymcve;

		/// <summary>
		/// A node and a string; dskmv and cmgbh add an object value.
		/// </summary>
		event EventHandler<vwgpy<Tuple<atzyw, string>>> svsfc;

		event EventHandler<ValueEventArgs<Tuple<atzyw, string, object>>> dskmv;

		event EventHandler<ValueEventArgs<Tuple<atzyw, string, object>>> cmgbh;

		/// <summary>
		/// A node, string and object go in; qyarl follows without the object.
		/// </summary>
		event EventHandler<vwgpy<Tuple<atzyw, string, object>>> rrzzn;

		event EventHandler<ValueEventArgs<Tuple<atzyw, string, object>>> mouyy;

		event EventHandler<ValueEventArgs<Tuple<atzyw, string>>> qyarl;

		/// <summary>
		/// A node with time info; xqfun follows with the node alone.
		/// </summary>
		event EventHandler<vwgpy<Tuple<atzyw, NodeTimeInfo>>> wlutt;

		event EventHandler<ValueEventArgs<Tuple<atzyw, NodeTimeInfo>>> jvsep;

		event EventHandler<ValueEventArgs<atzyw>> xqfun;

		/// <summary>
		/// A node goes in; the follow events add a long.
		/// </summary>
		event EventHandler<vwgpy<atzyw>> uform;

		event EventHandler<ValueEventArgs<Tuple<atzyw, long>>> vjfnx;

		event EventHandler<ValueEventArgs<Tuple<atzyw, long>>> aslrb;

		/// <summary>
		/// A node goes in; the follow events add attributes.
		/// </summary>
		event EventHandler<vwgpy<atzyw>> zmnbl;

		event EventHandler<ValueEventArgs<Tuple<atzyw, NodeAttributes>>> rnpam;

		event EventHandler<ValueEventArgs<Tuple<atzyw, NodeAttributes>>> yczem;

		/// <summary>
		/// A node goes in; the follow events add time info.
		/// </summary>
		event EventHandler<vwgpy<atzyw>> gezdc;

		event EventHandler<ValueEventArgs<Tuple<atzyw, NodeTimeInfo>>> biwio;

		event EventHandler<ValueEventArgs<Tuple<atzyw, NodeTimeInfo>>> nejqk;

		/// <summary>
		/// A node goes in; the follow events add a NodeType and a node list.
		/// </summary>
		event EventHandler<vwgpy<atzyw>> wtpub;

		event EventHandler<ValueEventArgs<Tuple<atzyw, NodeType, IEnumerable<atzyw>>>> ddqda;

		event EventHandler<ValueEventArgs<Tuple<atzyw, NodeType, IEnumerable<atzyw>>>> bhble;

		/// <summary>
		/// A node with content parameters; the follow events add a NodeContent.
		/// </summary>
		event EventHandler<vwgpy<Tuple<atzyw, NodeContentParameters>>> hwghf;

		event EventHandler<ValueEventArgs<Tuple<atzyw, NodeContentParameters, NodeContent>>> yplgm;

		event EventHandler<ValueEventArgs<Tuple<atzyw, NodeContentParameters, NodeContent>>> zadqm;
	}
}
