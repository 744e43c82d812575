/*
 * Parses a permission-level string into PermissionLevelType. It accepts ten names: the spellings
 * that CalendarPermissionLevelTypeParser accepts, minus its two FreeBusy levels.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class PermissionLevelTypeParser
	{
		public static PermissionLevelType Parse(string value)
		{
			switch (value)
			{
			case "Author":
				return PermissionLevelType.Author;
			case "Contributor":
				return PermissionLevelType.Contributor;
			case "Custom":
				return PermissionLevelType.Custom;
			case "Editor":
				return PermissionLevelType.Editor;
			case "None":
				return PermissionLevelType.None;
			// The expected text is "NoneditingAuthor" with a lower-case "e", so "NonEditingAuthor"
			// falls through to the exception.
			case "NoneditingAuthor":
				return PermissionLevelType.NoneditingAuthor;
			case "Owner":
				return PermissionLevelType.Owner;
			case "PublishingAuthor":
				return PermissionLevelType.PublishingAuthor;
			case "PublishingEditor":
				return PermissionLevelType.PublishingEditor;
			case "Reviewer":
				return PermissionLevelType.Reviewer;
			}
			// An unknown level is not mapped to Custom.
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'PermissionLevelType'.", value));
		}
	}
}
