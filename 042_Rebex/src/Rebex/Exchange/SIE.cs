/*
 * Writes an AOT value inside an optional ElementName wrapper. BIE handles the ZOT part and adds
 * nothing; then OrganizerLocation from value.D and AttendeeLocation from value.J are written
 * unconditionally.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	// LocationBasedStateDefinitionType
	internal class SIE : UTE<AOT>
	{
		private BIE baseWriter;
		public SIE(string path, string ns)
			: base(path, ns)
		{
			baseWriter = BIE.YB(null, ns);
		}

		public static SIE YB(string path, string ns)
		{
			// When NIE fetches it, the key is the types namespace followed by
			// /LocationBasedStateDefinition.
			SIE instance = HO.Q<SIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new SIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, AOT value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			baseWriter.JB(writer, (ZOT)value);
			ValueWriter.J(writer, value.D, "OrganizerLocation", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.J, "AttendeeLocation", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
