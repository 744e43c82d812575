using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.IO.FileSystem;

namespace sjqkt
{
	/// <summary>
	/// Represents wrapper for <see cref="atzyw"/> in <see cref="aagzz"/>.
	/// </summary>
	/// <remarks>
	/// It is used to wrapper nodes retrieved via Container,
	/// it returns container object instead of wrapped item.
	/// </remarks>
	internal abstract class lobzi : IEnumerable<atzyw>, atzyw, utrpb, dbuzt, IEquatable<lobzi>
	{
		#region Fields (7) 

		/// <summary>
		/// One factory per node type; a type not in this table makes the lookup below throw
		/// KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<NodeType, Func<atzyw, kpyfk, atzyw, ftkuq, atzyw>> wrapperFactories = new Dictionary<NodeType, Func<atzyw, kpyfk, atzyw, ftkuq, atzyw>>
		{
			// ReSharper disable once ExceptionNotDocumented
			{ NodeType.Directory, ( vfsNode, path, parentNode, container ) => new dmtet( vfsNode as jmdqe, path, parentNode, container ) },
			// ReSharper disable once ExceptionNotDocumented
			{ NodeType.File, ( vfsNode, path, parentNode, container ) => new bmyxu( vfsNode as cvtbz, path, parentNode, container ) },
			// ReSharper disable once ExceptionNotDocumented
			{ NodeType.Link, ( vfsNode, path, parentNode, container ) => new cjyjs( vfsNode as tgzxp, path, parentNode, container ) }
		};

		private readonly atzyw parent;
		private readonly utrpb lockable;
		private readonly dbuzt wrapper;
		private readonly atzyw innerNode;

		private readonly ftkuq container;

		private bool pathChanged;

		private kpyfk aliasPath;

		private object tag;

		#endregion

		#region Constructors

		protected lobzi( atzyw vfsNode, kpyfk aliasPath, atzyw parentNode, ftkuq container )
		{
			if ( vfsNode == null )
				throw new ArgumentNullException( "vfsNode" );

			if ( aliasPath == null )
				throw new ArgumentNullException( "aliasPath" );

			this.innerNode = vfsNode;
			this.hleeb = aliasPath;
			this.parent = parentNode;
			// With no container given the parent's container is used, so the parent must not be
			// null in that case.
			this.container = container ?? parentNode.tocuc;
			// Nodes that cannot be locked get a shared fallback, so lock calls never need a null
			// check.
			this.lockable = vfsNode as utrpb ?? tcdnx.umdgt;
			this.wrapper = vfsNode as dbuzt;
			this.pathChanged = false;
		}

		#endregion

		#region Properties (7) 

		public kpyfk hleeb
		{
			get { return this.aliasPath; }
			private set { this.aliasPath = value; }
		}

		public atzyw urime
		{
			get { return this.parent; }
		}

		#endregion

		#region Methods (34) 

		// Public Methods (29) 

		/// <summary>
		/// Performs search in <see cref="podjk"/> for an element that matches the conditions
		/// defined by the specified predicate.
		/// </summary>
		/// <param name="predicate">Delegate <see cref="MulticastDelegate"/> to a method that defines the conditions of the element to search for.</param>
		/// <returns><c>true</c> if an element matches the conditions defined by the specified predicate; otherwise, <c>false</c>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="predicate"/> (<see langword="null" />)</exception>
		public bool dgkkq( Func<atzyw, bool> predicate )
		{
			return this.innerNode.dgkkq( predicate );
		}

		/// <summary>
		/// Gets <see cref="atzyw"/> objects that satisfy condition formed by specified type of node.
		/// </summary>
		/// <param name="type">The type of returned nodes</param>
		/// <returns>Returns enumerable sequence of <b>atzyw</b> objects that satisfy condition or an empty sequence if a node was not found.</returns>
		public IEnumerable<atzyw> wkvpa( NodeType type )
		{
			return this.tocuc.lbwgt<atzyw>( this, type );
		}

		public NodeContent gqrja( NodeContentParameters parameters )
		{
			return this.tocuc.cebkl( this, parameters );
		}

		public atzyw fcqbk()
		{
			return this.tocuc.wtipf( this.urime, this );
		}

