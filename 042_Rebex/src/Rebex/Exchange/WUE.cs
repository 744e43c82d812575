/*
 * Writes an HKW value as a fixed sequence of optional children. Five settings are each gated by a
 * flag, then come a DetailedSuggestionsWindow through BRE and CurrentMeetingTime when value.VV is
 * true. GlobalObjectId from value.EV is written last and is always passed on. Each flag decides
 * only whether its paired field is written.
 */
using System;
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class WUE : UTE<HKW>
	{
		private BRE suggestionsWindowWriter;
		public WUE(string path, string ns)
			: base(path, ns)
		{
		}

		public static WUE YB(string path, string ns)
		{
			WUE instance = HO.Q<WUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new WUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, HKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// The flag and data pairs are: J gates D, C gates L, M gates Q, N gates B and U gates
			// I. A false flag leaves that child out whatever its data holds.
			if (value.J)
			{
				ValueWriter.J(writer, value.D, "GoodThreshold", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.C)
			{
				ValueWriter.J(writer, value.L, "MaximumResultsByDay", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.M)
			{
				ValueWriter.J(writer, value.Q, "MaximumNonWorkHourResultsByDay", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.N)
			{
				ValueWriter.J(writer, value.B, "MeetingDurationInMinutes", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.U)
			{
				ValueWriter.J(writer, (Enum)value.I, "MinimumSuggestionQuality", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.O != null)
			{
				// Uses BRE, the same writer class DUE uses for TimeWindow, under a different
				// element name.
				suggestionsWindowWriter = BRE.YB("DetailedSuggestionsWindow", "http://schemas.microsoft.com/exchange/services/2006/types");
				suggestionsWindowWriter.JB(writer, value.O);
			}
			if (value.VV)
			{
				ValueWriter.J(writer, value.KV, "CurrentMeetingTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			ValueWriter.J(writer, value.EV, "GlobalObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
