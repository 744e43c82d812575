/*
 * Converts a file-as format name into FileAsMappingType by exact, case-sensitive match against
 * eighteen accepted strings, each spelled like its member.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class FileAsMappingTypeParser
	{
		public static FileAsMappingType Parse(string p0)
		{
			switch (p0)
			{
				// "None" and "Empty" are two distinct accepted strings with their own members, and
				// an actually empty string "" matches neither and throws.
				case "None":
					return FileAsMappingType.None;
				// Many names differ only in an inner word, such as LastCommaFirst, LastSpaceFirst
				// and LastFirst. The whole string must match, since no prefix or partial matching
				// is done.
				case "LastCommaFirst":
					return FileAsMappingType.LastCommaFirst;
				case "FirstSpaceLast":
					return FileAsMappingType.FirstSpaceLast;
				case "Company":
					return FileAsMappingType.Company;
				case "LastCommaFirstCompany":
					return FileAsMappingType.LastCommaFirstCompany;
				case "CompanyLastFirst":
					return FileAsMappingType.CompanyLastFirst;
				case "LastFirst":
					return FileAsMappingType.LastFirst;
				case "LastFirstCompany":
					return FileAsMappingType.LastFirstCompany;
				case "CompanyLastCommaFirst":
					return FileAsMappingType.CompanyLastCommaFirst;
				case "LastFirstSuffix":
					return FileAsMappingType.LastFirstSuffix;
				case "LastSpaceFirstCompany":
					return FileAsMappingType.LastSpaceFirstCompany;
				case "CompanyLastSpaceFirst":
					return FileAsMappingType.CompanyLastSpaceFirst;
				case "LastSpaceFirst":
					return FileAsMappingType.LastSpaceFirst;
				case "DisplayName":
					return FileAsMappingType.DisplayName;
				case "FirstName":
					return FileAsMappingType.FirstName;
				case "LastFirstMiddleSuffix":
					return FileAsMappingType.LastFirstMiddleSuffix;
				case "LastName":
					return FileAsMappingType.LastName;
				case "Empty":
					return FileAsMappingType.Empty;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'FileAsMappingType'.", p0));
			}
		}
	}
}
