/*
 * Turns a search item-kind string into the matching SearchItemKindType member, accepting twelve
 * spellings by ordinal, case-sensitive comparison.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class SearchItemKindTypeParser
	{
		public static SearchItemKindType Parse(string value)
		{
			switch (value)
			{
				case "Email":
					return SearchItemKindType.Email;
				case "Meetings":
					return SearchItemKindType.Meetings;
				case "Tasks":
					return SearchItemKindType.Tasks;
				case "Notes":
					return SearchItemKindType.Notes;
				case "Docs":
					return SearchItemKindType.Docs;
				case "Journals":
					return SearchItemKindType.Journals;
				case "Contacts":
					return SearchItemKindType.Contacts;
				// Only "Im" with a lower-case m matches here, and "IM" falls through to the
				// default.
				case "Im":
					return SearchItemKindType.Im;
				case "Voicemail":
					return SearchItemKindType.Voicemail;
				case "Faxes":
					return SearchItemKindType.Faxes;
				case "Posts":
					return SearchItemKindType.Posts;
				// In the same way, only "Rssfeeds" is accepted, not "RssFeeds".
				case "Rssfeeds":
					return SearchItemKindType.Rssfeeds;
				// Every unmatched value, null included, throws InvalidOperationException.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SearchItemKindType'.", value));
			}
		}
	}
}
