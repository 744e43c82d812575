/*
 * Converts a search item-kind string into one of twelve ywnao members through a case-sensitive
 * switch with one case per kind.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class SearchItemKindTypeParser
	{
		public static ywnao Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "Email":
				return ywnao.ptdjo;
			case "Meetings":
				return ywnao.axtzt;
			case "Tasks":
				return ywnao.kpyhk;
			case "Notes":
				return ywnao.nrind;
			case "Docs":
				return ywnao.gkrms;
			case "Journals":
				return ywnao.otuum;
			case "Contacts":
				return ywnao.zvojv;
			case "Im":
				return ywnao.zaxpn;
			case "Voicemail":
				return ywnao.trixv;
			case "Faxes":
				return ywnao.hwapg;
			case "Posts":
				return ywnao.zytja;
			// Only the exact spelling "Rssfeeds" matches, so "RssFeeds" falls to the default
			// branch.
			case "Rssfeeds":
				return ywnao.rcdrv;
			// Null, empty or unlisted input throws InvalidOperationException carrying the raw
			// value.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'SearchItemKindType'.", new object[] { value }));
			}
		}
	}
}
