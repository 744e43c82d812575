/*
 * Maps a delegate folder permission string to DelegateFolderPermissionLevelType by exact name. The
 * order of cases has no effect, and unmatched text, including null, throws.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class DelegateFolderPermissionLevelTypeParser
	{
		public static DelegateFolderPermissionLevelType Parse(string value)
		{
			switch (value)
			{
			case "Custom":
				return DelegateFolderPermissionLevelType.Custom;
			case "Editor":
				return DelegateFolderPermissionLevelType.Editor;
			case "None":
				return DelegateFolderPermissionLevelType.None;
			case "Reviewer":
				return DelegateFolderPermissionLevelType.Reviewer;
			case "Author":
				return DelegateFolderPermissionLevelType.Author;
			}
			// No fallback such as None is returned, so callers see a failed parse rather than a
			// silent default.
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'DelegateFolderPermissionLevelType'.", value));
		}
	}
}
