using System;

namespace Rebex.Net;

/// <summary>
/// Specifies the POSIX mode bits for the files and folders (directories).
/// </summary>
/// <overloads>
/// Specifies the POSIX mode bits for the files and folders (directories).
/// </overloads>
[Flags]
public enum SftpPermissions
{
	/// <summary>
	/// For non-directories, it means that it is permitted to execute the file for users who
	/// are not mentioned in any way (never granted explicitly in an ACL).
	/// For directories, it means that it is permitted to search in the directory for entries who
	/// are not mentioned in any way (never granted explicitly in an ACL).
	/// </summary>
	OthersExecute = 1,
	/// <summary>
	/// For non-directories, it means that it is permitted to write to this file for users who
	/// are not mentioned in any way (never granted explicitly in an ACL).
	/// For directories, it means that it is permitted to create or delete entries in this
	/// directory for users who are not mentioned in any way (never granted explicitly in an ACL).
	/// </summary>
	OthersWrite = 2,
	/// <summary>
	/// For non-directories, it means that it is permitted to read this file for users who
	/// are not mentioned in any way (never granted explicitly in an ACL).
	/// For directories, it means that it is permitted to read entries from this directory
	/// for users who are not mentioned in any way (never granted explicitly in an ACL).
	/// </summary>
	OthersRead = 4,
	/// <summary>
	/// For non-directories, it means that it is permitted to execute the file for users who are
	/// in the group associated with this item, but not granted explicitly in an ACL.
	/// For directories, it means that it is permitted to search in the directory for entries
	/// for users who are in the group associated with this item, but not granted explicitly in an ACL.
	/// </summary>
	GroupExecute = 8,
	/// <summary>
	/// For non-directories, it means that it is permitted to write to this file for users who are in
	/// the group associated with this item, but not granted explicitly in an ACL.
	/// For directories, it means that it is permitted to create or delete entries in this directory for
	/// users who are in the group associated with this item, but not granted explicitly in an ACL.
	/// </summary>
	GroupWrite = 0x10,
	/// <summary>
	/// For non-directories, it means that it is permitted to read this file for users who are in
	/// the group associated with this item, but not granted explicitly in an ACL.
	/// For directories, it means that it is permitted to read entries from this directory for
	/// users who are in the group associated with this item, but not granted explicitly in an ACL.
	/// </summary>
	GroupRead = 0x20,
	/// <summary>For non-directories, it means that it is permitted to execute this file for the owner of this item. For directories, it means that it is permitted to search in the directory for entries.</summary>
	OwnerExecute = 0x40,
	/// <summary>For non-directories, it means that it is permitted to write to this file for the owner of this item. For directories, it means that it is permitted to create or delete entries in this directory.</summary>
	OwnerWrite = 0x80,
	/// <summary>For non-directories, it means that it is permitted to read this file for the owner of this item. For directories, it means that it is permitted to read entries from this directory.</summary>
	OwnerRead = 0x100,
	/// <summary>For non-directories, meaning dependent on operating system. Do not use it in new code. For directories, it means that content in this directory's subdirectories can be deleted only by the owner.</summary>
	Sticky = 0x200,
	/// <summary>For non-directories it means set gid bit on executable file - execution occurs with group privilages. For directories, it means that any entries in the directory including subdirectories will have their group ownership derived from the containing directory.</summary>
	SetGid = 0x400,
	/// <summary>For non-directories it means set uid bit on executable file - execution occurs with owner privilages.</summary>
	SetUid = 0x800
}
