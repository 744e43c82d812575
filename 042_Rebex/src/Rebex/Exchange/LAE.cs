/*
 * Writes an object as XML inside an optional wrapper element. After the shared UZE serializer's
 * members it writes four values, each passed to ValueWriter.J without a null check here: QV as
 * Culture, HV as TimeZone, FV as UserObjectGuid and MV as TenantGuid, in that order and in the
 * messages namespace.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- LAE.cs ---------------- */
namespace Rebex.Exchange
{
	/// <summary>
	/// Writes a response message with culture, time zone and user and tenant GUIDs to XML.
	/// </summary>
	internal class LAE : UTE<SEW>
	{
		/// <summary>
		/// UZE serializer created with a null element name; its members come before Culture.
		/// </summary>
		private Rebex.Exchange.UZE baseSerializer;

		public LAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

		}

		/// <summary>
		/// Returns the HO.Q result for xmlNamespace + "/" + elementName, or a new instance passed
		/// to HO.M when that result is null.
		/// </summary>
		public static Rebex.Exchange.LAE YB(string elementName, string xmlNamespace)
		{
			Rebex.Exchange.LAE serializer;
			serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.LAE>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new Rebex.Exchange.LAE(elementName, xmlNamespace);
				Rebex.Exchange.HO.M(serializer);
			}
			return serializer;

		}


		#region ' Serialize '
		public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.SEW value)
		{
			// With a null ElementName nothing wraps the five groups of output; they go into the
			// writer's current element.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}


			// Serialize the inherited members.
			this.baseSerializer.JB(writer, value);
			// Write element 'Culture'
			Rebex.Exchange.ValueWriter.J(writer, value.QV,
				"Culture",
				"http://schemas.microsoft.com/exchange/services/2006/messages",
				Rebex.Exchange.ZTE.D);
			// Write element 'TimeZone'
			Rebex.Exchange.ValueWriter.J(writer, value.HV,
				"TimeZone",
				"http://schemas.microsoft.com/exchange/services/2006/messages",
				Rebex.Exchange.ZTE.D);
			// Write element 'UserObjectGuid'
			Rebex.Exchange.ValueWriter.J(writer, value.FV,
				"UserObjectGuid",
				"http://schemas.microsoft.com/exchange/services/2006/messages",
				Rebex.Exchange.ZTE.D);
			// Write element 'TenantGuid'
			Rebex.Exchange.ValueWriter.J(writer, value.MV,
				"TenantGuid",
				"http://schemas.microsoft.com/exchange/services/2006/messages",
				Rebex.Exchange.ZTE.D);
			// Closes the wrapper only when the opening check wrote one.
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
		#endregion
	}
}
