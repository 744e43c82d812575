// Written from its callers (Users/User.cs, the user verbs, the path mapping readers and validators, the path authorizer garrito.siejz): a virtual
// folder of a user mapped to a physical folder, with the access granted there.
using System;

namespace Rebex.SftpServer.Config.RuntimeConfig;

/// <summary>
/// Maps a virtual path of a user to a physical path, with the access rights granted there.
/// </summary>
public class PathMapping
{
	public PathMapping()
	{
	}

	public PathMapping(string virtualPath, string physicalPath, FileAccessRights fileAccess)
	{
		VirtualPath = virtualPath;
		PhysicalPath = physicalPath;
		FileAccess = fileAccess;
	}

	public string VirtualPath { get; set; }

	public string PhysicalPath { get; set; }

	public FileAccessRights FileAccess { get; set; }

	/// <summary>
	/// How virtual paths are compared: as the host's file system compares names (case matters except on Windows).
	/// </summary>
	public static readonly StringComparison PathComparison = OperatingSystem.IsWindows() ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
}
