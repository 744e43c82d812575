/*
 * Declares a disposable contract, built on excgz, gjvcq and ewllh, for working on nodes of a
 * file-system tree using Rebex.IO.FileSystem types. Most operations come in pairs: one form takes
 * an mtalx node and the other takes an snjgs path. Implementers should keep the two forms of each
 * pair consistent with each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface qkkmn : excgz, gjvcq, ewllh, IDisposable
	{
		string fyjwo { get; }

		uxrzk ybjlx { get; }

		object mdank { get; set; }

		mtalx fqhgn(mtalx source, mtalx target);

		mtalx umtim(snjgs sourcePath, mtalx target);

		mtalx kltdp(mtalx node, string name);

		mtalx jiyri(snjgs path, string name);

		mtalx dsqla(mtalx source, mtalx target);

		mtalx xyuik(mtalx source, snjgs targetPath);

		mtalx eteut(snjgs sourcePath, mtalx target);

		mtalx gtlyq(mtalx source, mtalx target);

		mtalx ttxuh(snjgs sourcePath, snjgs targetPath);

		mtalx atehy(snjgs sourcePath, mtalx target);

		mtalx ghljd(mtalx source, snjgs targetPath);

		mtalx auhdt(mtalx node);

		mtalx hranr(snjgs path);

		NodeContent dtpoo(snjgs path, NodeContentParameters parameters);

		NodeContent rzeke(mtalx node, NodeContentParameters parameters);

		mtalx eowzx(snjgs path, NodeContent content);

		mtalx wtbwk(mtalx node, NodeContent content);

		mtalx omahv(mtalx node, NodeAttributes attributes);

		mtalx dutgo(snjgs path, NodeAttributes attributes);

		long krwge(mtalx node);

		long lxuuy(snjgs path);

		NodeAttributes fjepj(mtalx node);

		NodeAttributes fvwwu(snjgs path);

		NodeTimeInfo kfchm(mtalx node);

		NodeTimeInfo juupi(snjgs path);

		mtalx hsnxd(mtalx node, NodeTimeInfo timeInfo);

		mtalx glqcc(snjgs path, NodeTimeInfo timeInfo);

		/// <summary>
		/// Yields child entries typed as TNode. nodeType defaults to NodeType.All, and TNode must
		/// be a reference type that implements mtalx.
		/// </summary>
		IEnumerable<TNode> cmhxx<TNode>(mtalx node, NodeType nodeType = NodeType.All) where TNode : class, mtalx;

		IEnumerable<TNode> yutzc<TNode>(snjgs path, NodeType nodeType = NodeType.All) where TNode : class, mtalx;

		/// <summary>
		/// This is the only member that maps an mtalx node back to an snjgs path.
		/// </summary>
		snjgs xnhqf(mtalx node);
	}
}
