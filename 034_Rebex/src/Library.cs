/*
 * Reports this build's library identity, name, build number, release label and platform as one
 * LibraryInfo.
 */
using System;
using Rebex;

internal static class Library
{
	private const LibraryId Id = LibraryId.__Ftp;
	private const string Name = "Ftp";
	private const int Build = 6508;
	private const string Version = "2017 R6";
	private const string Platform = ".NET 2.0-3.5";

	public static LibraryInfo GetInfo()
	{
		return new LibraryInfo(Id, Name, Build, Version, Platform);
	}
}
