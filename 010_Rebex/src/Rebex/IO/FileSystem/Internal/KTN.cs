/*
 * Exposes a Rebex.IO.U store as a node tree. Each override turns a node into a string path, maps
 * it under an optional root with ToFullPath, and calls the matching store operation. Links have no
 * native form in the store: a link named "x" is kept as a sibling file named NH + "x", and
 * lookups, listings, renames, deletes, content and info calls use that prefixed path when the node
 * is a link. Item info from the store is converted to and from FileAttributes through one static
 * map. Content reads return either a live store stream or, with EnableDuplicateStreams, a full
 * in-memory copy.
 */
namespace Rebex.IO.FileSystem.Internal
{
	internal class KTN : ITN
	{
		/// <summary>
		/// Prefix that marks the sibling file standing for a link; a name without it is an ordinary
		/// item.
		/// </summary>
		public const string NH = "REBEX_VFS_LINK_";

		private const string CurrentDirectoryName = ".";

		private const string ParentDirectoryName = "..";

		private const string DriveSeparator = ":";

		/// <summary>
		/// ToFileAttributes and ToItemAttributes both use this map, so only these six flags cross
		/// between the two enums; Directory, Normal and any other flag are dropped.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<Rebex.IO.CG, System.IO.FileAttributes> AttributeMap;

		private readonly Rebex.IO.U fileSystem;

		private readonly string rootPath;

		/// <summary>
		/// Set by InitializeDriveRoot only when rootPath ends with ":"; otherwise isDriveRoot stays
		/// false and driveRootPath stays null.
		/// </summary>
		private string driveRootPath;

		private bool isDriveRoot;

		private XN rootNode;

		private bool enableDuplicateStreams;

		static KTN()
		{
			AttributeMap = new System.Collections.Generic.Dictionary<Rebex.IO.CG, System.IO.FileAttributes>();
			AttributeMap[Rebex.IO.CG.Archive] = System.IO.FileAttributes.Archive;
			AttributeMap[Rebex.IO.CG.Hidden] = System.IO.FileAttributes.Hidden;
			AttributeMap[Rebex.IO.CG.ReadOnly] = System.IO.FileAttributes.ReadOnly;
			AttributeMap[Rebex.IO.CG.ReparsePoint] = System.IO.FileAttributes.ReparsePoint;
			AttributeMap[Rebex.IO.CG.SparseFile] = System.IO.FileAttributes.SparseFile;
			AttributeMap[Rebex.IO.CG.System] = System.IO.FileAttributes.System;
		}

		internal KTN(string name, string root, Rebex.IO.U fileSystem, VMM settings, params HN[] children)
			: base(name, settings, children)
		{
			if (fileSystem == null){
				throw new System.ArgumentNullException("fileSystem");
			}
			// Content reads start out returning live store streams rather than memory copies.
			EnableDuplicateStreams = false;
			// A null or empty root becomes string.Empty, which makes ToFullPath return paths
			// unchanged; rootPath must be assigned before InitializeDriveRoot, which reads it.
			rootPath = ((string.IsNullOrEmpty(root) ? string.Empty : Rebex.IO.FileSystem.Internal.LN.EZ(Rebex.IO.FileSystem.Internal.LN.NZ(root))));
			InitializeDriveRoot();
			this.fileSystem = fileSystem;
			CreateRootNode();
		}

		internal KTN(string name, Rebex.IO.U fileSystem, VMM settings)
			:this(name, string.Empty, fileSystem, settings, new HN[0])
		{
		}

		public static KTN FLE(string name, Rebex.IO.U fileSystem, string root, VMM settings)
		{
			return new KTN(name, root, fileSystem, settings, new HN[0]);
		}

		/// <summary>
		/// Same as the four-argument FLE, with null settings.
		/// </summary>
		public static KTN FLE(string name, Rebex.IO.U fileSystem, string root)
		{
			return FLE(name, fileSystem, root, null);
		}

		/// <summary>
		/// KLE and SLE differ only in the store instance they create, BZ or GY.
		/// </summary>
		public static KTN KLE(string name, string root)
		{
			return new KTN(name, root, new Rebex.IO.BZ(), null, new HN[0]);
		}

		public static KTN SLE(string name, string root)
		{
			return new KTN(name, root, new Rebex.IO.GY(), null, new HN[0]);
		}

		public bool EnableDuplicateStreams
		{
			get{
				return enableDuplicateStreams;
			}
			set{
				enableDuplicateStreams = value;
			}
		}

