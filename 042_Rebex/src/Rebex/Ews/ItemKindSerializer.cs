/*
 * Maps the twelve ItemKind members to their XML text, written into an XmlWriter by Write or
 * returned as a string by ToXmlString. Each text matches its member name except RssFeeds, which
 * becomes Rssfeeds with a lower-case f, so the enum's ToString can't stand in for this mapping.
 * Both switches list all twelve cases and must keep the same texts.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ItemKindSerializer
	{
		public static void Write(XmlWriter writer, ItemKind value)
		{
			ItemKind option = value;
			switch (option)
			{
			case ItemKind.Email:
				writer.WriteValue("Email");
				return;
			case ItemKind.Meetings:
				writer.WriteValue("Meetings");
				return;
			case ItemKind.Tasks:
				writer.WriteValue("Tasks");
				return;
			case ItemKind.Notes:
				writer.WriteValue("Notes");
				return;
			case ItemKind.Docs:
				writer.WriteValue("Docs");
				return;
			case ItemKind.Journals:
				writer.WriteValue("Journals");
				return;
			case ItemKind.Contacts:
				writer.WriteValue("Contacts");
				return;
			case ItemKind.Im:
				writer.WriteValue("Im");
				return;
			case ItemKind.Voicemail:
				writer.WriteValue("Voicemail");
				return;
			case ItemKind.Faxes:
				writer.WriteValue("Faxes");
				return;
			case ItemKind.Posts:
				writer.WriteValue("Posts");
				return;
			// The member name RssFeeds is written as Rssfeeds; keep this spelling identical to the
			// one in ToXmlString.
			case ItemKind.RssFeeds:
				writer.WriteValue("Rssfeeds");
				return;
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ItemKind value)
		{
			ItemKind option = value;
			switch (option)
			{
			case ItemKind.Email:
				return "Email";
			case ItemKind.Meetings:
				return "Meetings";
			case ItemKind.Tasks:
				return "Tasks";
			case ItemKind.Notes:
				return "Notes";
			case ItemKind.Docs:
				return "Docs";
			case ItemKind.Journals:
				return "Journals";
			case ItemKind.Contacts:
				return "Contacts";
			case ItemKind.Im:
				return "Im";
			case ItemKind.Voicemail:
				return "Voicemail";
			case ItemKind.Faxes:
				return "Faxes";
			case ItemKind.Posts:
				return "Posts";
			case ItemKind.RssFeeds:
				// This is the same spelling Write uses: Rssfeeds, not RssFeeds.
				return "Rssfeeds";
			}
			// A value outside the twelve cases throws.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
