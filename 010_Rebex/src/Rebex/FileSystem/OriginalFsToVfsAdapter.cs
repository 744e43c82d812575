/*
 * Maps virtual file system operations onto an IOriginalFileSystem by turning each virtual item
 * path into a local path, then through GetVFixedFile into a path under the configured original
 * root. Links have no native form here; each is stored as an ordinary file whose name starts with
 * LinkPrefix. Lookup, listing, delete, rename, move, stream and metadata calls therefore swap in
 * the prefixed path when the entity is a link. Metadata read from the original file system is
 * cached in each entity's user data and reused while it reports itself valid. IndirectStream
 * chooses between streaming file content directly and copying it into memory first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO;

namespace Rebex.FileSystem;

/// <summary>
/// Exposes an original file system as a virtual file system.
/// </summary>
internal class OriginalFsToVfsAdapter : VfsAdapterBase
{
	/// <summary>
	/// Name prefix that marks an original file as a stored link, e.g. the link "a.txt" is kept as
	/// "REBEX_VFS_LINK_a.txt" in the same directory.
	/// </summary>
	public const string LinkPrefix = "REBEX_VFS_LINK_";
	private const string c_exceptionSourceName = "OriginalFsToVfsAdapter";
	private readonly IOriginalFileSystem m_ofs;
	private readonly string m_root;
	/// <summary>
	/// Holds m_root after Path_Unified.CutDsEnd; it is set only when m_root ends with a directory
	/// separator.
	/// </summary>
	private string? m_useRoot;
	/// <summary>
	/// Set together with m_useRoot in CheckUseRoot; GetVFixedFile only consults m_useRoot when this
	/// is true.
	/// </summary>
	private bool m_useRootFileInRoot;
	/// <summary>
	/// Root directory entity, created once in the constructor and handed out by GetRootDirectory.
	/// </summary>
	private VfsDirectory? m_fs;
	private bool m_indirectStream;

	internal OriginalFsToVfsAdapter(string virtualRoot, string fsRoot, IOriginalFileSystem ofs, FileSystemStatistics? statistics, params VfsEntity[] entities)
		: base(virtualRoot, statistics, entities)
	{
		if (ofs == null)
		{
			throw new ArgumentNullException(nameof(ofs));
		}

		// An empty fsRoot leaves m_root empty, and GetVFixedFile then passes paths through
		// unchanged; otherwise the root is normalised to platform form.
		IndirectStream = false;
		m_root = String.IsNullOrEmpty(fsRoot) ? string.Empty : Path_Unified.ToPlatform(Path_Unified.EnsurePrefix(fsRoot));
		// Must follow the assignment of m_root, because CheckUseRoot reads it.
		CheckUseRoot();
		
		m_ofs = ofs;
		// Runs last so the root directory entity is built only after the adapter state is in
		// place; GetRootDirectory depends on m_fs being set here.
		CreateFsRoot();
	}
	
	internal OriginalFsToVfsAdapter(string virtualRoot, IOriginalFileSystem ofs, FileSystemStatistics? statistics): this(virtualRoot, string.Empty, ofs, statistics) { }

	public override string ToString()
	{
		return "GcFsAdapter";
	}

	/// <summary>
	/// Construct a new VFS adapter for a given original IO interface.
	/// </summary>
	/// <param name="virtualRoot">Virtual file system root.</param>
	/// <param name="ofs">Original file system adapter.</param>
	/// <param name="fsRoot">Original file system path to be mapped to virtual root.</param>
	/// <param name="statistics"></param>
	/// <returns>VFS adapter.</returns>
	public static OriginalFsToVfsAdapter FromOriginalIO(string virtualRoot, IOriginalFileSystem ofs, string fsRoot, FileSystemStatistics? statistics)
		=> new OriginalFsToVfsAdapter(virtualRoot, fsRoot, ofs, statistics);

	/// <summary>
	/// Construct a new VFS adapter for a given original IO interface.
	/// </summary>
	/// <param name="virtualRoot">Virtual file system root.</param>
	/// <param name="ofs">Original file system adapter.</param>
	/// <param name="fsRoot">Original file system path to be mapped to virtual root.</param>
	/// <returns>VFS adapter.</returns>
	public static OriginalFsToVfsAdapter FromOriginalIO(string virtualRoot, IOriginalFileSystem ofs, string fsRoot)
		=> FromOriginalIO(virtualRoot, ofs, fsRoot, null);
	
	/// <summary>
	/// Construct a new VFS adapter for a given physical path.
	/// </summary>
	/// <param name="virtualRoot">Virtual file system root.</param>
	/// <param name="physicalRoot">Root of physical file system path.</param>
	/// <returns>VFS adapter.</returns>
	public static OriginalFsToVfsAdapter FromLocalPath(string virtualRoot, string physicalRoot)
		=> new OriginalFsToVfsAdapter(virtualRoot, physicalRoot, new LocalDiskOriginalIO(), null);
	
	/// <summary>
	/// Construct a new VFS adapter backed by an in-memory original IO interface.
	/// </summary>
	/// <param name="virtualRoot">Virtual file system root.</param>
	/// <param name="physicalRoot">Original file system path to be mapped to virtual root.</param>
	/// <returns>VFS adapter.</returns>
	public static OriginalFsToVfsAdapter FromMemoryIO(string virtualRoot, string physicalRoot)
		=> new OriginalFsToVfsAdapter(virtualRoot, physicalRoot, new MemoryOriginalIO(), null);

	/// <summary>
	/// Gets or sets a value which indicates whether file content is read into memory before it is sent.
	/// </summary>
	/// <returns>False means files are streamed directly from the original file system.</returns>
	public bool IndirectStream
	{
		get => m_indirectStream;
		set => m_indirectStream = value;
	}

	protected override ItemAttributes GetAttributes(VfsEntity item)
	{
		var fso = GetFso(item);
		if (fso == null)
		{
			// Items that cannot be found in the original file system are reported as plain files.
			return new ItemAttributes(FileAttributes.Normal);
		}

		// base attributes for inodes
		FileAttributes attributes = fso.ItemType switch
		{
			ItemType.Directory => FileAttributes.Directory,
			_ => FileAttributes.Normal
		};

		// scan and add original attributes
		FileAttributes fsoAttrs = OfsUtil.ToAttributes(fso.Mode);

		// FileAttributes.Normal is meant to stand alone, so it is not OR-ed onto Directory; only
		// non-Normal original attributes are merged in.
		if (fsoAttrs == FileAttributes.Normal)
		{
			return new ItemAttributes(attributes);
		}

		attributes |= fsoAttrs;
		return new ItemAttributes(attributes);
	}

	protected override AdapterFeatures GetFeatures()
	{
		var features = base.GetFeatures();
		// Links are reported as unsupported on every platform except Windows, and case sensitivity
		// follows whatever the original file system reports.
		if (Platform.Current != PlatformKind.Windows)
		{
			features = features.WithLinks(false);
		}

		var capabilities = m_ofs.GetCapabilities();
		features = features.WithCaseSensitivity(capabilities.IsCaseSensitive);
		return features;
	}

	protected override ItemTimes GetItemTimes(VfsEntity item)
	{
		var fso = GetFso(item);
		if (fso != null)
		{
			return new ItemTimes(fso.CreationTime, fso.LastWriteTime, fso.LastAccessTime);
		}

		return new ItemTimes(null, null, null);
	}

	protected override VfsEntity OnCreateDirectory(VfsDirectory root, VfsDirectory newItem)
	{
		m_ofs.CreateDirectory(GetVFixedFile(Path_Unified.ToLocal(newItem.Path.Text)));
		return newItem;
	}

	protected override VfsEntity OnCreateFile(VfsDirectory root, VfsFile newFile)
	{
		((OfsHandle)m_ofs.OpenFile(GetVFixedFile(Path_Unified.ToLocal(newFile.Path.Text)), OfsFileMode.CreateNew, OfsFileAccess.ReadWrite)).Close(true);
		return newFile;
	}

	protected override VfsEntity OnCreateLink(VfsDirectory root, VfsLink newLink)
	{
		((OfsHandle)m_ofs.OpenFile(GetVFixedFile(Path_Unified.ToLocal(GetLinkPath(newLink.Path).Text)), OfsFileMode.CreateNew, OfsFileAccess.ReadWrite)).Close(true);
		return newLink;
	}

	protected override VfsEntity? OnFindItem(string name, VfsDirectory parent)
	{
		// The plain path is tried first and the prefixed link path second, so for "a.txt" a real
		// "a.txt" shadows a stored "REBEX_VFS_LINK_a.txt".
		var path = parent.Path.GetChild(name);
		var fso = GetFso(path.Text);
		bool isLink = false;

		if (fso == null)
		{
			isLink = true;
			fso = GetFso(GetLinkPath(path).Text);
		}

		if (fso != null)
		{
			return ItemFromFso(name, parent, isLink, fso);
		}

		return null;
	}

	protected override IEnumerable<VfsEntity> OnGetItems(VfsDirectory dir, ItemFilter filter)
	{
		IOfsDirectory? listing = null;
		try
		{
			// The root directory is listed through GetRootPath instead of its converted text.
			string path = dir.Path.IsRoot ? dir.Path.GetRootPath() : Path_Unified.ToLocal(dir.Path.Text);
			listing = m_ofs.OpenDirectory(GetVFixedFile(path), string.Empty);

			// Entries are produced lazily, one per yield. The finally block closes the listing
			// when enumeration ends or the enumerator is disposed, including when a caller stops
			// early.
			OfsFileInfo? item = listing.Next();
			while (item != null)
			{
				string orgName = item.Name;
				string name = orgName;
				bool isLink = false;
				// Listed names carrying LinkPrefix surface as links under the stripped name, e.g.
				// "REBEX_VFS_LINK_a" becomes link "a".
				if (IsLinkName(orgName))
				{
					isLink = true;
					name = StripLinkPrefix(orgName);
				}

				if (Matches(filter, item, isLink))
				{
					yield return ItemFromFso(name, dir, isLink, item)!;
				}

				item = listing.Next();
			}
		}
		finally
		{
			if (listing != null)
			{
				((OfsHandle)listing).Close(true);
			}
		}
	}

	protected override VfsEntity OnDelete(VfsEntity item)
	{
		// Links are checked first because a link is deleted as the prefixed file; a non-file,
		// non-link entity is removed as a directory.
		if (item.IsLink)
		{
			var linkPath = GetLinkPath(item.Path);
			m_ofs.DeleteFile(GetVFixedFile(Path_Unified.ToLocal(linkPath.Text)));
		}
		else if (item.IsFile)
		{
			m_ofs.DeleteFile(GetVFixedFile(Path_Unified.ToLocal(item.Path.Text)));
		}
		else
		{
			m_ofs.DeleteDirectory(GetVFixedFile(Path_Unified.ToLocal(item.Path.Text)));
		}

		return item;
	}

	protected override bool OnCheckEntityExistence(VfsEntity item)
	{
		// The root is reported as existing without querying the original file system.
		if (item.Path.Equals(RootPath))
		{
			return true;
		}

		return GetFso(item) != null;
	}

	protected override long OnGetFileLength(VfsEntity item)
	{
		var fso = GetFso(item);
		if (fso == null)
		{
			// A missing item reports a length of zero rather than failing.
			return 0;
		}

		return fso.Length;
	}

	protected override SendStreamResult OnSendStream(VfsEntity item, DataStreamOptions options)
	{
		if (item.IsDirectory)
		{
			return SendStreamResult.CreateForNull();
		}

		var itemPath = item.Path;
		if (item.IsLink)
		{
			itemPath = GetLinkPath(itemPath);
		}

		string path = GetVFixedFile(Path_Unified.ToLocal(itemPath.Text));

		Stream? stream = null;
		try
		{
			// With IndirectStream the whole file is copied into memory and the original handle is
			// closed before sending; otherwise OfsUtil.OpenStream opens the file, passing
			// options.ProcessLength.
			stream = IndirectStream ? GetIndirectStream(path) : OfsUtil.OpenStream(m_ofs, path, options.ProcessLength);
		}
		catch (Exception)
		{
			throw;
		}

		return SendStreamResult.Create(stream);
	}

	protected override VfsDirectory GetRootDirectory()
	{
		return m_fs!;
	}

	protected override VfsEntity OnRenameItem(VfsEntity item, string newName)
	{
		var sourcePath = item.Path;
		// The rename stays in the same parent directory. For a link, both the source and target
		// names get LinkPrefix, so the stored file keeps its link marking.
		var targetPath = sourcePath.Parent.GetChild(newName);

		if (item.IsLink)
		{
			sourcePath = GetLinkPath(sourcePath);
			targetPath = GetLinkPath(targetPath);
		}

		m_ofs.Move(GetVFixedFile(Path_Unified.ToLocal(sourcePath.Text)), GetVFixedFile(Path_Unified.ToLocal(targetPath.Text)));

		// A new entity with the original entity data replaces the renamed one; the caller receives
		// it instead of the old item.
		return NewEntity(item.EntityType, newName, (VfsDirectory)item.Parent, GetEntityData(item));
	}

	protected override VfsEntity OnMoveItem(VfsEntity item, VfsEntity target)
	{
		// Moves onto a link target, moves of items owned by another adapter, and moves of items
		// whose adapter is InnerAdapter are all left to the base implementation; only the rest
		// become a direct Move in the original file system.
		if (target.IsLink || (object)item.Adapter != this || (object)item.Adapter == InnerAdapter)
		{
			return base.OnMoveItem(item, target);
		}

		var sourcePath = item.Path;
		var targetPath = target.Path.GetChild(item.Name);

		if (item.IsLink)
		{
			sourcePath = GetLinkPath(sourcePath);
			targetPath = GetLinkPath(targetPath);
		}

		m_ofs.Move(GetVFixedFile(Path_Unified.ToLocal(sourcePath.Text)), GetVFixedFile(Path_Unified.ToLocal(targetPath.Text)));

		return NewEntity(item.EntityType, item.Name, (VfsDirectory)target, GetEntityData(item));
	}

	protected override VfsEntity OnReceiveStream(VfsEntity item, SendStreamResult content)
	{
		if (item.IsDirectory)
		{
			return item;
		}

		var itemPath = item.Path;
		if (item.IsLink)
		{
			itemPath = GetLinkPath(itemPath);
		}

		// WriteFile truncates the target before writing, so received content replaces the old
		// content rather than being appended.
		WriteFile(GetVFixedFile(Path_Unified.ToLocal(itemPath.Text)), content.GetStream());
		return item;
	}

	protected override VfsEntity OnSetItemAttributes(VfsEntity item, ItemAttributes attributes)
	{
		var fileInfo = GetFso(item);
		var mode = OfsUtil.ToMode(attributes.FileAttributes);
		// Only the mode changes; type, name, length and the three times are copied from the
		// current metadata.
		OfsFileInfo processFileInfo = new(fileInfo!.ItemType, mode, fileInfo.Name, fileInfo.Length, fileInfo.CreationTime, fileInfo.LastWriteTime, fileInfo.LastAccessTime);

		m_ofs.SetFileInfo(GetVFixedFile(Path_Unified.ToLocal((item.IsLink ? GetLinkPath(item.Path) : item.Path).Text)), processFileInfo);
		return item;
	}

	protected override VfsEntity OnSetItemTime(VfsEntity item, ItemTimes timeInfo)
	{
		var fileInfo = GetFso(item);
		// Keeps type, mode, name and length, and replaces all three times with the supplied
		// values, including any that are null.
		OfsFileInfo processFileInfo = new(fileInfo!.ItemType, fileInfo.Mode, fileInfo.Name, fileInfo.Length, timeInfo.CreationTime, timeInfo.LastWriteTime, timeInfo.LastAccessTime);

		m_ofs.SetFileInfo(GetVFixedFile(Path_Unified.ToLocal((item.IsLink ? GetLinkPath(item.Path) : item.Path).Text)), processFileInfo);
		return item;
	}

	private void CheckUseRoot()
	{
		// Example: m_root "/data/" gives m_useRoot "/data" and turns on the m_useRootFileInRoot
		// path in GetVFixedFile.
		if (m_root.EndsWith(Path_Unified.DirectorySeparator))
		{
			m_useRootFileInRoot = true;
			m_useRoot = Path_Unified.CutDsEnd(m_root);
		}
	}

	private void CreateFsRoot()
	{
		m_fs = new VfsRootDirectory(RootLocation, null, this, null, true, null, null);
	}

	private void SaveItemInfo(VfsEntity item)
	{
		OfsFileInfo fileInfo = new(item.IsDirectory ? ItemType.Directory : ItemType.File, OfsUtil.ToMode(item.Attributes.FileAttributes), item.Name, null, item.Times.CreationTime, item.Times.LastWriteTime, item.Times.LastAccessTime);
		m_ofs.SetFileInfo(GetVFixedFile(Path_Unified.ToLocal(item.Path.Text)), fileInfo);
	}

	private VfsEntity? ItemFromFso(string name, VfsDirectory parent, bool isLink, OfsFileInfo fso)
	{
		if (isLink)
		{
			// A link entity carries a null link-data entry next to the cached metadata.
			var linkData = new ItemData();
			linkData.Add(c_itemLinkData, null);
			linkData.Add(c_itemUserData, fso);
			return this.NewLink(name, parent, linkData);
		}

		var data = new ItemData();
		data.Add(c_itemUserData, fso);

		if (IsDirectory(fso))
		{
			return NewDirectory(name, parent, data);
		}

		// Metadata that is neither a directory nor a file yields no entity.
		return IsFile(fso) ? NewFile(name, parent, data) : null;
	}

	private bool Matches(ItemFilter filter, OfsFileInfo fso, bool isLink)
	{
		// The two reserved names are hidden from every listing, compared without regard to case.
		if (fso.Name.Equals(c_reservedName1, StringComparison.OrdinalIgnoreCase))
		{
			return false;
		}

		if (fso.Name.Equals(c_reservedName2, StringComparison.OrdinalIgnoreCase))
		{
			return false;
		}

		// The checks run in order: directories match on the Directories flag even when stored as
		// links, links then match on Links, and only non-link files are tested against Files.
		if (fso.ItemType == ItemType.Directory && (filter & ItemFilter.Directories) != 0)
		{
			return true;
		}

		if (isLink && (filter & ItemFilter.Links) != 0)
		{
			return true;
		}

		if (!isLink && fso.ItemType == ItemType.File)
		{
			return (filter & ItemFilter.Files) != 0;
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

	private Stream GetIndirectStream(string path)
	{
		// Copies in 1024-byte chunks into a MemoryStream and rewinds it to position 0 so the
		// caller reads from the start.
		byte[] buffer = new byte[1024];
		IOfsFile? file = null;
		try
		{
			file = m_ofs.OpenFile(path, OfsFileMode.Open, OfsFileAccess.Read);
			MemoryStream memory = new MemoryStream();
			int read;
			while ((read = file.Read(buffer, 0, buffer.Length)) != 0)
			{
				memory.Write(buffer, 0, read);
			}

			memory.Position = 0;
			return memory;
		}
		catch (Exception)
		{
			throw;
		}
		finally
		{
			if (file != null)
			{
				((OfsHandle)file).Close(true);
			}
		}
	}

	private void WriteFile(string path, Stream stream)
	{
		IOfsFile? file = null;
		try
		{
			file = m_ofs.OpenFile(path, OfsFileMode.Truncate, OfsFileAccess.Write);
			// An empty source only sets the length to zero on the already truncated file, without
			// entering the copy loop.
			if (IsEmpty(stream, file))
			{
				((OfsHandle)file).SetInfo(new OfsFileInfo(null, null, null, 0L, null, null, null));
				return;
			}

			int read = 0;
			byte[] buffer = new byte[1024];
			while ((read = stream.Read(buffer, 0, buffer.Length)) != 0)
			{
				file.Write(buffer, 0, read);
			}
		}
		catch (Exception)
		{
			throw;
		}
		finally
		{
			if (file != null)
			{
				((OfsHandle)file).Close(true);
			}
		}
	}

	private bool IsEmpty(Stream stream, IOfsFile file)
	{
		// Reads Stream.Length, so the received stream must support it; non-seekable .NET streams
		// throw NotSupportedException here.
		return stream.Length == 0;
	}

	private ItemPath GetLinkPath(ItemPath path)
	{
		// Example: "/docs/a.txt" becomes "/docs/REBEX_VFS_LINK_a.txt".
		string name = path.Name;
		string linkName = LinkPrefix + name;
		return path.Parent.GetChild(linkName);
	}

	private OfsFileInfo? GetFso(VfsEntity item)
	{
		// Cached metadata is reused only while it reports IsValid; otherwise it is fetched again.
		if (item.UserData.TryGetValue(c_itemUserData, out object? itemData))
		{
			var cached = itemData as OfsFileInfo;
			if (cached!.IsValid)
			{
				return cached;
			}
		}

		var path = item.Path;
		if (item.IsLink)
		{
			path = GetLinkPath(path);
		}

		var fso = GetFso(Path_Unified.ToLocal(path.Text));
		// Only found items are cached, so a missing item is queried again on every call.
		if (fso != null)
		{
			item.UserData[c_itemUserData] = fso;
		}

		return fso;
	}

	private string GetVFixedFile(string file)
	{
		if (m_root == string.Empty)
		{
			return file;
		}
		else if (m_useRootFileInRoot)
		{
			// When m_useRoot starts with the given path, the trimmed root itself is returned, e.g.
			// m_useRoot "/data" and file "/" give "/data"; every other path is combined with
			// m_root.
			if (m_useRoot!.StartsWith(file))
			{
				return m_useRoot;
			}
		}

		return Path_Unified.ToPlatform(Path_Unified.Combine(m_root, file));
	}

	private OfsFileInfo? GetFso(string path)
	{
		return m_ofs.GetFileInfo(GetVFixedFile(Path_Unified.ToLocal(path)));
	}

	private static bool IsFile(OfsFileInfo fileInfo)
	{
		return fileInfo.ItemType == ItemType.File;
	}

	private static bool IsDirectory(OfsFileInfo fileInfo)
	{
		return fileInfo.ItemType == ItemType.Directory;
	}
}
