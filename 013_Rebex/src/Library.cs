using System;
using Rebex;
using LibraryInfo = przdo.yanmq;

internal static class Library
{
	/// <summary>Library identifier used to determine library information at runtime.</summary>
	private const LibraryId Id = LibraryId.Imap;
	/// <summary>
	/// These identify the library at runtime; GetInfo reports exactly these values, so keep Name,
	/// Build and Version in step.
	/// </summary>
	private const string Name = "Imap";
	private const int Build = 9119;
	private const string Version = "7.0.9119";
	private const string Platform = ".NET Framework 4.0-4.8";
	public static LibraryInfo GetInfo ()
	{
		return new LibraryInfo ((przdo.uotis)LibraryId.Imap, Name, Build, Version, Platform, (przdo.gmpnf)1); // the evaluation kind, as the other products' descriptors
	}
}
