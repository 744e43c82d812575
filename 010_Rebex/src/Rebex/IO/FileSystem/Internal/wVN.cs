/*
 * Decorates an existing node so it appears under an alias path with its own parent and provider.
 * Naming, identity and the root flag come from AliasPath, while type checks, tree walking and
 * extended properties come from the wrapped node. Everything else goes to the wrapper's provider
 * with the wrapper as argument. FN marks the alias stale so UG reloads it. RY unwraps a node and
 * picks the wrapper class by NodeType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Represents a file system entry.
	/// <para><seealso cref="KVN"/> for more APIs. </para>
	/// </summary>
	/// <seealso cref="KVN"/>
	/// <seealso cref="XN"/>
	/// <seealso cref="FN"/>
	internal abstract class WVN : HN, IEnumerable<HN>, UQN, IDN, IEquatable<WVN>
	{
		#region Definitions

		// maps value - create method
		private static readonly Dictionary<NodeType, Func<HN, RN, HN, IN, HN>> Factories;

		#endregion

		#region Static construction

		/// <summary>
		/// Static constructor
		/// </summary>
		static WVN()
		{
			// init mapping
			Factories = new Dictionary<NodeType, Func<HN, RN, HN, IN, HN>>()
			{
				{NodeType.Folder, CreateFolder},
				{NodeType.File, CreateFile},
				{NodeType.Link, CreateLink},
			};
		}

		#endregion

		#region Private values 

		// This is client supplied alias path.
		// Setter/getter must be syncronized.
		public RN AliasPath { get; private set; }

		// flag used in lazy way of updating the path
		private bool pathInvalidated;

		// Parent node.
		private readonly HN parent;

		// Real instance VfsNode.
		private readonly UQN innerVfsNode;

		// Real instance metadata item.
		private readonly IDN innerMetadata;

		// link of simple decorated object. It is initialized once.
		private readonly HN innerNode;

		// Virtual alias wrapper for real provider.
		private readonly IN provider;

		// user context
		private object contextValue;

		#endregion

		#region Construction

		/// <summary>
		/// vfsNode and aliasPath must be non-null, and the provider falls back to the parent's. A
		/// node without UQN gets TDN.UY instead, so UQN forwarding needs no null check, while
		/// innerMetadata may stay null and is checked in ON and DN.
		/// </summary>
		protected WVN(HN vfsNode, RN aliasPath, HN parent, IN provider)
		{
			if ((object)vfsNode == null)
				throw new ArgumentNullException(nameof(vfsNode));
			if (RN.ZZ(aliasPath, null)) // must be not null
				throw new ArgumentNullException(nameof(aliasPath));

			innerNode = vfsNode;
			AliasPath = aliasPath;
			this.parent = parent;

			this.provider = provider ?? parent.FileSystemProvider;
			var vfscasted = vfsNode as UQN ?? TDN.UY;


			innerVfsNode = vfscasted;
			innerMetadata = vfsNode as IDN;

			pathInvalidated = false;
		}

		#endregion
		#region IEquatable<VfsNode> Members

		/// <summary>
		/// Equal when AliasPath matches; the inner node is not compared.
		/// </summary>
		public bool Equals(WVN other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(AliasPath, other.AliasPath);
		}

		#endregion

		public HN CY
		{
			get { return parent; }
		}

		#region UQN implementation

		public void IN()
		{
			innerVfsNode.IN();
		}

		public void HN()
		{
			innerVfsNode.HN();
		}

		public void XN(IN vfsProvider)
		{
			innerVfsNode.XN(vfsProvider);
		}

		/// <summary>
		/// Marks the alias stale before forwarding, so the next UG reloads it from the provider.
		/// </summary>
		public void FN()
		{
			pathInvalidated = true;
			innerVfsNode.FN();
		}

		#endregion

		#region Enumerator

		public IEnumerator<HN> GetEnumerator()
		{
			return innerNode.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return ((IEnumerable)innerNode).GetEnumerator();
		}

		#endregion

		#region Properties

		public IN FileSystemProvider
		{
			get { return provider; }
		}

		public string NG
		{
			get { return provider.Protocol; }
		}

		public string MG
		{
			get { return AliasPath.UE; }
		}

		public string YG
		{
			get
			{
				return AliasPath.SE;
			}
		}

		/// <summary>
		/// Reloads AliasPath from the provider's KS at most once per FN call, then serves the
		/// stored alias.
		/// </summary>
		public RN UG
		{
			get
			{
				if (pathInvalidated)
				{
					pathInvalidated = false;
					AliasPath = FileSystemProvider.KS(this);
				}

				return AliasPath;
			}
		}

		public NodeType IG
		{
			get { return innerNode.IG; }
		}

		public HN ParentNode
		{
			get { return CY; }
		}

		public bool HG
		{
			get { return innerNode.HG; }
		}

		/// <summary>
		/// Taken from the alias path's AE, not from the wrapped node.
		/// </summary>
		public bool IsRootDirectory
		{
			get
			{
				return AliasPath.AE;
			}
		}

		public bool XG
		{
			get { return innerNode.XG; }
		}

		public bool FG
		{
			get { return innerNode.FG; }
		}

		public long Length
		{
			get { return FileSystemProvider.YS(this); }
		}

		/// <summary>
		/// Attributes and time info always come from the provider; no local copy is kept.
		/// </summary>
		public NodeAttributes Attributes
		{
			get { return FileSystemProvider.US(this); }
		}

		public NodeTimeInfo KG
		{
			get { return FileSystemProvider.IS(this); }
		}

		public bool IsDeleted
		{
			get { return !RG(); }
		}

		public object Context
		{
			get { return contextValue; }
			set { contextValue = value; }
		}

		#endregion

		#region IFileSystemAbstractions

		public IEnumerable<HN> SG()
		{
			return FileSystemProvider.FS<HN>(this, unchecked((NodeType)(-1)));
		}

		public IEnumerable<HN> SG(NodeType nodeType)
		{
			return FileSystemProvider.FS<HN>(this, nodeType);
		}

		public NodeContent QG(NodeContentParameters contentParameters)
		{
			return FileSystemProvider.GS(this, contentParameters);
		}

		/// <summary>
		/// Unlike KVN.WG there is no detached check; the stored parent is passed straight to the
		/// provider's JK.
		/// </summary>
		public HN WG()
		{
			return FileSystemProvider.JK(CY, this);
		}

		public HN AG()
		{
			return FileSystemProvider.ZS(this);
		}

		public HN LG(string newName)
		{
			return FileSystemProvider.BK(this, newName);
		}

		public HN OG(HN target)
		{
			return FileSystemProvider.ES(this, target);
		}

		public HN DG(HN target)
		{
			return FileSystemProvider.PS(this, target);
		}

		public HN CG(NodeContent content)
		{
			return FileSystemProvider.NS(this, content);
		}

		public HN TG(NodeAttributes attributes)
		{
			return FileSystemProvider.MS(this, attributes);
		}

		public HN VG(NodeTimeInfo timeInfo)
		{
			return FileSystemProvider.HS(this, timeInfo);
		}

		public bool RG()
		{
			return FileSystemProvider.TK(this);
		}

		/// <summary>
		/// Ignores newParent and returns this wrapper unchanged.
		/// </summary>
		public HN JG(XN newParent)
		{
			return this;
		}

		public bool BG(Func<HN, bool> visitor)
		{
			return innerNode.BG(visitor);
		}

		#endregion

		#region IDebuggerMetadataItem

		public RN LN()
		{
			return UDN.N(this);
		}

		public GN ON
		{
			get
			{
				return innerMetadata != null ? innerMetadata.ON : null;
			}
		}

		/// <summary>
		/// Delegates unwrapping to the inner item, so a chain of wrappers resolves to the innermost
		/// node; a KVN returns itself.
		/// </summary>
		public HN DN()
		{
			return innerMetadata != null ? innerMetadata.DN() : innerNode;
		}

		public HN TN()
		{
			return innerNode;
		}

		#endregion

		#region Implementation of System.Object

		/// <summary>
		/// Requires the same runtime type, then compares AliasPath only.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != GetType())
				return false;
			return Equals((WVN)obj);
		}

		public override string ToString()
		{
			return string.Format("Path: {0}, Type: {1}", AliasPath, IG);
		}

		/// <summary>
		/// Based on AliasPath only, matching Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return RN.GZ(AliasPath, null) ? AliasPath.GetHashCode() : 0;
		}


		#region Equals

		/// <summary>
		/// The static object.Equals handles null operands and then calls the virtual Equals.
		/// </summary>
		public static bool operator ==(WVN left, WVN right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(WVN left, WVN right)
		{
			return !Equals(left, right);
		}

		#endregion

		#endregion

		#region Factory method
		/// <summary>
		/// Rejects a null node, a null alias, and an alias equal to RN.J. Unless force is set, a
		/// node whose UG already equals the alias is returned as is; for example, wrapping a node
		/// under its own path creates nothing. Otherwise any IDN wrapper is unwrapped through DN,
		/// and Factories picks AVN, OVN or AEM by the exact NodeType, so a type missing from the
		/// map throws KeyNotFoundException.
		/// </summary>
		public static HN RY(HN node, RN aliasPath, HN parent, IN provider, bool force = false)
		{
			if (node == null)
				throw new ArgumentNullException(nameof(node));
			if (RN.ZZ(aliasPath, null))
				throw new ArgumentNullException(nameof(aliasPath));
			if (RN.ZZ(aliasPath, RN.J))
				throw new ArgumentException(nameof(aliasPath));

			// potentially return new real instance
			if (!force)
			{
				if (RN.ZZ(node.UG, aliasPath))
					return node;
			}

			var real = node as IDN;
			var clean = (real == null) ? node : real.DN();
			return Factories[node.IG](clean, aliasPath, parent, provider);

		}

		#endregion

		/// <summary>
		/// Shared with the wrapped node, so properties set through either are visible through both.
		/// </summary>
		public EN ExtendedProperties
		{
			get
			{
				return innerNode.ExtendedProperties;
			}
		}

		#region Auxilliary

		#region IDebuggerMetadataObject Factory methods

		private static HN CreateFolder(HN node, RN aliasPath, HN parent, IN provider)
		{
			return new AVN(node as XN, aliasPath, parent, provider);
		}

		private static HN CreateFile(HN node, RN aliasPath, HN parent, IN provider)
		{
			return new OVN(node as FN, aliasPath, parent, provider);
		}

		private static HN CreateLink(HN node, RN aliasPath, HN parent, IN provider)
		{
			return new AEM(node as KN, aliasPath, parent, provider);
		}


		#endregion

		#endregion
	}
}
