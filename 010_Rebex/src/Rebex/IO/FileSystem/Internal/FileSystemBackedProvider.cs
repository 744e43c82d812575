/*
 * Maps virtual-file-system node operations onto an XJ file-system object, resolving each node path
 * through GetFullPath against an optional root path. Links have no native form: each is stored as
 * a marker file whose name is the link's name prefixed with LinkPrefix, in the same place. Lookups
 * try the plain name first and fall back to the marker, and listings strip the prefix and flag
 * such entries as links. Attributes cross between PJ flags and FileAttributes through one static
 * map, and content reads either wrap the file stream or copy it into memory, depending on
 * EnableDuplicateStreams.
 */
namespace Rebex.IO.FileSystem.Internal
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using Rebex.IO.FileSystem;

	internal class FileSystemBackedProvider : OGO
	{
		/// <summary>
		/// Marker-file prefix for links; GetLinkPath prepends it and StripLinkPrefix removes it
		/// when listing, so a plain entry whose name starts with it is treated as a link.
		/// </summary>
		public const string LinkPrefix = "REBEX_VFS_LINK_";
		private const string CurrentDirectory = ".";
		private const string ParentDirectory = "..";
		private const string DriveSeparator = ":";

		/// <summary>
		/// Both conversion directions walk this map, so flags not listed here, such as Directory,
		/// are never carried either way.
		/// </summary>
		private static readonly Dictionary<PJ, FileAttributes> attributeMap;

		private readonly XJ fileSystem;
		private readonly string rootPath;
		/// <summary>
		/// Set only by InitializeDriveRoot when rootPath ends with ":"; otherwise driveRoot stays
		/// null and isDriveRoot false.
		/// </summary>
		private string driveRoot;
		private bool isDriveRoot;
		private TT rootNode;
		/// <summary>
		/// When true, HG copies file content into memory instead of returning the stream from
		/// TDW.XN.
		/// </summary>
		private bool enableDuplicateStreams;

		static FileSystemBackedProvider()
		{
			attributeMap = new Dictionary<PJ, FileAttributes>();
			attributeMap[PJ.Archive] = FileAttributes.Archive;
			attributeMap[PJ.Hidden] = FileAttributes.Hidden;
			attributeMap[PJ.ReadOnly] = FileAttributes.ReadOnly;
			attributeMap[PJ.ReparsePoint] = FileAttributes.ReparsePoint;
			attributeMap[PJ.SparseFile] = FileAttributes.SparseFile;
			attributeMap[PJ.System] = FileAttributes.System;
		}

		internal FileSystemBackedProvider(string name, string rootPath, XJ fileSystem, MSO options, params NT[] nodes)
			: base(name, options, nodes)
		{
			if (fileSystem == null)
			{
				throw new ArgumentNullException("fileSystem");
			}

			this.EnableDuplicateStreams = false;
			// A null or empty root becomes string.Empty, which GetFullPath tests to return paths
			// unchanged; InitializeDriveRoot below depends on this field already being set.
			this.rootPath = string.IsNullOrEmpty(rootPath) ? string.Empty : YT.QN(YT.DT(rootPath));
			this.InitializeDriveRoot();
			this.fileSystem = fileSystem;
			this.CreateRootNode();
		}

		internal FileSystemBackedProvider(string name, XJ fileSystem, MSO options)
			: this(name, string.Empty, fileSystem, options, new NT[0])
		{
		}

		public static FileSystemBackedProvider Create(string name, XJ fileSystem, string rootPath, MSO options)
		{
			return new FileSystemBackedProvider(name, rootPath, fileSystem, options, new NT[0]);
		}

		public static FileSystemBackedProvider Create(string name, XJ fileSystem, string rootPath)
		{
			return Create(name, fileSystem, rootPath, null);
		}

		public static FileSystemBackedProvider CreateDefault(string name, string rootPath)
		{
			return new FileSystemBackedProvider(name, rootPath, new KJ(), null, new NT[0]);
		}

		public static FileSystemBackedProvider CreateAlternate(string name, string rootPath)
		{
			return new FileSystemBackedProvider(name, rootPath, new LL(), null, new NT[0]);
		}

		public bool EnableDuplicateStreams
		{
			get { return this.enableDuplicateStreams; }
			set { this.enableDuplicateStreams = value; }
		}

		/// <summary>
		/// Without info the node reports Normal; otherwise Directory or Normal comes from info.U.
		/// If any mapped flags are present, they are ORed on, so a directory with PJ.Hidden gets
		/// Directory plus Hidden.
		/// </summary>
		protected override NodeAttributes TG(NT node)
		{
			FJ info = this.GetInfo(node);
			if (info == null)
			{
				return new NodeAttributes(FileAttributes.Normal);
			}

			FileAttributes attributes = info.U == GJ.Directory ? FileAttributes.Directory : FileAttributes.Normal;
			FileAttributes extra = this.ToFileAttributes(info);
			// ToFileAttributes is seeded with Normal, so an exact match with Normal means no
			// mapped flag was set.
			if (extra == FileAttributes.Normal)
			{
				return new NodeAttributes(attributes);
			}

			attributes |= extra;
			return new NodeAttributes(attributes);
		}

		protected override TJ FG()
		{
			TJ capabilities = base.FG();
			// Unless the mount capability value equals ZSO.N, the base capabilities are passed
			// through N(false).
			if (GRN.MountFileSystemCapabilityValue != ZSO.N)
			{
				capabilities = capabilities.N(false);
			}

			return capabilities;
		}

		protected override NodeTimeInfo XG(NT node)
		{
			FJ info = this.GetInfo(node);
			if (info != null)
			{
				return new NodeTimeInfo(info.Z, info.I, info.Q);
			}

			// A missing item yields all three times as null rather than throwing.
			return new NodeTimeInfo(default(DateTime?), default(DateTime?), default(DateTime?));
		}

		protected override NT OG(TT parent, TT directory)
		{
			// Only the new directory's own path is used; the parent argument is ignored.
			this.fileSystem.KN(this.GetFullPath(YT.WN(((NT)directory).XX.UN)));
			return directory;
		}

		protected override NT WG(TT parent, XT file)
		{
			// The stream is opened only for the effect of CreateNew mode and is handed to TN(true)
			// at once; no content is written here.
			JJ stream = this.fileSystem.VN(this.GetFullPath(YT.WN(((NT)file).XX.UN)), UJ.ReadWrite, BJ.CreateNew);
			((WJ)stream).TN(true);
			return file;
		}

		protected override NT JG(TT parent, OT link)
		{
			// OpenOrCreate lets an existing marker file be reused instead of failing.
			JJ stream = this.fileSystem.VN(this.GetFullPath(YT.WN(this.GetLinkPath(((NT)link).XX).UN)), UJ.Read, BJ.OpenOrCreate);
			((WJ)stream).TN(true);
			return link;
		}

		/// <summary>
		/// The plain name wins; the marker file is consulted only when nothing exists under the
		/// plain name, and null is returned when neither exists.
		/// </summary>
		protected override NT LG(string name, TT parent)
		{
			NJ path = ((NT)parent).XX.EN(name);
			FJ info = this.GetInfoByPath(path.UN);
			bool isLink = false;
			if (info == null)
			{
				isLink = true;
				NJ linkPath = this.GetLinkPath(path);
				info = this.GetInfoByPath(linkPath.UN);
			}

			if (info != null)
			{
				return this.CreateNode(name, parent, isLink, info);
			}

			return null;
		}

		/// <summary>
		/// Runs lazily: the listing is requested on first enumeration, and the finally block runs
		/// when enumeration ends or the enumerator is disposed early.
		/// </summary>
		protected override IEnumerable<NT> AG(TT parent, NodeType nodeType)
		{
			RJ items = null;
			try
			{
				NJ parentPath = ((NT)parent).XX;
				string directoryPath = parentPath.RN ? parentPath.YN() : YT.WN(parentPath.UN);
				items = this.fileSystem.AN(this.GetFullPath(directoryPath), string.Empty);

				// Reads entries until LN returns null; the prefix is stripped before the name
				// becomes the node name.
				for (FJ item = items.LN(); item != null; item = items.LN())
				{
					string name = item.C;
					bool isLink = false;
					if (this.IsLinkName(item.C))
					{
						isLink = true;
						name = this.StripLinkPrefix(item.C);
					}

					if (this.IsMatch(nodeType, item, isLink))
					{
						yield return this.CreateNode(name, parent, isLink, item);
					}
				}
			}
			finally
			{
				if (items != null)
				{
					((WJ)items).TN(true);
				}
			}
		}

		protected override NT VG(NT node)
		{
			if (node.LX)
			{
				NJ linkPath = this.GetLinkPath(node.XX);
				// A link is deleted through its marker file, with the same call used for files.
				this.fileSystem.RN(this.GetFullPath(YT.WN(linkPath.UN)));
			}
			else if (node.JX)
			{
				this.fileSystem.HN(this.GetFullPath(YT.WN(node.XX.UN)));
			}
			else
			{
				this.fileSystem.RN(this.GetFullPath(YT.WN(node.XX.UN)));
			}

			return node;
		}

		/// <summary>
		/// The path equal to FC is reported as existing without querying the file system.
		/// </summary>
		protected override bool KG(NT node)
		{
			if (node.XX.Equals(FC))
			{
				return true;
			}

			FJ info = this.GetInfo(node);
			return info != null;
		}

		protected override long RG(NT node)
		{
			FJ info = this.GetInfo(node);
			if (info == null)
			{
				// A missing item reports length 0 rather than failing.
				return 0L;
			}

			return info.M;
		}

		protected override NodeContent HG(NT node, NodeContentParameters parameters)
		{
			// WX nodes get empty content from NodeContent.C() without touching the file system.
			if (node.WX)
			{
				return NodeContent.C();
			}

			NJ path = node.XX;
			if (node.LX)
			{
				path = this.GetLinkPath(path);
			}

			string fullPath = this.GetFullPath(YT.WN(path.UN));
			Stream stream = null;
			try
			{
				// With duplicates enabled the caller gets a MemoryStream holding a full copy,
				// independent of the file stream, which ReadToMemory passes to TN(true) before
				// returning.
				stream = this.EnableDuplicateStreams ? this.ReadToMemory(fullPath) : TDW.XN(this.fileSystem, fullPath);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				// Rethrows with "throw;", keeping the original stack trace after logging.
				throw;
			}

			return NodeContent.CreateImmediateWriteContent(stream);
		}

		protected override TT UG()
		{
			return this.rootNode;
		}

		protected override NT BG(NT node, string newName)
		{
			NJ path = node.XX;
			// For links, both old and new paths are turned into marker paths, so the marker file
			// is what gets renamed.
			NJ newPath = path.LN.EN(newName);
			if (node.LX)
			{
				path = this.GetLinkPath(path);
				newPath = this.GetLinkPath(newPath);
			}

			this.fileSystem.PN(this.GetFullPath(YT.WN(path.UN)), this.GetFullPath(YT.WN(newPath.UN)));
			// A new node carrying newName is returned instead of the input node.
			return NG(node.OX, newName, (TT)(object)node.ParentNode, LP(node));
		}

		protected override NT CG(NT node, NodeContent content)
		{
			// WX nodes are left untouched and returned as they are.
			if (node.WX)
			{
				return node;
			}

			NJ path = node.XX;
			if (node.LX)
			{
				path = this.GetLinkPath(path);
			}

			this.WriteContent(this.GetFullPath(YT.WN(path.UN)), content.GetStream());
			return node;
		}

		protected override NT GG(NT node, NodeAttributes attributes)
		{
			FJ info = this.GetInfo(node);
			PJ flags = this.ToItemAttributes(attributes.FileAttributes);
			// Every field is kept except the flags, which are rebuilt from the requested
			// attributes; flags absent from attributeMap are lost.
			FJ updated = new FJ(info.U, flags, info.C, info.M, info.Z, info.Q, info.I);
			this.fileSystem.BN(this.GetFullPath(YT.WN((node.LX ? this.GetLinkPath(node.XX) : node.XX).UN)), updated);
			return node;
		}

		protected override NT PG(NT node, NodeTimeInfo times)
		{
			FJ info = this.GetInfo(node);
			// Attributes, name and length are kept and only the three times are replaced.
			FJ updated = new FJ(info.U, info.B, info.C, info.M, times.CreationTime, times.LastWriteTime, times.LastAccessTime);
			this.fileSystem.BN(this.GetFullPath(YT.WN((node.LX ? this.GetLinkPath(node.XX) : node.XX).UN)), updated);
			return node;
		}

		private void InitializeDriveRoot()
		{
			// A root such as "C:" marks a drive root; any other root leaves both drive fields
			// unset.
			if (!this.rootPath.EndsWith(DriveSeparator))
			{
				return;
			}

			this.isDriveRoot = true;
			this.driveRoot = YT.PN(this.rootPath);
		}

		private void CreateRootNode()
		{
			this.rootNode = new YGO(Protocol, null, this, null, true, null, null);
		}

		/// <summary>
		/// Link nodes get options with UO set to null; a non-link item that is neither file nor
		/// directory yields null, so LG can also return null.
		/// </summary>
		private NT CreateNode(string name, TT parent, bool isLink, FJ info)
		{
			if (isLink)
			{
				MN linkOptions = new MN();
				linkOptions.M(UO, (object)null);
				return this.VH(name, parent, linkOptions);
			}

			if (IsDirectory(info))
			{
				return this.HH(name, parent, new MN());
			}

			if (!IsFile(info))
			{
				return null;
			}

			return this.RH(name, parent, new MN());
		}

		private bool IsMatch(NodeType nodeType, FJ info, bool isLink)
		{
			// "." and ".." entries are never reported as nodes.
			if (info.C.Equals(CurrentDirectory, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}

			if (info.C.Equals(ParentDirectory, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}

			// The directory check precedes the link check, so a prefixed directory still matches
			// as a directory when directories are requested.
			if (info.U == GJ.Directory && nodeType.HasFlag(NodeType.Directory))
			{
				return true;
			}

			if (isLink && nodeType.HasFlag(NodeType.Link))
			{
				return true;
			}

			// Plain files match only when File is requested; a link marker with only File
			// requested returns false.
			if (!isLink && info.U == GJ.File)
			{
				return nodeType.HasFlag(NodeType.File);
			}

			return false;
		}

		private string StripLinkPrefix(string name)
		{
			if (!name.StartsWith(LinkPrefix))
			{
				return name;
			}

			return name.Substring(LinkPrefix.Length);
		}

		private bool IsLinkName(string name)
		{
			return name.StartsWith(LinkPrefix);
		}

		private Stream ReadToMemory(string path)
		{
			// Copies in 1024-byte chunks until ON returns 0, then rewinds so the caller reads from
			// the start.
			byte[] buffer = new byte[1024];
			JJ stream = null;
			try
			{
				stream = this.fileSystem.VN(path, UJ.ReadWrite, BJ.OpenOrCreate);
				MemoryStream memory = new MemoryStream();
				int read;
				while ((read = stream.ON(buffer, 0, buffer.Length)) != 0)
				{
					memory.Write(buffer, 0, read);
				}

				memory.Position = 0L;
				return memory;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				throw;
			}
			finally
			{
				if (stream != null)
				{
					((WJ)stream).TN(true);
				}
			}
		}

		private PJ ToItemAttributes(FileAttributes attributes)
		{
			// Starts with no flags and adds each PJ key whose FileAttributes value is set; for
			// example ReadOnly with Hidden gives PJ.ReadOnly with PJ.Hidden.
			return attributeMap.Aggregate(
				default(PJ),
				(result, pair) => attributes.HasFlag(pair.Value) ? result | pair.Key : result);
		}

		private void WriteContent(string path, Stream content)
		{
			byte[] buffer = new byte[1024];
			JJ stream = null;
			try
			{
				// Create mode is used, and the content stream is read to its end but not disposed
				// here.
				stream = this.fileSystem.VN(path, UJ.ReadWrite, BJ.Create);
				int read;
				while ((read = content.Read(buffer, 0, buffer.Length)) != 0)
				{
					stream.WN(buffer, 0, read);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				throw;
			}
			finally
			{
				if (stream != null)
				{
					((WJ)stream).TN(true);
				}
			}
		}

		private NJ GetLinkPath(NJ path)
		{
			string linkName = LinkPrefix + path.TN;
			return path.LN.EN(linkName);
		}

		private FileAttributes ToFileAttributes(FJ info)
		{
			return attributeMap.Aggregate(
				FileAttributes.Normal,
				(result, pair) => info.B.HasFlag(pair.Key) ? result | pair.Value : result);
		}

		/// <summary>
		/// For links the marker file's info is returned, so sizes, times and attributes of a link
		/// are those of its marker.
		/// </summary>
		private FJ GetInfo(NT node)
		{
			NJ path = node.XX;
			if (node.LX)
			{
				path = this.GetLinkPath(path);
			}

			return this.GetInfoByPath(YT.WN(path.UN));
		}

		private string GetFullPath(string path)
		{
			if (this.rootPath == string.Empty)
			{
				return path;
			}

			// For a drive root, any path that driveRoot starts with is answered with driveRoot
			// itself instead of a joined path.
			if (this.isDriveRoot && this.driveRoot.StartsWith(path))
			{
				return this.driveRoot;
			}

			// Root and path are joined with YT.KN and passed through YT.QN, as the constructor
			// does for rootPath.
			return YT.QN(YT.KN(new string[] { this.rootPath, path }));
		}

		private FJ GetInfoByPath(string path)
		{
			return this.fileSystem.UN(this.GetFullPath(YT.WN(path)));
		}

		private static bool IsFile(FJ info)
		{
			return info.U == GJ.File;
		}

		private static bool IsDirectory(FJ info)
		{
			return info.U == GJ.Directory;
		}
	}
}
