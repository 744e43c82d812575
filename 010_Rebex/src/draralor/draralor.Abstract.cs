/*
 * Base class for a node store that raises change events and routes node operations either to its
 * own storage or to another store. Each protected raiser copies an event delegate to a local and
 * invokes it only if someone has subscribed. Most helpers first call cafbn(node): when it is
 * false, the work goes to the vnyuc returned by fvths, or to node.ceqlv. For nodes handled here,
 * ltzgy picks between the node's own data and, for link nodes, values kept by the link.
 * Registration with osraf under lcjlf is guarded by xeakb, and hxaeq runs one-time setup that
 * waits on agxiy until vhmut is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rebex.IO.FileSystem;
namespace draralor
{
	#region Base
	internal abstract partial class ibhsd : mhcfz, vnyuc, frrxi, djtzj, IDisposable, tlcfs, rarru, rozqo, IEquatable<ibhsd>
	{
		#region Events
		/// <summary>
		/// Reading the delegate into a local before the null check means a handler removed between
		/// the check and the call cannot cause a null invocation; every raiser below follows this
		/// pattern.
		/// </summary>
		protected virtual void gyyuu(knoka<Tuple<mjaeq, NodeAttributes>> args)
		{
			EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> handler = wnxng;
			if (handler != null)
			{
				handler(this, args);
			}
		}
		protected virtual void zpqwp(oljsd<Tuple<mjaeq, mjaeq>> args)
		{
			EventHandler<oljsd<Tuple<mjaeq, mjaeq>>> handler = bmzjn;
			if ( handler != null )
			{
				handler( this, args );
			}
		}
		protected virtual void uierm( knoka<Tuple<mjaeq, mjaeq>> args )
		{
			EventHandler<knoka<Tuple<mjaeq, mjaeq>>> handler = txryg;
			if ( handler != null )
			{
				handler( this, args );
			}
		}
		protected virtual void ihybi( knoka<Tuple<mjaeq, mjaeq>> args )
		{
			EventHandler<knoka<Tuple<mjaeq, mjaeq>>> handler = lztfl;
			if ( handler != null )
			{
				handler( this, args );
			}
		}
		
		// To override in derived class - provides custom attribute value retrieving.
		protected virtual object truyn( mjaeq node, string attributeName )
		{
			return null;
		}
		
		// To override in derived class - provides custom attribute setting.
		protected virtual object ipmxb( mjaeq node, string attributeName, object attributeValue )
		{
			// The base version ignores the value and returns the rbnnz field unchanged.
			return rbnnz;
		}
		
		protected virtual void ubxiq( oljsd<Tuple<mjaeq, string>> args )
		{
			EventHandler<oljsd<Tuple<mjaeq, string>>> handler = iaqcm;
			if ( handler != null )
			{
				handler( this, args );
			}
		}
		
		protected virtual void pfrsa( knoka<Tuple<mjaeq, string, object>> args )
		{
			EventHandler<knoka<Tuple<mjaeq, string, object>>> handler = vfglx;
			if ( handler != null )
			{
				handler( this, args );
			}
		}
		
		
		protected virtual void syzaj( knoka<Tuple<mjaeq, string, object>> args )
		{
			EventHandler<knoka<Tuple<mjaeq, string, object>>> handler = aowui;
			if ( handler != null )
			{
				handler( this, args );
			}
		}

		protected virtual void gyjex( oljsd<Tuple<mjaeq, string, object>> args )
		{
			EventHandler<oljsd<Tuple<mjaeq, string, object>>> handler = iqthk;
			if ( handler != null )
			{
				handler( this, args );
			}
		}

		protected virtual void mrgaw( knoka<Tuple<mjaeq, string, object>> args )
		{
			EventHandler<knoka<Tuple<mjaeq, string, object>>> handler = tivsm;
			if ( handler != null )
			{
				handler( this, args );
			}
		}
		
		protected virtual void peahm( knoka<Tuple<mjaeq, string>> args )
		{
			EventHandler<knoka<Tuple<mjaeq, string>>> handler = kzvto;
			if ( handler != null )
			{
				handler( this, args );
			}
		}
		/// <summary>
		/// With disposing true it unregisters from osraf through oppyl, which acts only when xeakb
		/// allows, and then disposes agxiy; with false it does nothing.
		/// </summary>
		protected virtual void kdsvv( bool disposing )
		{
			if (disposing)
			{
				oppyl();
				agxiy.Dispose();
			}
		}
		protected virtual void skvbw( oljsd<mjaeq> args )
		{
			EventHandler<oljsd<mjaeq>> handler = wjnwu;
			if ( handler != null )
			{
				handler( this, args );
			}
		}
		protected virtual void dpgap( knoka<Tuple<mjaeq, NodeTimeInfo>> args )
		{
			EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> handler = jdkqe;
			if ( handler != null )
			{
				handler( this, args );
			}
		}
		protected virtual void usuoh( oljsd<mjaeq> args )
		{
			EventHandler<oljsd<mjaeq>> handler = irqlr;
			if ( handler != null )
			{
				handler( this, args );
			}
		}
		protected virtual void kfizo( knoka<Tuple<mjaeq, NodeTimeInfo>> args )
		{
			EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> handler = wcfiz;
			if ( handler != null )
			{
				handler( this, args );
			}
		}
		#endregion Events
		#region Helpers
		
		private IEnumerable<TNode> cvwlb<TNode>( IEnumerable<mjaeq> nodes ) where TNode : class, mjaeq
		{
			// Cast is lazy, so an element that is not a TNode throws only when the sequence is
			// enumerated.
			return nodes.Cast<TNode>();
		}
		
		private IEnumerable<TNode> lfkgp<TNode>( IEnumerable<mjaeq> nodes ) where TNode : class, mjaeq
		{
			// ToList casts every element at once, so a bad element throws here and later changes
			// to the source do not affect the result.
			return nodes.Cast<TNode>().ToList<TNode>();
		}
		
		private bool ogdfq( mjaeq node )
		{
			// A node from another store is checked by that store's whecn, reached through a cast
			// to tlcfs.
			if (!cafbn( node )) {
				return ((tlcfs)fvths( node )).whecn( node );
			}
			return drnae( node );
		}
		
		private mjaeq vcihu( dxtkw path )
		{
			// While trwra.snkzm is set, no lookup is done and null is returned.
			if (trwra.snkzm)
			{
				return null;
			}
			return oohbs.zngxz( path );
		}
		
		private bool xlflc( dxtkw path )
		{
			return mtodo.osyss( path ) || kajxt( path );
		}
		
		private bool wjlzb( dxtkw path, mjaeq node )
		{
			// Returns false for nodes not handled here; for local nodes with a ztjlc, it is true
			// only when the path differs from ztjlc.uspbh, and otherwise true.
			if (!cafbn( node ))
			{
				return false;
			}
			if (node.ztjlc != null)
			{
				return path != node.ztjlc.uspbh;
			}
			return true;
		}
		
		private vnyuc fvths( mjaeq node )
		{
			return osraf.mvohk( node, node.ceqlv );
		}
		
		private mjaeq xnkal( dxtkw path )
		{
			// The first segment is skipped and the rest are folded from the ltbav() root with the
			// hrazi step; for segments [x, "a", "b"] the step runs on "a" and then "b". mwtxa is
			// set to cifvu on first use and serves as the result selector.
			IEnumerable<string> names = ((IEnumerable<string>)path).Skip(1);
			plpjq seed = new plpjq(ltbav(), false);

			Func<plpjq, string, plpjq> step = hshvw();
			if (mwtxa == null)
			{
				mwtxa = cifvu;
			}
			return names.Aggregate(seed, step, mwtxa);
		}
		
		private bool xeakb()
		{
			// Registration goes ahead when osraf.wlrvp is false or xsxcx.vfeod is true.
			return !osraf.wlrvp || xsxcx.vfeod;
		}
		
		private void oppyl()
		{
			if (xeakb())
			{
				osraf.xcyxy( lcjlf );
			}
		}
		
		private void hxaeq()
		{
			// Until vhmut is true, the method queues itself on agxiy and returns; the lsrhy flag
			// then keeps the body from running twice.
			if (!vhmut)
			{
				agxiy.exslf( hxaeq );
				return;
			}
			if (lsrhy)
			{
				return;
			}
			lsrhy = true;
			try
			{
				// Attaches the root to gzurt, passes each kyqfo item to state.opsnc, and calls
				// oolrs when trwra.ozehk is set.
				rezbe state = new rezbe();
				state.uasrk = this;
				state.dwzlh = ltbav();
				ppeiw( state.dwzlh, gzurt );
				kyqfo.ForEach( state.opsnc );
				if (trwra.ozehk)
				{
					oolrs();
				}
			}
			catch ( Exception ex )
			{
				// On failure the flag is cleared and the method queued again so a later run can
				// retry, and the cause is wrapped in a FileSystemException.
				lsrhy = false;
				agxiy.exslf( hxaeq );
				throw new FileSystemException( czfxf, ex );
			}
		}
		private bool qplje( dxtkw path )
		{
			// Tries Directory, then File, then DirectoryOrFile, and returns true at the first
			// match; each try builds a temporary arrwn bound to this store.
			if (bulek( path, NodeType.Directory ))
			{
				return true;
			}
			if (bulek(path, NodeType.File))
			{
				return true;
			}
			return bulek( path, NodeType.DirectoryOrFile );
		}
		
		private bool bulek( dxtkw path, NodeType nodeType )
		{
			arrwn node = new arrwn(path, nodeType);
			node.ceqlv = this;
			return whecn(node);
		}
		
		private bool tmvmt( dxtkw path )
		{
			jrewo state = new jrewo();
			state.gkrxd = this;
			state.wkqkq = path.dsogn;
			arifr root = ltbav();
			// Folds the same way as xnkal over the segments from upmen.ggqhv of path.xicbo, but
			// ends with state.ldpxp, which holds path.dsogn.
			return upmen.ggqhv(path.xicbo).Skip(1).Aggregate(new plpjq(root, false), hshvw(), state.ldpxp);
		}
		
		private Func<plpjq, string, plpjq> hshvw()
		{
			return hrazi;
		}
		
		private void tlujo( Action action )
		{
			// When zhqly.twvzn is set the action goes to agxiy.mkqfg; otherwise to agxiy.yufsq
			// with false.
			if (zhqly.twvzn)
			{
				agxiy.mkqfg( action );
				return;
			}
			agxiy.yufsq( action, false );
		}
		
		private void humot( mjaeq node, mhcfz fileSystem )
		{
			// A null file system does nothing, and only nodes that are pyjhy receive flmkl.
			if (fileSystem == null)
			{
				return;
			}
			pyjhy target = node as pyjhy;
			if ( target != null )
			{
				target.flmkl( fileSystem );
			}
		}
		
		private bool huorc( dxtkw path )
		{
			return dnvag.Equals( path );
		}
		
		private bool hcbvk( string name, arifr parent, NodeType nodeType )
		{
			// Builds a transient node with a new rppwj and asks whecn about it.
			mjaeq node = ienyy( nodeType, name, parent, new rppwj() );
			return whecn( node );
		}
		
		private void dtvah( mjaeq node )
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
		}
		
		private void btdfd( mjaeq node )
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
		}
		
		private void ppeiw( arifr root, mhcfz fileSystem )
		{
			// Attaches the file system to the root first, then registers with unregisterFirst
			// true.
			humot( root, fileSystem );
			fubvx( fileSystem );
		}
		
		private void fubvx( mhcfz fileSystem )
		{
			if (fileSystem == null)
			{
				return;
			}
			ghwkc( fileSystem, true );
		}
		
		private void ghwkc( mhcfz fileSystem, bool unregisterFirst = false )
		{
			// When xeakb is false nothing happens; otherwise, with unregisterFirst, oppyl removes
			// the old lcjlf registration before xhpmv adds the new one.
			if (!xeakb())
			{
				return;
			}
			if (unregisterFirst)
			{
				oppyl();
			}
			osraf.xhpmv( lcjlf, fileSystem );
		}
		
		private NodeAttributes yyejl( mjaeq node )
		{
			if (cafbn( node ))
			{
				return fqmlt( node );
			}
			return fvths( node ).otxfh( node );
		}
		
		private NodeAttributes fqmlt( mjaeq node )
		{
			// Direct nodes use yafhp; link nodes read attributes stored in their bizwj under a
			// fixed key. apucm uses "as", so a node that is not efgxi gives null.
			if (ltzgy( node ))
			{
				return yafhp( node );
			}
			efgxi linkNode = apucm( node );
			return linkNode.bizwj.nvsmb<NodeAttributes>( node, "___Rebex.Vfs_Attributes___" );
		}
		
		private static efgxi apucm( mjaeq node )
		{
			efgxi linkNode = node as efgxi;
			return linkNode;
		}
		
		private NodeTimeInfo orhkd( mjaeq node )
		{
			if (cafbn( node ))
			{
				return spgux( node );
			}
			return fvths( node ).myesz( node );
		}
		
		private NodeTimeInfo spgux( mjaeq node )
		{
			if (ltzgy( node ))
			{
				// Same routing as fqmlt, but for time info, under its own key.
				return koaxh( node );
			}
			efgxi linkNode = apucm( node );
			return linkNode.bizwj.nvsmb<NodeTimeInfo>( node, "___Rebex.Vfs____DateTimeInfo" );
		}
		
		private void magyd( mjaeq nodeToDelete )
		{
			if (nodeToDelete == null)
			{
				throw new ArgumentNullException("nodeToDelete");
			}
			// After the null check, ircin rejects the root node.
			ircin( nodeToDelete );
		}
		
		private void vwlxj( mjaeq node )
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
		}
		
		private IEnumerable<mjaeq> cottx( mjaeq node, NodeType nodeType )
		{
			if (!cafbn(node))
			{
				return fvths(node).mrfpq<mjaeq>(node, nodeType);
			}
			// Only nodes with wzqer set have stored children; the list then passes through ixlea.
			IEnumerable<mjaeq> children = node.wzqer ? gbguf(node as arifr, nodeType) : Enumerable.Empty<mjaeq>();
			children = ixlea(children);
			// Extra entries from oohbs.gpndu are appended only while snkzm is false and nodeType
			// has both Directory and File bits; Directory alone makes yctow false.
			if (!trwra.snkzm && yctow(nodeType))
			{
				children = children.Concat<mjaeq>(oohbs.gpndu(node));
			}
			return children;
		}
		
		private bool yctow( NodeType nodeType )
		{
			return (nodeType & NodeType.DirectoryOrFile) == NodeType.DirectoryOrFile;
		}
		
		private void pzzii( mjaeq parentNode )
		{
			if (parentNode == null)
			{
				throw new ArgumentNullException("parentNode");
			}
		}
		
		private bool ozmgk( dxtkw path )
		{
			return path.nwdrw == lcjlf;
		}
		
		private long iskmy( mjaeq node )
		{
			if (cafbn( node ))
			{
				return fkohx( node );
			}
			return fvths( node ).aiilx( node );
		}
		
		private long fkohx( mjaeq node )
		{
			if (ltzgy( node ))
			{
				return ewpkk( node );
			}
			// Link nodes report the length of the stream from their read-access content.
			return pwrxh( node, NodeContentParameters.ReadAccess ).GetStream().Length;
		}
		
		private void dextk( mjaeq node )
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
		}
		
		private void ayomf(IEnumerable<dxtkw> nodePaths)
		{
			if (nodePaths == null)
			{
				throw new ArgumentNullException("nodePaths");
			}
		}
		
		private NodeContent pwrxh(mjaeq node, NodeContentParameters contentParameters)
		{
			if (cafbn(node))
			{
				return naxpp(node, contentParameters);
			}
			return node.ceqlv.wmzwf(node, contentParameters);
		}
		
		private NodeContent naxpp(mjaeq node, NodeContentParameters contentParameters)
		{
			if (ltzgy(node))
			{
				return twopi(node, contentParameters);
			}
			// Link content is read-only and comes from upmen.jzkgq of the target path evhri.uspbh.
			xupth linkNode = (node as xupth);
			return NodeContent.CreateReadOnlyContent(upmen.jzkgq(linkNode.evhri.uspbh));
		}
		
		private void wkema( mjaeq node, NodeContentParameters contentParameters )
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
			if ( contentParameters == null )
			{
				throw new ArgumentNullException("contentParameters");
			}
		}
		
		private arifr jegus()
		{
			return kqrar();
		}
		
		private void oolrs()
		{
			((mjaeq)ltbav()).muepz( yexfe );
		}
		
		private bool lcgyi( mjaeq node )
		{
			// A node counts as detached when its owner's lcjlf equals this marker string.
			return node.ceqlv.lcjlf == "!!DETACHED!!";
		}
		
		private static void qlzbv( mjaeq sourceNode, mjaeq targetNode )
		{
			if (sourceNode == null)
			{
				throw new ArgumentNullException("sourceNode");
			}
			if ( targetNode == null )
			{
				throw new ArgumentNullException("targetPath");
			}
		}
		
		private mjaeq mbmel( mjaeq nodeToMove, mjaeq newParentNode, dxtkw targetPath )
		{
			if (nodeToMove == null)
			{
				throw new ArgumentNullException("nodeToMove");
			}
			if (newParentNode == null)
			{
				throw new ArgumentNullException("newParentNode");
			}
			mjaeq target = newParentNode;
			if (target.lshrr)
			{
				// A link parent is resolved through nszct, and the resolved node must have wzqer
				// set or an ArgumentException is thrown.
				target = (newParentNode as xupth).nszct();
			}
			if (!target.wzqer)
			{
				throw new ArgumentException(oignu, "newParentNode");
			}
			// The checks run in order: reject the root, reject a source path equal to the parent's
			// path or to targetPath, then reject a targetPath for which dpvoo holds against the
			// source path.
			ircin( nodeToMove );
			tzlsa( nodeToMove.uspbh, newParentNode.uspbh );
			tzlsa( nodeToMove.uspbh, targetPath );
			enysb( nodeToMove.uspbh, targetPath );
			return target;
		}
		
		private void enysb( dxtkw sourcePath, dxtkw targetPath )
		{
			if (targetPath.dpvoo(sourcePath))
			{
				throw new FileSystemException(rgooq);
			}
		}
		
		private void tzlsa( dxtkw sourcePath, dxtkw targetPath )
		{
			if (sourcePath == targetPath)
			{
				throw new FileSystemException(vfjqf);
			}
		}
		
		private void vruur( mjaeq node )
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
		}
		
		private mjaeq akzfw( mjaeq node, string newName )
		{
			if (!cafbn(node))
			{
				// Nodes from another store are renamed by their ceqlv.
				return node.ceqlv.ljqhx( node, newName );
			}
			dxtkw oldPath = node.uspbh;
			mjaeq renamedNode = node;
			// Only direct nodes get a new instance through caalb; link nodes stay the same object.
			if (ltzgy(node))
			{
				renamedNode = caalb(node, newName);
			}
			if (!object.ReferenceEquals(node, renamedNode))
			{
				// mzhcl runs only when caalb returned a different instance.
				mzhcl(new mjaeq[]
				{
					renamedNode
				});
			}
			// oldPath was captured before renaming, so qshle gets both the old path and the
			// renamed node.
			oohbs.qshle(node, oldPath, renamedNode);
			return renamedNode;
		}
		
		private bool ltzgy( mjaeq node )
		{
			// Non-link nodes are always direct; link nodes count as direct only while trwra.snkzm
			// is set.
			if (!node.lshrr)
			{
				return true;
			}
			return trwra.snkzm;
		}
		
		private void klcrn( mjaeq node, string newName )
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
			// A null or empty name throws before the root check.
			if (string.IsNullOrEmpty(newName))
			{
				throw new ArgumentException( "newName" );
			}
			ircin( node );
		}
		
		private void ircin( mjaeq node )
		{
			if ( aqtqy( node ) )
			{
				throw new FileSystemException( royov );
			}
		}
		
		private bool aqtqy( mjaeq node )
		{
			return node.Equals( ltbav() );
		}
		
		private mjaeq lqoxm( mjaeq node, NodeAttributes attributes )
		{
			if (cafbn( node ))
			{
				return zrfku( node, attributes );
			}
			return fvths( node ).luhmi( node, attributes );
		}
		
		private mjaeq zrfku( mjaeq node, NodeAttributes attributes )
		{
			// Link nodes are returned unchanged and the attributes are not applied.
			if (!ltzgy(node))
			{
				return node;
			}
			return pqxaf( node, attributes );
		}
		
		private void bbhia( mjaeq node )
		{
			if (node == null)
			{
				throw new ArgumentNullException("node");
			}
		}
		
		private mjaeq lnrtq( mjaeq node, NodeTimeInfo timeInfo )
		{
			if (cafbn( node ))
			{
				return ixter( node, timeInfo );
			}
			return fvths( node ).wiqxe( node, timeInfo );
		}
		
		private mjaeq ixter( mjaeq node, NodeTimeInfo timeInfo )
		{
			// As in zrfku, link nodes are returned unchanged and the time info is not applied.
			if (!ltzgy(node))
			{
				return node;
			}
			return yakjc( node, timeInfo );
		}
		
		#endregion Helpers
	}
	#endregion Base
}
