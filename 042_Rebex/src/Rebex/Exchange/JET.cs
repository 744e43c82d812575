/*
 * Writes an MJW value. After the optional element of its own and the UZE base content, it writes
 * MessageDisposition and SendMeetingInvitations only when their flags are set. Then come
 * SavedItemFolderId and Items, each only when its value is not null. The Items content is handed
 * whole to the FYE writer.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;

    /// <summary>
    /// Represents 'CreateItemType' complex type.
	/// </summary>
	internal class JET : UTE<MJW>
    {
		private UZE baseWriter;
		private UHE targetFolderWriter;
		private FYE itemsWriter;

		public JET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseWriter = Rebex.Exchange.UZE.YB(null, xmlNamespace);
		}

		public static JET YB(string elementName, string xmlNamespace)
		{
			JET instance = HO.Q<JET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new JET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, MJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			baseWriter.JB(writer, value);
			// write optional values
			if (value.UG)
			{
				// UG gates MessageDisposition, so IG is ignored when UG is false.
				ValueWriter.J(writer, (System.Enum)value.IG, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			if (value.VC)
			{
				// VC gates SendMeetingInvitations, which is written from KC.
				ValueWriter.J(writer, (System.Enum)value.KC, "SendMeetingInvitations", "http://schemas.microsoft.com/exchange/services/2006/messages", ZTE.J);
			}
			// SavedItemFolderId must follow the flagged settings and come before Items, because
			// the calls write elements in that order.
			if(value.WG != null)
			{
				targetFolderWriter = UHE.YB("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				targetFolderWriter.JB(writer, value.WG);
			}
			if(value.OG != null)
			{
				// The whole OG value goes to FYE, which writes the Items element and its content.
				itemsWriter = FYE.YB("Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
				itemsWriter.JB(writer, value.OG);
			}
			// write end tag
			if(this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
