/*
 * Writes a TMT value by first running an IGE serializer created with a null name, which itself
 * runs BYE. The message fields, then the meeting-message fields, then the fields written here
 * therefore all share one element. Start and End are written only when value.ED and value.WD are
 * true, and Recurrence and EnhancedLocation only when their values are not null. YB reuses what
 * HO.Q<UGE> returns for namespace + "/" + localName and constructs a new instance only when that
 * is null.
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
	internal class UGE : UTE<Rebex.Exchange.TMT>
	{
		private IGE meetingMessageSerializer;
		private LLE recurrenceSerializer;
		private FGE enhancedLocationSerializer;

		public UGE(string localName, string ns) : base(localName, ns) 
		{
			meetingMessageSerializer = IGE.YB(null, ns);
		}
		
		public static UGE YB(string localName, string ns)
		{
			UGE serializer = HO.Q<UGE>(ns + "/" + localName);
			if (serializer == null)
			{
				serializer = new UGE(localName, ns);
				HO.M(serializer);
			}
			return serializer;
		}

		public override void JB(XmlWriter writer, Rebex.Exchange.TMT value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// This must stay first, because it emits the inherited fields and the elements written
			// below have to follow them.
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
