/*
 * Writes a BKW value in this order: an Email child through JUE when value.D is not null, then
 * AttendeeType from value.J, then ExcludeConflicts only when value.C is true.
 */
using System;
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class YUE : UTE<BKW>
	{
		private JUE emailWriter;
		public YUE(string path, string ns)
			: base(path, ns)
		{
		}

		public static YUE YB(string path, string ns)
		{
			YUE instance = HO.Q<YUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new YUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, BKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			if (value.D != null)
			{
				// JUE writes Name, Address and RoutingType inside this Email element.
				emailWriter = JUE.YB("Email", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailWriter.JB(writer, value.D);
			}
			ValueWriter.J(writer, (Enum)value.J, "AttendeeType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// value.C gates value.L; when it is false, ExcludeConflicts is left out entirely.
			if (value.C)
			{
				ValueWriter.J(writer, value.L, "ExcludeConflicts", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
