/*
 * Writes a WMT value with the same layout as UGE: the inherited fields come through an IGE created
 * with a null name, followed by Start, End, Location, Recurrence and CalendarItemType. It adds
 * ProposedStart and ProposedEnd before EnhancedLocation. YB reuses the result of HO.Q<ZGE> for
 * namespace + "/" + localName and constructs a new instance for HO.M only when that is null.
 */
using System.Xml;
using System.ComponentModel.Design;

using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;

namespace Rebex.Exchange
{
	/// <exclude/>
	internal class ZGE : UTE<Rebex.Exchange.WMT>
	{
		private IGE meetingMessageSerializer;
		private LLE recurrenceSerializer;
		private FGE enhancedLocationSerializer;

		public ZGE(string localName, string ns) : base(localName, ns) 
		{
			meetingMessageSerializer = IGE.YB(null, ns);
		}
		
		public static ZGE YB(string localName, string ns)
		{
			ZGE serializer = HO.Q<ZGE>(ns + "/" + localName);
			if (serializer == null)
			{
				serializer = new ZGE(localName, ns);
				HO.M(serializer);
			}
			return serializer;
		}

		public override void JB(XmlWriter writer, Rebex.Exchange.WMT value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// This emits the inherited message and meeting-message fields first, so every element
			// below comes after them inside the same element.
			meetingMessageSerializer.JB(writer, value);
			if (value.ED)
			{
				ValueWriter.J(writer, value.VD, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.WD)
			{
				ValueWriter.J(writer, value.TD, "End", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			ValueWriter.J(writer, value.QD, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.PJ != null)
			{
				this.recurrenceSerializer = LLE.YB("Recurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.recurrenceSerializer.JB(writer, value.PJ);
			}
			ValueWriter.J(writer, value.KC, "CalendarItemType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// ProposedStart is written only when value.NW is true and ProposedEnd only when
			// value.IW is true; a false guard leaves the element out of the output.
			if (value.NW)
			{
				ValueWriter.J(writer, value.PW, "ProposedStart", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.IW)
			{
				ValueWriter.J(writer, value.XW, "ProposedEnd", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.LY != null)
			{
				this.enhancedLocationSerializer = FGE.YB("EnhancedLocation", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.enhancedLocationSerializer.JB(writer, value.LY);
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

}
