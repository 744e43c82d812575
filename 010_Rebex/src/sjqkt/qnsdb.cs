using System;
using System.IO;
using Rebex.IO.FileSystem;

namespace sjqkt
{
	/// <summary>
	/// Represents a node of link type.
	/// </summary>
	/// <remarks>
	/// The node doesn't exist in the underlying storage it is a part of,
	/// it only points to another node. This adapter gives you information about the linked node itself (<see cref="xruzl.Path"/>, <see cref="xruzl.Name"/>),
	/// but when accessing properties of the node itself (<see cref="xruzl.Length"/>, <see cref="xruzl.ModificationTime"/>, <see cref="hkpgc.GetStream()"/>
	/// ...), during the call to this node <see cref="phdzl"/> are invoked.
	/// <para>Native operations are also located on the target node. This way the operations like
	/// <see cref="hkpgc.GetStream(NodeContentParameters)"/> are natively invoked on the target node. In other words, a copy of the content from <see cref="phdzl"/>
	/// is returned.</para>
	/// </remarks>
	internal class qnsdb : dbrxm, tgzxp
	{
		#region Fields (2) 

		/// <summary>
		/// Message text (<see cref="skfrk"/>)
		/// </summary>
		public const string mcare = "Invalid link. TargetNode is unavailable";

		/// <summary>
		/// Format arguments are the link path and the redirect limit.
		/// </summary>
		public const string meskm = "Link {0} Maximum {1} redirects exceeded.";

		/// <summary>
		/// The redirect limit counts this link as the first hop; resolution fails when hop 20 is
		/// still a link.
		/// </summary>
		private const int MaxLinkChainLength = 20;

		public static readonly xmbbt skfrk = xmbbt.apwoa( mcare );

		/// <summary>
		/// The key is made once per process, so every link of this type shares one cache key for
		/// its content delegate.
		/// </summary>
		private static readonly Guid contentKey = Guid.NewGuid();

		/// <summary>
		/// The target node.
		/// </summary>
		private atzyw linkTarget;

		#endregion

		#region Constructors

		public qnsdb( string name, atzyw vfsNode, atzyw parentNode = null, ftkuq container = null, NodeAttributes attr = null, NodeTimeInfo tid = null, object tag = null )
			: base( name, NodeType.Link, parentNode, container, attr, false, tid, tag )
		{
			this.linkTarget = vfsNode;
		}

		#endregion

		#region Properties (1) 

		/// <summary>
		/// Gets linked node.
		/// </summary>
		public atzyw phdzl
		{
			get
			{
				// Resolution and the cycle check run on every read; a link whose target has gone
				// or whose chain is too long throws here instead of returning a stale node.
				xmbbt result = qdngu();

				if ( !result.xsufx )
					throw new FileSystemException( result.ftfuf );

				return linkTarget;
			}
		}

		#endregion

		#region Methods (9) 

		// Public Methods (7) 

		/// <summary>
		/// Gets linked node.
		/// </summary>
		public atzyw wzxid()
		{
			xmbbt result = qdngu();

			if ( !result.xsufx )
				throw new FileSystemException( result.ftfuf );

			// Unlike the property above, this returns the last node of the chain, not the direct
			// target.
			return result.kfmzl;
		}

		/// <summary>
		/// Indicates whether link has a correct target.
		/// Makes no other validation like checking for recursive links.
		/// </summary>
		/// <returns>Returns no error, or error value like <see cref="skfrk"/> or <see cref="ggtel.bjxya"/>.</returns>
		public xmbbt tqegt()
		{
			// Once the target is known it is reused and the stored content is not read again.
			if ( linkTarget != null )
				return xmbbt.vnpnv( linkTarget );

			NodeContent content = poodf.sapbz<twpyb, NodeContent>( GetLinkContent, contentKey ).Invoke( twpyb.kouae );
			string path = null;
			if ( content != null )
				using ( Stream stream = content.GetStream() )
					path = stream != null ? lbviy.qvrry( stream ) : null;

			// A link with no content, no stream or an empty path counts as broken.
			if ( String.IsNullOrEmpty( path ) )
				return skfrk;

			// find the target node
			// create relative alias-path to the target node
			// the target node has to be an item of the same tree
			linkTarget = ( ( yopcn ) this.tocuc ).huirn( ( kpyfk ) path );

			// return the target node if exists
			// return error if node was not found
			return linkTarget != null
				? xmbbt.vnpnv( linkTarget )
				: skfrk;
		}

		/// <summary>
		/// Indicates whether this link has assigned a correct target node, including validation against recursive links.
		/// </summary>
		/// <returns>Returns no error, the target node or an error (<see cref="ggtel.bjxya"/>) in case the target node is circularly referenced.</returns>
		public xmbbt qdngu()
		{
			xmbbt result = this.tqegt();
			if ( !result.xsufx )
				return result;

			atzyw targetNode = result.kfmzl;

			// validate circular target (for targetNode != null)
			int i = 1;
			// Walks the chain of links; each hop adds one, so a chain that loops never ends on a
			// non-link and is cut off at the limit.
			while ( targetNode.ijzeq )
			{
				qnsdb link = targetNode as qnsdb;
				if ( link != null )
				{
					// Resolve one hop without running the whole chain check again.
					xmbbt step = link.tqegt();
					if ( !step.xsufx )
						return step;
					targetNode = step.kfmzl;
				}
				else
					targetNode = ( ( tgzxp ) targetNode ).phdzl;
				i++;

				// The limit is checked only while the current node is still a link, so a chain
				// ending on a real node at hop 20 still succeeds.
				if ( targetNode.ijzeq && i == MaxLinkChainLength )
					return xmbbt.apwoa( okgsh.ilohu( meskm, this.fbgxc, MaxLinkChainLength ) );
			}

			// return the result
			return targetNode.bwqiw( )
				? xmbbt.vnpnv( targetNode )
				: skfrk;
		}

		// Protected Methods (2) 

		/// <summary>
		/// See <see cref="dbrxm.iycvj"/> for details.
		/// </summary>
		protected override void iycvj()
		{
			// The link's stored content is set to the target's path before the base step runs.
			this.gjkfa( NodeContent.CreateReadOnlyContent( lbviy.sgwmk( this.phdzl.xximb ) ) );
			base.iycvj();
		}

		/// <summary>
		/// See <see cref="xruzl.npzvz"/> for details.
		/// </summary>
		protected override bool xrhht( atzyw p0 )
		{
			bool res = base.xrhht( p0 );

			// reevaluate target node - this can change returned value of ExistsGuard operation
			this.tqegt();

			return res;
		}

		/// <summary>
		/// See <see cref="dbrxm.xqmhq"/> for details.
		/// </summary>
		protected override atzyw hdqbq( jmdqe aliasPath )
		{
			// The copy points at the already resolved target, so making it throws if the link is
			// broken.
			return new qnsdb( this.fbgxc, this.phdzl, aliasPath, this.tocuc, this.jhnsz, this.pqgdb, this.cfopz );
		}

		#endregion

		#region Private Methods (1) 

		private NodeContent GetLinkContent( twpyb state )
		{
			return gqrja( NodeContentParameters.ReadAccess );
		}

		#endregion
	}
}
