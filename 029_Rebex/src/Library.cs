/*
 * Builds a LibraryInfo from fixed constants on each call, reporting the library's name, build,
 * version and target platform.
 */
using System;
using Rebex;

internal static class Library
{
	public static LibraryInfo GetInfo()
	{
		return new LibraryInfo(LibraryId.Networking, Name, Build, Version, Platform);
	}

	private const LibraryId Id = LibraryId.Networking;
	private const string Name = "Networking";
	/// <summary>
	/// The build number matches the last part of Version; keep the two in step when either changes.
	/// </summary>
	private const int Build = 9119;
	private const string Version = "7.0.9119";
	private const string Platform = ".NET Framework 4.0-4.8";
} // class Library
