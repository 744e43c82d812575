/*
 * Writes an EMT value as XML. First the BYE serializer, created with a null element name, emits
 * the inherited message fields; then JB appends the meeting-message fields in a fixed order. YB
 * returns what HO.Q<IGE> gives for namespace + "/" + localName, and constructs one and passes it
 * to HO.M only when that result is null. UGE and ZGE each hold an IGE built with a null name, so
 * these fields also appear inside their elements.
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
	internal class IGE : UTE<Rebex.Exchange.EMT>
	{
		/// <summary>
		/// With a null element name, BYE writes into whatever element is open: IGE's own, or the
		/// caller's when IGE has no name either.
		/// </summary>
		private BYE messageSerializer;
		private LWE associatedCalendarItemIdSerializer;

		public IGE(string localName, string ns) : base(localName, ns) 
		{
			messageSerializer = BYE.YB(null, ns);
		}
		
		public static IGE YB(string localName, string ns)
		{
			IGE serializer = HO.Q<IGE>(ns + "/" + localName);
			if (serializer == null)
			{
				serializer = new IGE(localName, ns);
				HO.M(serializer);
			}
			return serializer;
		}

		public override void JB(XmlWriter writer, Rebex.Exchange.EMT value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			messageSerializer.JB(writer, value);
			if (value.RG != null)
			{
				this.associatedCalendarItemIdSerializer = LWE.YB("AssociatedCalendarItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.associatedCalendarItemIdSerializer.JB(writer, value.RG);
			}
			// Each bool-guarded field here (NG, IG, ZG, OG, AW, KD, XY) is skipped entirely when
			// its guard is false, whereas UID has no guard and is always passed to ValueWriter.J.
			if (value.NG)
			{
				ValueWriter.J(writer, value.PG, "IsDelegated", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.IG)
			{
				ValueWriter.J(writer, value.XG, "IsOutOfDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.ZG)
			{
				ValueWriter.J(writer, value.UG, "HasBeenProcessed", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.OG)
			{
				ValueWriter.J(writer, value.AG, "ResponseType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			ValueWriter.J(writer, value.UW, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.AW)
			{
				ValueWriter.J(writer, value.ZW, "RecurrenceId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.KD)
			{
				ValueWriter.J(writer, value.OW, "DateTimeStamp", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.XY)
			{
				ValueWriter.J(writer, value.NY, "IsOrganizer", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	
}
