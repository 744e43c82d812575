/*
 * Acts as an original file system over a VirtualFileSystem. Each incoming path is resolved against
 * the path of the file system's root entity, then the call is forwarded to the same-named method.
 * Copy and Move resolve both paths the same way. GetCapabilities is forwarded with no path
 * mapping.
 */
using System;

namespace Rebex.FileSystem;

/// <summary>
/// Original file system which resolves every path against the root of an underlying file system.
/// </summary>
internal class RootedOriginalFileSystem : IOriginalFileSystem
{
	private readonly VirtualFileSystem m_fileSystem;
	private readonly ItemPath m_basePath;

	public RootedOriginalFileSystem(VirtualFileSystem fileSystem)
	{
		if (fileSystem == null)
		{
			throw new ArgumentNullException(nameof(fileSystem));
		}

		m_fileSystem = fileSystem;
		// The base path is captured once at construction, so later changes to the root are not
		// picked up.
		m_basePath = ((VfsEntity)((IRootProvider)m_fileSystem.Root).GetRoot()).Path;
	}

	public IOfsDirectory OpenDirectory(string path, string pattern)
	{
		string mappedPath = MapPath(path);
		return m_fileSystem.OpenDirectory(mappedPath, pattern);
	}

	public IOfsFile OpenFile(string path, OfsFileMode mode, OfsFileAccess access)
	{
		string mappedPath = MapPath(path);
		return m_fileSystem.OpenFile(mappedPath, mode, access);
	}

	public void CreateDirectory(string path)
	{
		string mappedPath = MapPath(path);
		m_fileSystem.CreateDirectory(mappedPath);
	}

	public void DeleteDirectory(string path)
	{
		string mappedPath = MapPath(path);
		m_fileSystem.DeleteDirectory(mappedPath);
	}

	public void DeleteFile(string path)
	{
		string mappedPath = MapPath(path);
		m_fileSystem.DeleteFile(mappedPath);
	}

	public OfsFileInfo GetFileInfo(string path)
	{
		string mappedPath = MapPath(path);
		return m_fileSystem.GetFileInfo(mappedPath);
	}

	public void SetFileInfo(string path, OfsFileInfo info)
	{
		string mappedPath = MapPath(path);
		m_fileSystem.SetFileInfo(mappedPath, info);
	}

	public void Copy(string sourcePath, string targetPath)
	{
		string mappedSource = MapPath(sourcePath);
		string mappedTarget = MapPath(targetPath);
		m_fileSystem.Copy(mappedSource, mappedTarget);
	}

	public void Move(string sourcePath, string targetPath)
	{
		string mappedSource = MapPath(sourcePath);
		string mappedTarget = MapPath(targetPath);
		m_fileSystem.Move(mappedSource, mappedTarget);
	}

	public OfsCapabilities GetCapabilities()
	{
		return m_fileSystem.GetCapabilities();
	}

	private string MapPath(string path)
	{
		// Every forwarded path passes through here; Path_Unified.Resolve combines it with the root
		// entity path captured in the constructor.
		return Path_Unified.Resolve(path, m_basePath);
	}
}
