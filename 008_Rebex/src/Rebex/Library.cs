using System;
using Rebex;

namespace Rebex
{
	using LibraryId = Rebex.LibraryId;

	/// <summary>
	/// Provides access to information about this library.
	/// </summary>
	internal static class Library
	{
		/// <summary>
		/// These values are passed unchanged to LibraryInfo by GetInfo, so they are what callers
		/// see when they ask for library information.
		/// </summary>
		private const LibraryId Id = (LibraryId)1024;
		private const string Name = "Sftp";
		private const int Build = 6508;
		private const string Version = "2017 R6";
		private const string Platform = ".NET 2.0-3.5";

		/// <summary>
		/// Returns information about this library.
		/// </summary>
		/// <returns></returns>
		public static LibraryInfo GetInfo()
		{
			return new LibraryInfo(Id, Name, Build, Version, Platform);
		}
	}
}
