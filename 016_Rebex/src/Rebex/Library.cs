namespace Rebex
{
	/// <summary>
	/// Provides methods for getting information related to Rebex Internet Library.
	/// </summary>
	internal static class Library
	{
		/// <summary>
		/// Constructs the SMTP product's descriptor for the licence check (038's <see cref="T:przdo.yanmq" />).
		/// </summary>
		/// <returns>
		/// The constructed instance.
		/// </returns>
		public static przdo.yanmq GetInfo()
		{
			// Identifies the SMTP component and its build for the library's info reporting; the
			// numeric value matches the build label.
			return new przdo.yanmq((przdo.uotis)LibraryId.Smtp,
				"Smtp",
				6605,
				"(Beta Build 6605)",
				".NET 4.0-4.7",
				(przdo.gmpnf)1 // the evaluation kind, as the other products' descriptors (ZipProductInfo)
			);
		}
	}
}
