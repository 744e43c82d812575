namespace Rebex
{
	/// <summary>
	/// Provides methods for getting information related to Rebex Internet Library.
	/// </summary>
	internal static class Library
	{
		/// <summary>
		/// Constructs a new instance of the <see cref="T:Rebex.LibraryInfo" /> class.
		/// </summary>
		/// <returns>
		/// The constructed instance.
		/// </returns>
		public static LibraryInfo GetInfo()
		{
			// Identifies the SMTP component and its build for the library's info reporting; the
			// numeric value matches the build label.
			return new LibraryInfo(LibraryId.RebexSmtp,
				"Smtp",
				6605,
				"(Beta Build 6605)",
				".NET 4.0-4.7",
				EditionType.Unspecified
			);
		}
	}
}
