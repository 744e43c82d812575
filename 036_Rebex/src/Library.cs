/*
 * Returns the fixed library id, name, build, version and platform as a new LibraryInfo on each
 * call.
 */
using System;
using Rebex;
using Rebex.IO.Compression;

static class Library
{
	const LibraryId Id = LibraryId.Zip;
	const string Name = "Zip";
	const int Build = 9119;
	const string Version = "7.0.9119";
	const string Platform = ".NET Framework 4.0-4.8";

	public static LibraryInfo GetInfo()
	{
		return new LibraryInfo(Id, Name, Build, Version, Platform);
	}
}
