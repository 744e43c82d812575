/*
 * Lists file and directory permission kinds with fixed integer values, from None at 0 up to
 * AutoCreate at 10.
 */
using System;

namespace Rebex.SftpServer.ConsoleApp.Filezilla;

[Flags]
public enum FilezillaDirectoryPermission
{
    None = 0,
    FileRead = 1,
    FileWrite = 2,
    FileDelete = 3,
    FileAppend = 4,
    DirCreate = 5,
    DirDelete = 6,
    DirList = 7,
    DirSubdirs = 8,
    IsHome = 9,
    AutoCreate = 10,
}
