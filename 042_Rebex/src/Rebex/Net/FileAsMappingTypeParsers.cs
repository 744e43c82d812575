/*
 * Converts a FileAsMappingType name into its enum member through a string-to-index dictionary that
 * is built once and kept in the shared EwsHelper.FileAsMappingTypes field. The first call with a
 * non-null value fills that field, and later calls reuse it. Each call looks the text up and
 * switches on the index to pick the member. Unknown or null text throws InvalidOperationException.
 */
using System;

namespace Rebex.Net
{
	internal class FileAsMappingTypeParsers
	{
		public static FileAsMappingType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				// The map is built only while the field is still null and the key is non-null. A
				// null key skips both building and lookup, so the field stays unset until a real
				// string arrives.
				if (key != null && (EwsHelper.FileAsMappingTypes == null
					? 0
					: 1) == 0)
				{
					// Capacity matches the 18 entries. Each name must appear once, since Add
					// throws on a duplicate, and each index here needs a matching case in the
					// switch below.
					var map = new System.Collections.Generic.Dictionary<string, int>(18);
					map.Add("None", 0);
					map.Add("LastCommaFirst", 1);
					map.Add("FirstSpaceLast", 2);
					map.Add("Company", 3);
					map.Add("LastCommaFirstCompany", 4);
					map.Add("CompanyLastFirst", 5);
					map.Add("LastFirst", 6);
					map.Add("LastFirstCompany", 7);
					map.Add("CompanyLastCommaFirst", 8);
					map.Add("LastFirstSuffix", 9);
					map.Add("LastSpaceFirstCompany", 10);
					map.Add("CompanyLastSpaceFirst", 11);
					map.Add("LastSpaceFirst", 12);
					map.Add("DisplayName", 13);
					map.Add("FirstName", 14);
					map.Add("LastFirstMiddleSuffix", 15);
					map.Add("LastName", 16);
					map.Add("Empty", 17);
					EwsHelper.FileAsMappingTypes = map;
				}

				int index;

				// The default string comparer makes the lookup case-sensitive: "Company" yields 3
				// and then FileAsMappingType.Company, while "company" misses and reaches the
				// throw.
				if (key != null && EwsHelper.FileAsMappingTypes.TryGetValue(key, out index))
				{
					switch (index)
					{
						case 0:
							return FileAsMappingType.None;
						case 1:
							return FileAsMappingType.LastCommaFirst;
						case 2:
							return FileAsMappingType.FirstSpaceLast;
						case 3:
							return FileAsMappingType.Company;
						case 4:
							return FileAsMappingType.LastCommaFirstCompany;
						case 5:
							return FileAsMappingType.CompanyLastFirst;
						case 6:
							return FileAsMappingType.LastFirst;
						case 7:
							return FileAsMappingType.LastFirstCompany;
						case 8:
							return FileAsMappingType.CompanyLastCommaFirst;
						case 9:
							return FileAsMappingType.LastFirstSuffix;
						case 10:
							return FileAsMappingType.LastSpaceFirstCompany;
						case 11:
							return FileAsMappingType.CompanyLastSpaceFirst;
						case 12:
							return FileAsMappingType.LastSpaceFirst;
						case 13:
							return FileAsMappingType.DisplayName;
						case 14:
							return FileAsMappingType.FirstName;
						case 15:
							return FileAsMappingType.LastFirstMiddleSuffix;
						case 16:
							return FileAsMappingType.LastName;
						case 17:
							return FileAsMappingType.Empty;
					}
				}
			}

			var format = "Could not parse string enum value '{0}' to enum type 'FileAsMappingType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