		public atzyw hrtfm()
		{
			return this.tocuc.tarnp( this );
		}

		public atzyw qrlik( string gmwos )
		{
			return this.tocuc.ggjnx( this, gmwos );
		}

		public atzyw odhym( atzyw targetNode )
		{
			return this.tocuc.xuuwm( this, targetNode );
		}

		public atzyw isvuz( atzyw newParentNode )
		{
			return this.tocuc.ywkxb( this, newParentNode );
		}

		public atzyw gjkfa( NodeContent content )
		{
			return this.tocuc.voxwb( this, content );
		}

		public atzyw sgkvq( NodeAttributes attr )
		{
			return this.tocuc.pkghe( this, attr );
		}

		public atzyw rdhvj( NodeTimeInfo tid )
		{
			return this.tocuc.xqbbf( this, tid );
		}

		/// <summary>
		/// Indicates whether item exists in underlying storage.
		/// </summary>
		/// <returns>
		/// True if item exists, otherwise false.
		/// </returns>
		/// <remarks>
		/// IsFileSystemGuard target node selection is used - real node is
		/// accessed insted of target node in links.
		/// </remarks>
		public bool bwqiw()
		{
			return ( ( yopcn ) this.tocuc ).bfwov( this );
		}

		public atzyw encht( jmdqe aliasPath )
		{
			// Returns this same wrapper, so a new alias path is never applied here.
			return this; // aliasing is not supported
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection <see cref="podjk"/>.
		/// </summary>
		/// <returns>An <see cref="IEnumerator{T}"/> object that can be used to iterate through the collection.</returns>
		public IEnumerator<atzyw> GetEnumerator()
		{
			return this.innerNode.GetEnumerator();
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection <see cref="podjk"/>.
		/// </summary>
		/// <returns>An <see cref="IEnumerator"/> object that can be used to iterate through the collection.</returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return ( ( System.Collections.IEnumerable ) this.innerNode ).GetEnumerator();
		}

		/// <summary>
		/// Returns access in the owning collection.
		/// </summary>
		public ftkuq tocuc
		{
			get { return this.container; }
		}

		public string jjtvw
		{
			get { return this.container.pjpqy; }
		}

		/// <summary>
		/// Gets container relative path.
		/// </summary>
		/// <value> Returns container relative path in <tt>GenericFileSystem</tt> path format string with path delimiter @ &quot;/&quot;. </value>
		/// <remarks>
		/// <para>
		/// Container relative path is a path to item inside the container.
		/// <example>
		/// <para>
		/// If container path is current tt>GenericFileSystem</tt> directory c:\Users\UserName,
		/// then Path of the node wrapper in path c:\Users\UserName\Documents\docName.doc is\Documents\docName.doc.
		/// </para>
		/// </example>
		/// </para>
		/// <para>
		/// Container relative path to the node is altered by <see cref="hbusi" />,
		/// <see cref="OnMove" /> and <see cref="Move(System.String,System.String)" /> operations.
		/// </para>
		/// </remarks>
		public string fbgxc
		{
			get { return hleeb.gmwos; }
		}

		public string qhapa
		{
			get { return this.hleeb.wcwnb; }
		}

		/// <summary>
		/// Gives access to the file system relative path to the node.
		/// </summary>
		/// <value>File system relative path.</value>
		public kpyfk xximb
		{
			get
			{
				if ( this.pathChanged )
				{
					this.pathChanged = false;
					// The path is worked out again only once after a change has been flagged, then
					// the cached value is used.
					this.hleeb = this.tocuc.xmcob( this );
				}
				return this.hleeb;
			}
		}

		public NodeType vzomv
		{
			get { return innerNode.vzomv; }
		}

		public atzyw hgpop
		{
			get { return urime; }
		}

		public bool wbduf
		{
			get { return innerNode.wbduf; }
		}

		/// <summary>
		/// Gets value indicating whether this node is root directory.
		/// </summary>
		/// <value><c>True</c> if this instance is root directory; otherwise, <c>false</c>.</value>
		public bool tgyrx
		{
			get { return this.hleeb.pysar; }
		}

		public bool zwdik
		{
			get { return innerNode.zwdik; }
		}

		public bool ijzeq
		{
			get { return innerNode.ijzeq; }
		}

		public long cvmyi
		{
			get { return this.tocuc.tfjac( this ); }
		}

		public NodeAttributes jhnsz
		{
			get { return this.tocuc.uscng( this ); }
		}

		public NodeTimeInfo pqgdb
		{
			get { return this.tocuc.lwhdc( this ); }
		}

		/// <summary>
		/// Indicates whether node is not of file system type.
		/// </summary>
		public bool firbq
		{
			get { return !this.bwqiw();}
		}

		/// <summary>
		/// Gets or sets an arbitrary object (usually control)
		/// associated with item. The object is stored in process' memory.
		/// </summary>
		/// <remarks>
		/// This is similar to the Tag property in other .NET controls.
		/// The tag property cannot be accessed from another process.
		/// </remarks>
		public object cfopz
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		/// <summary>
		/// Gets <see cref="atzyw"/> objects that satisfy condition formed by attributes of node type.
		/// </summary>
		/// <returns>Returns enumerable sequence of <b>atzyw</b> objects that satisfy condition or an empty sequence if a node was not found.</returns>
		public IEnumerable<atzyw> ddsdy()
		{
			// Minus one is passed as the node type instead of a defined type value.
			return this.tocuc.lbwgt<atzyw>( this, (NodeType) ( -1 ) );
		}

		#endregion

		#region Content Members

		/// <summary>
		/// Gets access to encapsulated <see cref="hgysx{TValue}"/>.
		/// </summary>
		public akaso nvipm
		{
			get { return innerNode.nvipm; }
		}

		#endregion

		#region IEquatable<FileSystemItemWrapper> Members

		public bool Equals( lobzi other )
		{
			if ( ReferenceEquals( other, null ) )
				return false;

			if ( ReferenceEquals( this, other ) )
				return true;

			// Equality and the hash code both use the alias path, so two wrappers of different
			// nodes at one path are equal.
			return object.Equals( this.hleeb, other.hleeb );
		}

		#endregion

		#region Lock Members

		/// <summary>
		/// See <see cref="utrpb.jdiis"/> for details.
		/// </summary>
		public void jdiis()
		{
			this.lockable.jdiis();
		}

		/// <summary>
		/// See <see cref="utrpb.hofnw"/> for details.
		/// </summary>
		public void hofnw()
		{
			this.lockable.hofnw();
		}

		/// <summary>
		/// See <see cref="utrpb.yjmfe"/> for details.
		/// </summary>
		public void yjmfe( ftkuq newContainer )
		{
			this.lockable.yjmfe( newContainer );
		}

		/// <summary>
		/// See <see cref="utrpb.dskos"/> for details.
		/// </summary>
		public void dskos()
		{
			// The flag is set before the inner call, so the next path read recomputes even if that
			// call throws.
			this.pathChanged = true;
			this.lockable.dskos();
		}

		#endregion

		#region Path Members

		/// <summary>
		/// See <see cref="uoyzf"/> for details.
		/// </summary>
		public kpyfk bpakg()
		{
			return drwku.fxiqd( this );
		}

		#endregion

		#region Wrapper Members

		/// <summary>
		/// Gets <see cref="vkeba" /> object that is assigned to Target node if the node is of type <see cref="NodeType.Link" />, i.e. <c>node as ILink</c>. Otherwise returns null.
		/// </summary> 
		public gbwxv qdphk
		{
			get { return wrapper != null ? wrapper.qdphk : null; }
		}

		/// <summary>
		/// Gets the same node object if the node is of type <see cref="NodeType.Link" />. Otherwise, if the node is of type WrapperNode, returns its encapsulated node.
		/// </summary>
		/// <returns>Plain node .</returns>
		public atzyw cryns()
		{
			return wrapper != null ? wrapper.cryns() : innerNode;
		}

		/// <summary>
		/// Returns node wrapped in this wrapper or the same node if its not wrapped.
		/// </summary>
		/// <returns>Wrapped node</returns>
		public atzyw aoxen()
		{
			return innerNode;
		}

		#endregion

		#region Operators Overrides (3) 

		// Public Methods (3) 

		/// <summary>
		/// Returns a value indicating whether this instance is equal to a specified object.
		/// </summary>
		/// <param name="obj">An object to compare with this instance.</param>
		/// <returns><c>true</c> if this instance has the same value as obj; otherwise, <c>false</c>.</returns>
		/// <remarks>
		/// If the object provided is of different type, this method returns always false.
		/// </remarks>
		/// <filterpriority>2</filterpriority>
		public override bool Equals( object obj )
		{
			if ( ReferenceEquals( obj, null ) )
				return false;

			if ( ReferenceEquals( this, obj ) )
				return true;

			// Objects of different runtime types are never equal, even when their paths match.
			if ( obj.GetType() != GetType() )
				return false;

			return Equals( ( lobzi ) obj );
		}

		/// <summary>
		/// Returns a String that represents the current <see cref="xruzl"/>.
		/// </summary>
		/// <returns>Relative path.</returns>
		/// <filterpriority>2</filterpriority>
		public override string ToString()
		{
			return okgsh.ilohu( "Path: {0}, Type: {1}", this.hleeb, this.vzomv );
		}

		/// <summary>
		/// Returns a hash code based on the alias path of this node.
		/// </summary>
		/// <filterpriority>2</filterpriority>
		public override int GetHashCode()
		{
			return this.hleeb != null ? this.hleeb.GetHashCode() : (int) 0;
		}

		/// <summary>
		/// Indicates whether the <see cref="xruzl"/> is equal to another <see cref="xruzl"/>.
		/// </summary>
		/// <param name="other">An instance of <see cref="xruzl"/> to compare to. </param>
		/// <returns>True if the <see cref="xruzl"/> instances are equal; otherwise, false.</returns>
		public static bool operator ==( lobzi left, lobzi right )
		{
			return object.Equals( left, right );
		}

		/// <summary>
		/// Indicates whether the <see cref="xruzl"/> is not equal to another <see cref="xruzl"/>.
		/// </summary>
		/// <param name="other">An instance of <see cref="xruzl"/> to compare to. </param>
		/// <returns>True if the <see cref="xruzl"/> instances are not equal; otherwise, false.</returns>
		public static bool operator !=( lobzi left, lobzi right )
		{
			return !object.Equals( left, right );
		}

		#endregion

		#region Public Methods (1) 

		/// <summary>
		/// Returns wrapped node .
		/// </summary>
		/// <param name="vfsNode">The node to wrapp.</param>
		/// <param name="aliasPath">The path of the node.</param>
		/// <param name="parentNode">The parent node of the node.</param>
		/// <param name="container">Container which the node is in.</param>
		/// <param name="overload">Use this argument when order of the other arguments created tha same overload of the other constructors.</param>
		/// <returns>Wrapped node .</returns>
		/// <exception cref="System.ArgumentNullException"><paramref name="node"/> (<see langword="null" />) -or- <paramref name="aliasPath"/> (<see langword="null" />).</exception>
		/// <exception cref="System.ArgumentException"><paramref name="aliasPath"/> (<see cref="kpyfk.wwqtd" />).</exception>
		public static atzyw fzljl( atzyw vfsNode, kpyfk aliasPath, atzyw parentNode, ftkuq container, bool overload = false )
		{
			if ( vfsNode == null )
				throw new ArgumentNullException( "node" );

			if ( aliasPath == null )
				throw new ArgumentNullException( "aliasPath" );

			// The path that equals this special value is rejected before any wrapping.
			if ( aliasPath == kpyfk.wwqtd )
				throw new ArgumentException( "aliasPath" );

			// A node already at the requested path is returned as it is unless a wrapper is
			// forced.
			if ( !overload && vfsNode.xximb == aliasPath )
				return vfsNode;

			dbuzt wrapper =  vfsNode as dbuzt;
			// An existing wrapper is unwrapped first, so wrappers are never nested inside one
			// another.
			atzyw unwrap = wrapper == null ? vfsNode : wrapper.cryns();
			return wrapperFactories[ vfsNode.vzomv ]( unwrap, aliasPath, parentNode, container );
		}

		#endregion
	}
}
