/*
 * Maps a schema string to the CalendarPermissionLevelType member with exactly the same name, so
 * text from a document becomes a typed value. Text that is not recognised raises an exception
 * rather than returning a default.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class CalendarPermissionLevelTypeParser
	{
		public static CalendarPermissionLevelType Parse(string value)
		{
			// A C# string switch compares ordinally and is case-sensitive, so "owner" or " Owner"
			// fall through to the throw. A null value matches no case either.
			switch (value)
			{
			case "Author":
				return CalendarPermissionLevelType.Author;
			case "Contributor":
				return CalendarPermissionLevelType.Contributor;
			case "Custom":
				return CalendarPermissionLevelType.Custom;
			case "Editor":
				return CalendarPermissionLevelType.Editor;
			case "FreeBusyTimeAndSubjectAndLocation":
				return CalendarPermissionLevelType.FreeBusyTimeAndSubjectAndLocation;
			case "FreeBusyTimeOnly":
				return CalendarPermissionLevelType.FreeBusyTimeOnly;
			case "None":
				return CalendarPermissionLevelType.None;
			case "NoneditingAuthor":
				return CalendarPermissionLevelType.NoneditingAuthor;
			case "Owner":
				return CalendarPermissionLevelType.Owner;
			case "PublishingAuthor":
				return CalendarPermissionLevelType.PublishingAuthor;
			case "PublishingEditor":
				return CalendarPermissionLevelType.PublishingEditor;
			case "Reviewer":
				return CalendarPermissionLevelType.Reviewer;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'CalendarPermissionLevelType'.", value));
		}
	}
}
