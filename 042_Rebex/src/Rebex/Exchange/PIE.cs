/*
 * Writes a KKW value. BIE handles the ZOT part and adds no content; then come OccurrenceDate from
 * value.L and, only when value.Q is true, IsOccurrencePresent from value.C.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	// DeletedOccurrenceStateDefinitionType
	internal class PIE : UTE<KKW>
	{
		private BIE baseWriter;
		public PIE(string path, string ns)
			: base(path, ns)
		{
			baseWriter = BIE.YB(null, ns);
		}

		public static PIE YB(string path, string ns)
		{
			PIE instance = HO.Q<PIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new PIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, KKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// The ZOT cast matches BIE's value type; BIE reads no field of it.
			baseWriter.JB(writer, (ZOT)value);
			ValueWriter.J(writer, value.L, "OccurrenceDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.Q)
			{
				ValueWriter.J(writer, value.C, "IsOccurrencePresent", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