		protected override Rebex.IO.FileSystem.NodeAttributes MA(HN node)
		{
			// With no info from the store, Normal is reported. Otherwise Directory or Normal comes
			// from the item type and the mapped flags are ORed in; when none are mapped,
			// ToFileAttributes returns exactly Normal and the type value is returned on its own.
			Rebex.IO.VG info = GetItemInfo(node);
			if (info == null){
				return new Rebex.IO.FileSystem.NodeAttributes(System.IO.FileAttributes.Normal);
			}
			System.IO.FileAttributes attributes = ((info.J == Rebex.IO.DG.Directory) ? System.IO.FileAttributes.Directory : System.IO.FileAttributes.Normal);
			System.IO.FileAttributes itemAttributes = ToFileAttributes(info);
			if (itemAttributes == System.IO.FileAttributes.Normal){
				return new Rebex.IO.FileSystem.NodeAttributes(attributes);
			}
			attributes |= itemAttributes;
			return new Rebex.IO.FileSystem.NodeAttributes(attributes);
		}

		protected override JN RA()
		{
			JN capabilities = base.RA();
			// The M capability is switched off unless RFE.MountFileSystemCapabilityValue equals
			// RMM.M.
			if (RFE.MountFileSystemCapabilityValue != RMM.M){
				capabilities = capabilities.M(false);
			}
			return capabilities;
		}

		protected override Rebex.IO.FileSystem.NodeTimeInfo YA(HN node)
		{
			Rebex.IO.VG info = GetItemInfo(node);
			if (info != null){
				return new Rebex.IO.FileSystem.NodeTimeInfo(new System.Nullable<System.DateTime>(info.ZE), new System.Nullable<System.DateTime>(info.NE), new System.Nullable<System.DateTime>(info.GE));
			}
			// A missing item reports all three times as null.
			return new Rebex.IO.FileSystem.NodeTimeInfo(default(System.Nullable<System.DateTime>), default(System.Nullable<System.DateTime>), default(System.Nullable<System.DateTime>));
		}

		protected override HN UA(XN parent, XN directory)
		{
			// Creates the directory in the store and returns the same node object it was given.
			fileSystem.AE(ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE(((HN)directory).UG.OE)));
			return directory;
		}

