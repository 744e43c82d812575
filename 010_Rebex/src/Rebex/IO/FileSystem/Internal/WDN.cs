/*
 * Converts between the platform's seek-origin and file-access enums and this library's own values,
 * using lookup tables that a static constructor fills once. It also builds file-system providers:
 * a factory delegate wraps a base provider in an optional read-only layer and then in strict-check
 * and logging layers chosen by settings. It also turns a file handle into a seekable Stream whose
 * position and length are tracked in captured locals. Alongside these are a call-context data
 * store, an event-args type that rebuilds its payload from a replaceable path, an empty-bodied
 * singleton, and a shared node whose members, apart from Context and its instance accessor, throw
 * DetachedNodeException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Internal.Notifications;
using Rebex.IO.FileSystem.Notifications;
using Rebex.Utils;


namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Every conversion method here is a single dictionary read on tables that Initialize has
	/// already filled, so a value missing from a table raises KeyNotFoundException.
	/// </summary>
	internal static class WDN
	{
		/// <summary>
		/// Forward table from OG to SeekOrigin, and the source from which offsetOrigins is built by
		/// inversion.
		/// </summary>
		private static Dictionary<OG, SeekOrigin> seekOrigins;

		/// <summary>
		/// Reverse of seekOrigins, made by swapping keys and values, so it holds the same three
		/// pairs.
		/// </summary>
		private static Dictionary<SeekOrigin, OG> offsetOrigins;

		private static Dictionary<LG, NodeContentAccess> contentAccessByMode;

		private static Dictionary<FileAccess, NodeContentAccess> contentAccessByFileAccess;

		/// <summary>
		/// Inverse of contentAccessByMode; the inversion works only because each NodeContentAccess
		/// value appears once, since ToDictionary throws on a duplicate key.
		/// </summary>
		private static Dictionary<NodeContentAccess, LG> modesByContentAccess;

		/// <summary>
		/// Runs once before the class is first used, so the tables are ready before any public
		/// method reads them.
		/// </summary>
		static WDN()
		{
			WDN.Initialize();
		}

		/// <summary>
		/// Used by the stream's SeekFunc below; for example, SeekOrigin.Current gives OG.M.
		/// </summary>
		public static OG ZE(SeekOrigin origin)
		{
			return WDN.offsetOrigins[origin];
		}

		public static SeekOrigin GE(OG origin)
		{
			return WDN.seekOrigins[origin];
		}

		/// <summary>
		/// FileAccess.Read, Write and ReadWrite map to the NodeContentAccess members of the same
		/// name.
		/// </summary>
		public static NodeContentAccess NE(FileAccess access)
		{
			return WDN.contentAccessByFileAccess[access];
		}

		public static NodeContentAccess ME(LG mode)
		{
			return WDN.contentAccessByMode[mode];
		}

		/// <summary>
		/// Reverse of ME; for example, NodeContentAccess.Write gives LG.M.
		/// </summary>
		public static LG YE(NodeContentAccess access)
		{
			return WDN.modesByContentAccess[access];
		}

		/// <summary>
		/// Passes an empty name to the four-argument overload, which does all the checking and
		/// construction.
		/// </summary>
		public static FileSystemProvider UE(U originalFileSystem, FileSystemType fileSystemType, string path)
		{
			return WDN.UE(originalFileSystem, fileSystemType, path, string.Empty);
		}

		/// <summary>
		/// No provider chain is built during this call: the steps are captured in func and handed
		/// to the ZVN wrapper, and only originalFileSystem is checked up front.
		/// </summary>
		public static ReadWriteFileSystemProvider UE(U originalFileSystem, FileSystemType fileSystemType, string path, string name)
		{
			if (originalFileSystem == null)
			{
				throw new ArgumentNullException("originalFileSystem");
			}
			// The settings are read from the shared default once, at call time, and the factory
			// and ZVN both use that same object afterwards.
			FileSystemProviderSettings settings = FileSystemProviderSettings.Default;
			VMM options = new VMM();
			// Only EnableStrictChecks is copied into the new options, and KTN.FLE receives this
			// captured object whenever the factory runs.
			options.EnableStrictChecks = FileSystemProviderSettings.Default.EnableStrictChecks;
			Func<QWN> func = () =>
			{
				// Order matters: the read-only wrapper, when requested, is applied directly to the
				// base provider, and CDN.N then adds its layers outside it.
				QWN provider = KTN.FLE(path, originalFileSystem, name, options);
				if (fileSystemType == FileSystemType.ReadOnly)
				{
					provider = IZM.WM(provider);
				}
				provider = CDN.N(settings, provider);
				((WWN)(object)provider).OQ();
				return provider;
			};
			ZVN wrapper = new ZVN(func, null, settings);
			// The Lazy only hands back the wrapper created on the line above, so it defers nothing
			// beyond that.
			return new ZDN(new Lazy<ZVN>(() => wrapper));
		}

		/// <summary>
		/// Opens the file with AG.U and LG.U, which the tables in this class pair with
		/// NodeContentAccess.ReadWrite, and returns a CD stream whose callbacks all close over the
		/// same handle, position and length locals. A null or empty path throws ArgumentException.
		/// </summary>
		public static Stream IE(this U fileSystem, string filePath)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException("filesystem");
			}
			if (string.IsNullOrEmpty(filePath))
			{
				throw new ArgumentException("filePath");
			}
			L handle = fileSystem.WE(filePath, AG.U, LG.U);
			// The metadata is read once when the stream opens. Writes and SetLength then update the
			// tracked length, so GetLengthFunc reflects changes made through this stream.
			VG info = fileSystem.DE(filePath);
			long length = info.EE;
			// Position starts at 0 and is kept locally: reads and writes advance it by byte
			// counts, and seeks take the value that the handle returns.
			long position = 0L;
			CD.DD streamSettings = new CD.DD
			{
				CanReadFunc = () => true,
				CanWriteFunc = () => true,
				CanSeekFunc = () => true,
				CloseFunc = () => ((Q)handle).UE(true),
				SeekFunc = (offset, origin) =>
				{
					// The origin is converted to OG through the reverse seek table before the
					// call, and the handle's result becomes the new tracked position.
					position = handle.FE(WDN.ZE(origin), offset);
					return position;
				},
				FlushFunc = () =>
				{},
				GetLengthFunc = () => length,
				GetPositionFunc = () => position,
				ReadFunc = (buffer, offset, count) =>
				{
					// Advances only by the bytes actually read, which can be fewer than count, so
					// a read of 0 leaves the position unchanged.
					int read = handle.HE(buffer, offset, count);
					position += read;
					return read;
				},
				SetLengthFunc = newLength =>
				{
					((Q)handle).IE(new VG(null, null, null, newLength, null, null, null));
					// The tracked length follows the value just sent to the handle, while position
					// is left as it was, even if it now lies past the new end.
					length = newLength;
				},
				WriteFunc = (buffer, offset, count) =>
				{
					handle.XE(buffer, offset, count);
					position += count;
					// Length only grows on write. With length 10 and position 8, writing 5 bytes
					// moves both to 13. Writing 2 bytes at position 0 leaves length at 10.
					length = Math.Max(length, position);
				},
				SetPositionFunc = newPosition =>
				{
					// Absolute move using OG.N, which the tables pair with SeekOrigin.Begin; the
					// handle's return value is ignored and the local takes the requested value.
					handle.FE(OG.N, newPosition);
					position = newPosition;
				}
			};
			return new CD(streamSettings);
		}

		/// <summary>
		/// Wraps a non-null adapter in STN, and the result is a U, the type that the IE stream
		/// extension above takes.
		/// </summary>
		internal static U HE(this NYM adapter)
		{
			if (adapter == null)
			{
				throw new ArgumentNullException("adapter");
			}
			return new STN(adapter);
		}

		/// <summary>
		/// The seek tables and the content-access tables do not depend on each other, so their
		/// build order does not change the results.
		/// </summary>
		private static void Initialize()
		{
			WDN.InitializeSeekOrigins();
			WDN.InitializeContentAccess();
		}

		private static void InitializeSeekOrigins()
		{
			WDN.seekOrigins = new Dictionary<OG, SeekOrigin>
			{

				{
					OG.N,
					SeekOrigin.Begin
				},

				{
					OG.M,
					SeekOrigin.Current
				},

				{
					OG.U,
					SeekOrigin.End
				}
			};
			// Swapping each pair gives the reverse table; for example, SeekOrigin.End maps back to
			// OG.U.
			WDN.offsetOrigins = WDN.seekOrigins.ToDictionary(pair => pair.Value, pair => pair.Key);
		}

		private static void InitializeContentAccess()
		{
			WDN.contentAccessByFileAccess = new Dictionary<FileAccess, NodeContentAccess>
			{

				{
					FileAccess.Read,
					NodeContentAccess.Read
				},

				{
					FileAccess.Write,
					NodeContentAccess.Write
				},

				{
					FileAccess.ReadWrite,
					NodeContentAccess.ReadWrite
				}
			};
			WDN.contentAccessByMode = new Dictionary<LG, NodeContentAccess>
			{

				{
					LG.N,
					NodeContentAccess.Read
				},

				{
					LG.M,
					NodeContentAccess.Write
				},

				{
					LG.U,
					NodeContentAccess.ReadWrite
				}
			};
			// Built by inverting the mode table, so LG.N, LG.M and LG.U come back from Read, Write
			// and ReadWrite.
			WDN.modesByContentAccess = WDN.contentAccessByMode.ToDictionary(pair => pair.Value, pair => pair.Key);
		}
	}

	[SecuritySafeCritical]
	internal class ADN : YDN, IDisposable
	{
		public ADN()
		{
		}

		[SecuritySafeCritical]
		public T U<T>(string key)
		{
			return (T)System.Runtime.Remoting.Messaging.CallContext.GetData(key);
		}

		[SecuritySafeCritical]
		public void I(string key, object value)
		{
			System.Runtime.Remoting.Messaging.CallContext.LogicalSetData(key, value);
		}

		public void Dispose()
		{
		}
	}
}

namespace Rebex.IO.FileSystem.Internal.Notifications
{
	/// <summary>
	/// Takes an HN and RN pair: the node comes from the first item through VEM.Q and the path from
	/// the second. OE later builds a new pair from the original node and the current path, so a
	/// handler that sets CE changes what OE produces.
	/// </summary>
	internal class DDN : FileSystemOperationEventArgs
	{
		private readonly Tuple<HN, RN> original;

		private NodePath path;

		private NodeBase node;

		public NodeBase Node
		{
			get
			{
				return this.node;
			}
			private set
			{
				this.node = value;
			}
		}

		/// <summary>
		/// Every assignment also calls base.DE, even one that repeats the current path.
		/// </summary>
		public NodePath CE
		{
			get
			{
				return this.path;
			}
			set
			{
				this.path = value;
				base.DE();
			}
		}

		internal DDN(Tuple<HN, RN> original)
		{
			if (original == null)
			{
				throw new ArgumentNullException("original");
			}
			this.original = original;
			this.Node = VEM.Q<NodeBase>(original.Item1);
			// A path is derived only when RN.ZZ on the pair's RN and null returns false, and
			// otherwise it stays null.
			this.path = (RN.ZZ(original.Item2, null) ? null : original.Item2.IZ());
		}

		internal override FileSystemOperationEventArgs.LDN OE()
		{
			// Reads CE rather than the stored RN, so a path replaced through the setter is what
			// goes into the new pair.
			return FileSystemOperationEventArgs.LDN.M<Tuple<HN, RN>>(Tuple.Create<HN, RN>(this.original.Item1, this.CE.C()));
		}
	}

	internal static class CDN
	{
		/// <summary>
		/// Strict checks are applied first and logging second, so logging is the outermost layer
		/// when both are on. With both flags off, the input provider is returned unchanged.
		/// </summary>
		internal static QWN N(this FileSystemProviderSettings settings, QWN vfsProvider)
		{
			if (vfsProvider == null)
			{
				throw new ArgumentNullException("vfsProvider");
			}
			QWN provider = vfsProvider;
			if (settings.EnableStrictChecks)
			{
				provider = IZM.JM(provider);
			}
			if (settings.U)
			{
				provider = IZM.RM(provider, settings.LogWriter);
			}
			return provider;
		}
	}
}

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// A shared instance is available through UY, and all four of its methods have empty bodies, so
	/// calling them has no effect.
	/// </summary>
	internal class TDN : UQN
	{
		private static readonly TDN instance;

		public static TDN UY
		{
			get
			{
				return TDN.instance;
			}
		}

		static TDN()
		{
			TDN.instance = new TDN();
		}

		public TDN()
		{
		}

		public void IN()
		{
		}

		public void HN()
		{
		}

		public void XN(IN provider)
		{
		}

		public void FN()
		{
		}
	}

	/// <summary>
	/// Single shared instance exposed through IY, with a private constructor. Apart from Context,
	/// which stores any object, every property, method and enumerator throws DetachedNodeException
	/// with the WE text.
	/// </summary>
	internal class VDN : XN, HN, IEnumerable<HN>, IEnumerable
	{
		private static readonly VDN instance;

		/// <summary>
		/// The message used by the throws in this class; the literal includes a line break followed
		/// by the indentation that comes after it.
		/// </summary>
		public const string WE = "Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent";

		private object context;

		public static VDN IY
		{
			get
			{
				return VDN.instance;
			}
		}

		public IN FileSystemProvider
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public string NG
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public string MG
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public string YG
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public RN UG
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public NodeType IG
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public HN ParentNode
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public bool HG
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public bool IsRootDirectory
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public bool XG
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public bool FG
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public long Length
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public NodeAttributes Attributes
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public NodeTimeInfo KG
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		public bool IsDeleted
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		/// <summary>
		/// The only settable state; because VDN is one shared instance, a value set here is seen by
		/// every holder of IY.
		/// </summary>
		public object Context
		{
			get
			{
				return this.context;
			}
			set
			{
				this.context = value;
			}
		}

		public EN ExtendedProperties
		{
			get
			{
				throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
			}
		}

		static VDN()
		{
			VDN.instance = new VDN();
		}

		private VDN()
		{
		}

		/// <summary>
		/// Enumeration throws too, so a foreach over this node fails at its start instead of
		/// yielding nothing.
		/// </summary>
		public IEnumerator<HN> GetEnumerator()
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public IEnumerable<HN> SG()
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public IEnumerable<HN> SG(NodeType nodeType)
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public NodeContent QG(NodeContentParameters parameters)
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public HN WG()
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public HN AG()
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public HN LG(string name)
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public HN OG(HN target)
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public HN DG(HN target)
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public HN CG(NodeContent content)
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public HN TG(NodeAttributes attributes)
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public HN VG(NodeTimeInfo timeInfo)
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public bool RG()
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public HN JG(XN node)
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public bool BG(Func<HN, bool> predicate)
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public IEnumerable<XN> PN()
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public IEnumerable<FN> EN()
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public HN ZN(HN node)
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}

		public IN GN()
		{
			throw new DetachedNodeException("Operation on detached node is not valid.\r\n                                                  Ensure that node has valid parent");
		}
	}
}
