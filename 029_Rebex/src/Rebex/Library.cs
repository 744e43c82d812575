/*
 * Returns hard-coded library details, building a new LibraryInfo on each call.
 */
namespace Rebex
{
	static class Library
	{
		public static LibraryInfo GetInfo()
		{
			return new LibraryInfo(LibraryId.Net, "Networking", 6605, "(Beta Build 6605)", ".NET 4.0-4.7", EditionType.Standard);
		}
	}
}
