/*
 * Holds this library's identity and build constants, and GetInfo returns them together as one
 * LibraryInfo.
 */
using System;

internal static class Library
{
    private const Rebex.LibraryId Id = Rebex.LibraryId.Pop3;
    private const string Name = "Pop3";
    private const int Build = 9119;
    private const string Version = "7.0.9119";
    private const string Platform = ".NET Framework 4.0-4.8";

    public static Rebex.LibraryInfo GetInfo()
    {
        return new Rebex.LibraryInfo(Id, Name, Build, Version, Platform);
    }
}
