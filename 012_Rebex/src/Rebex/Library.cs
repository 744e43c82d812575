/*
 * Returns a description of this library built from fixed values: its identifier, name, build
 * number and label, supported .NET range and edition.
 */
namespace Rebex
{
    internal static class Library
    {
        public static LibraryInfo GetInfo()
        {
            // Each call creates a new LibraryInfo instance.
            return new LibraryInfo(
                   LibraryId.Pop3,
                   "Pop3",
                   6605,
                   "(Beta Build 6605)",
                   ".NET 4.0-4.7",
                   LibraryInfo.EditionType.Full
                   );
        }
    }
}
