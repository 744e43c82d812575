/*
 * Holds fixed identity constants for this library build and packs them into a LibraryInfo on
 * request.
 */
using Rebex;

internal static class Library {
	const LibraryId Id = LibraryId.Common;
	const string Name = "Common";
	const int Build = 9119;
	const string Version = "7.0.9119";
	const string Platform = ".NET Framework 4.0-4.8";

	public static LibraryInfo GetInfo() {
		// Each call builds a new LibraryInfo from the five constants above, in declaration order.
		return new LibraryInfo(Id, Name, Build, Version, Platform);
	}
}