		protected override HN IA(XN parent, FN file)
		{
			// The item is opened with CreateNew and released straight away, leaving an empty file
			// in the store.
			Rebex.IO.L stream = fileSystem.WE(ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE(((HN)file).UG.OE)), Rebex.IO.AG.CreateNew, Rebex.IO.LG.ReadWrite);
			((Rebex.IO.Q)stream).UE(true);
			return file;
		}

		protected override HN HA(XN parent, KN link)
		{
			// Only the NH-prefixed marker file is created; nothing is written into it.
			Rebex.IO.L stream = fileSystem.WE(ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE(GetLinkPath(((HN)link).UG).OE)), Rebex.IO.AG.CreateNew, Rebex.IO.LG.ReadWrite);
			((Rebex.IO.Q)stream).UE(true);
			return link;
		}

		protected override HN XA(string name, XN parent)
		{
			// The plain name is tried first; only when the store reports no item is the
			// NH-prefixed sibling tried, and a hit there becomes a link node. Example: "a.txt"
			// missing but "REBEX_VFS_LINK_a.txt" present yields a link node named "a.txt". Null
			// when neither exists.
			RN path = ((HN)parent).UG.VE(name);
			Rebex.IO.VG info = GetItemInfoByPath(path.OE);
			bool isLink = false;
			if (info == null){
				isLink = true;
				RN linkPath = GetLinkPath(path);
				info = GetItemInfoByPath(linkPath.OE);
			}
			if (info != null){
				return CreateNode(name, parent, isLink, info);
			}
			return null;
		}

		protected override System.Collections.Generic.IEnumerable<HN> FA(XN parent, Rebex.IO.FileSystem.NodeType nodeType)
		{
			// Lazy iterator: the store listing is opened on the first MoveNext and released in the
			// finally block when enumeration ends or the enumerator is disposed, so callers must
			// finish or dispose it.
			Rebex.IO.PG listing = null;
			try{
				RN directoryPath = ((HN)parent).UG;
				string path;
				// directoryPath.AE decides whether PZ() or LN.XE of OE is listed.
				if (!directoryPath.AE){
					path = Rebex.IO.FileSystem.Internal.LN.XE(((HN)parent).UG.OE);
				}
				else{
					path = directoryPath.PZ();
				}
				listing = fileSystem.QE(ToFullPath(path), string.Empty);
				Rebex.IO.VG info = listing.KE();
				while (info != null){
					string name = info.PE;
					string nodeName = info.PE;
					bool isLink = false;
					// Prefixed entries are reported under the stripped name and flagged as links,
					// so the marker file never appears as itself.
					if (IsLinkName(name)){
						isLink = true;
						nodeName = GetLinkTargetName(name);
					}
					// IsListed passes only directories, links and files, and CreateNode builds a
					// node for each of these, so no null is yielded.
					if (IsListed(nodeType, info, isLink)){
						yield return CreateNode(nodeName, parent, isLink, info);
					}
					info = listing.KE();
				}
			}
			finally{
				if (listing != null){
					((Rebex.IO.Q)listing).UE(true);
				}
			}
		}

		protected override HN KA(HN node)
		{
			// A link node deletes its marker file through OE, the same call used when XG is set;
			// every other node goes through LE.
			if (node.FG){
				RN linkPath = GetLinkPath(node.UG);
				fileSystem.OE(ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE(linkPath.OE)));
			}
			else if (node.XG){
				fileSystem.OE(ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE(node.UG.OE)));
			}
			else{
				fileSystem.LE(ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE(node.UG.OE)));
			}
			return node;
		}

		protected override bool SA(HN node)
		{
			// A node whose UG equals VW counts as existing without asking the store.
			if (node.UG.Equals(VW)){
				return true;
			}
			Rebex.IO.VG info = GetItemInfo(node);
			return info != null;
		}

		protected override long QA(HN node)
		{
			Rebex.IO.VG info = GetItemInfo(node);
			// A missing item reports size 0.
			if (info == null){
				return 0L;
			}
			return info.EE;
		}

		protected override Rebex.IO.FileSystem.NodeContent WA(HN node, Rebex.IO.FileSystem.NodeContentParameters contentParameters)
		{
			// When HG is set, NodeContent.PE() is returned without opening anything in the store.
			if (node.HG){
				return Rebex.IO.FileSystem.NodeContent.PE();
			}
			RN path = node.UG;
			if (node.FG){
				path = GetLinkPath(path);
			}
			string fullPath = ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE(path.OE));
			System.IO.Stream stream = null;
			try{
				// With EnableDuplicateStreams the whole item is copied into memory and the store
				// stream is released before returning; otherwise WDN.IE supplies the stream.
				// Failures are traced and rethrown unchanged.
				stream = ((EnableDuplicateStreams ? ReadToMemory(fullPath) : WDN.IE(fileSystem, fullPath)));
			}
			catch (System.Exception ex){
				System.Diagnostics.Trace.WriteLine(ex);
				throw;
			}
			return Rebex.IO.FileSystem.NodeContent.CreateImmediateWriteContent(stream);
		}

		protected override XN AA()
		{
			return rootNode;
		}

		protected override HN LA(HN node, string newName)
		{
			RN path = node.UG;
			// The new path keeps the KE of the old UG and replaces only the last part with
			// newName; for a link both sides get the NH prefix so the marker file is what gets
			// renamed.
			RN newPath = path.KE.VE(newName);
			if (node.FG){
				path = GetLinkPath(path);
				newPath = GetLinkPath(newPath);
			}
			fileSystem.VE(ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE(path.OE)), ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE(newPath.OE)));
			// A new node is built for the new name instead of changing the old one.
			return NA(node.IG, newName, (XN)node.ParentNode, FL(node));
		}

		protected override HN OA(HN node, Rebex.IO.FileSystem.NodeContent content)
		{
			// HG nodes are returned untouched, matching how WA treats them on read.
			if (node.HG){
				return node;
			}
			RN path = node.UG;
			if (node.FG){
				path = GetLinkPath(path);
			}
			WriteContent(ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE(path.OE)), content.GetStream());
			return node;
		}

		protected override HN DA(HN node, Rebex.IO.FileSystem.NodeAttributes attributes)
		{
			Rebex.IO.VG info = GetItemInfo(node);
			// Only the attributes change: type, name, size and the three times are copied from the
			// current info before CE writes the record back, and ToItemAttributes keeps only
			// mapped flags.
			Rebex.IO.CG itemAttributes = ToItemAttributes(attributes.FileAttributes);
			Rebex.IO.VG newInfo = new Rebex.IO.VG(new System.Nullable<Rebex.IO.DG>(info.J), new System.Nullable<Rebex.IO.CG>(itemAttributes), info.PE, new System.Nullable<long>(info.EE), new System.Nullable<System.DateTime>(info.ZE), new System.Nullable<System.DateTime>(info.GE), new System.Nullable<System.DateTime>(info.NE));
			fileSystem.CE(ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE((node.FG ? GetLinkPath(node.UG) : node.UG).OE)), newInfo);
			return node;
		}

		protected override HN TA(HN node, Rebex.IO.FileSystem.NodeTimeInfo timeInfo)
		{
			Rebex.IO.VG info = GetItemInfo(node);
			// Same rebuild as DA, but the current attributes are kept and the three times come
			// from timeInfo.
			Rebex.IO.VG newInfo = new Rebex.IO.VG(new System.Nullable<Rebex.IO.DG>(info.J), new System.Nullable<Rebex.IO.CG>(info.B), info.PE, new System.Nullable<long>(info.EE), new System.Nullable<System.DateTime>(timeInfo.CreationTime), new System.Nullable<System.DateTime>(timeInfo.LastWriteTime), new System.Nullable<System.DateTime>(timeInfo.LastAccessTime));
			fileSystem.CE(ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE((node.FG ? GetLinkPath(node.UG) : node.UG).OE)), newInfo);
			return node;
		}

		private void InitializeDriveRoot()
		{
			// Only a root ending with ":" counts as a drive root; LN.TE derives the path
			// ToFullPath returns for it.
			if (!rootPath.EndsWith(DriveSeparator)){
				return;
			}
			isDriveRoot = true;
			driveRootPath = Rebex.IO.FileSystem.Internal.LN.TE(rootPath);
		}

		private void CreateRootNode()
		{
			// Built once in the constructor; AA returns this same instance every time.
			rootNode = new QVN(Protocol, null, this, null, true, null, null);
		}

		private HN CreateNode(string name, XN parent, bool isLink, Rebex.IO.VG info)
		{
			if (isLink){
				EN parameters = new EN();
				// Link nodes get AN set to null in their parameters, and the item type in info is
				// not consulted.
				parameters.EE(AN, (object)null);
				return WK(name, parent, parameters);
			}
			if (IsDirectory(info)){
				return LK(name, parent, new EN());
			}
			// Items that are neither directory nor file produce no node.
			if (!IsFile(info)){
				return null;
			}
			return AK(name, parent, new EN());
		}

		private bool IsListed(Rebex.IO.FileSystem.NodeType nodeType, Rebex.IO.VG info, bool isLink)
		{
			// "." and ".." entries are always skipped, compared ordinally ignoring case.
			if (info.PE.Equals(CurrentDirectoryName, System.StringComparison.OrdinalIgnoreCase)){
				return false;
			}
			if (info.PE.Equals(ParentDirectoryName, System.StringComparison.OrdinalIgnoreCase)){
				return false;
			}
			// A directory passes when Directory is requested and a link when Link is requested;
			// otherwise only a non-link file passes, and only with File requested. Example: a link
			// whose marker is a file, listed with File alone, is excluded.
			if (info.J != Rebex.IO.DG.Directory || !nodeType.HasFlag(Rebex.IO.FileSystem.NodeType.Directory)){
				if (!isLink || !nodeType.HasFlag(Rebex.IO.FileSystem.NodeType.Link)){
					return !isLink && info.J == Rebex.IO.DG.File && nodeType.HasFlag(Rebex.IO.FileSystem.NodeType.File);
				}
			}
			return true;
		}

		private string GetLinkTargetName(string name)
		{
			// Example: "REBEX_VFS_LINK_a.txt" becomes "a.txt"; names without the prefix come back
			// unchanged.
			if (!name.StartsWith(NH)){
				return name;
			}
			return name.Substring(NH.Length);
		}

		private bool IsLinkName(string name)
		{
			return name.StartsWith(NH);
		}

		private System.IO.Stream ReadToMemory(string path)
		{
			// Copies in 1024-byte chunks until HE returns 0, then rewinds the memory stream so the
			// caller reads from the start; the store stream is released in the finally block
			// whether or not the copy failed.
			byte[] buffer = new byte[1024];
			Rebex.IO.L stream = null;
			try{
				stream = fileSystem.WE(path, Rebex.IO.AG.Open, Rebex.IO.LG.Read);
				System.IO.MemoryStream memory = new System.IO.MemoryStream();
				int read = 0;
				while ((read = stream.HE(buffer, 0, buffer.Length)) != 0){
					memory.Write(buffer, 0, read);
				}
				memory.Position = 0L;
				return memory;
			}
			catch (System.Exception ex){
				System.Diagnostics.Trace.WriteLine(ex);
				throw;
			}
			finally{
				if (stream != null){
					((Rebex.IO.Q)stream).UE(true);
				}
			}
		}

		private Rebex.IO.CG ToItemAttributes(System.IO.FileAttributes attributes)
		{
			// Folds the map starting from no flags, adding each CG flag whose FileAttributes
			// counterpart is set. Example: ReadOnly | Hidden | Directory gives CG.ReadOnly |
			// CG.Hidden, and Directory is lost because it has no entry.
			return System.Linq.Enumerable.Aggregate(AttributeMap, default(Rebex.IO.CG), (result, pair) => attributes.HasFlag(pair.Value) ? result | pair.Key : result);
		}

		private void WriteContent(string path, System.IO.Stream source)
		{
			// Copies source from its current position in 1024-byte chunks; source is not disposed
			// here, while the store stream is released in the finally block.
			byte[] buffer = new byte[1024];
			Rebex.IO.L stream = null;
			try{
				try{
					// Opens with Create rather than Open, so any previous content is replaced.
					stream = fileSystem.WE(path, Rebex.IO.AG.Create, Rebex.IO.LG.Write);
					int read = 0;
					while ((read = source.Read(buffer, 0, buffer.Length)) != 0){
						stream.XE(buffer, 0, read);
					}
				}
				catch (System.Exception ex){
					System.Diagnostics.Trace.WriteLine(ex);
					throw;
				}
			}
			finally{
				if (stream != null){
					((Rebex.IO.Q)stream).UE(true);
				}
			}
		}

		private RN GetLinkPath(RN path)
		{
			// Prepends NH to path.UE and resolves the result under path.KE, giving the sibling
			// marker. Example: UE "a.txt" becomes "REBEX_VFS_LINK_a.txt" under the same KE.
			string name = path.UE;
			string linkName = NH + name;
			RN parentPath = path.KE;
			return parentPath.VE(linkName);
		}

		private System.IO.FileAttributes ToFileAttributes(Rebex.IO.VG info)
		{
			System.IO.FileAttributes attributes;
			// Starts from Normal and ORs in the counterpart of each CG flag set in info.B; with no
			// mapped flags the result stays exactly Normal, which MA checks for.
			attributes = System.Linq.Enumerable.Aggregate(AttributeMap, System.IO.FileAttributes.Normal, (result, pair) => info.B.HasFlag(pair.Key) ? result | pair.Value : result);
			return attributes;
		}

		private Rebex.IO.VG GetItemInfo(HN node)
		{
			// Link nodes are looked up by their marker path; callers treat a null result as a
			// missing item.
			RN path = node.UG;
			if (node.FG){
				path = GetLinkPath(path);
			}
			return GetItemInfoByPath(Rebex.IO.FileSystem.Internal.LN.XE(path.OE));
		}

		private string ToFullPath(string path)
		{
			// With no root, paths pass through unchanged.
			if (rootPath == string.Empty){
				return path;
			}
			// On a drive root, any path that driveRootPath begins with, including the empty
			// string, maps to driveRootPath itself instead of being joined.
			if (isDriveRoot && driveRootPath.StartsWith(path)){
				return driveRootPath;
			}
			string[] parts = new string[2];
			parts[0] = rootPath;
			parts[1] = path;
			// Otherwise rootPath and path are joined by LN.WE and passed through LN.EZ, the same
			// step the constructor applies to the root.
			return Rebex.IO.FileSystem.Internal.LN.EZ(Rebex.IO.FileSystem.Internal.LN.WE(parts));
		}

		private Rebex.IO.VG GetItemInfoByPath(string path)
		{
			// Returns what the store's DE gives for the mapped path; every caller here reads null
			// as no item.
			Rebex.IO.VG info = fileSystem.DE(ToFullPath(Rebex.IO.FileSystem.Internal.LN.XE(path)));
			return info;
		}

		private static bool IsFile(Rebex.IO.VG info)
		{
			return info.J == Rebex.IO.DG.File;
		}

		private static bool IsDirectory(Rebex.IO.VG info)
		{
			return info.J == Rebex.IO.DG.Directory;
		}
	}
}
