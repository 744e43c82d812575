/*
 * Writes an LEP as XML. The UCD serializer first writes the base fields into the current element,
 * then optional ItemId, Updates, Attachments and MakeItemImmutable children follow in that fixed
 * order. Each child serializer is fetched through its static YT method just before use, so each
 * field only holds the most recently fetched instance. Each collection is written as a wrapper
 * element in the messages namespace with one child per entry, and the entry's exact runtime type
 * picks the child element.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

internal class FBD : VTY<LEP>
{
	
	UCD baseSerializer;
	
	HMY itemIdSerializer;
	
	XCD appendToItemFieldSerializer;
	
	CCD deleteItemFieldSerializer;
	
	ICD setItemFieldSerializer;
	
	FNY itemAttachmentSerializer;
	
	PNY fileAttachmentSerializer;
	
	public FBD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		// The null element name makes UCD write its content with no wrapper, directly inside the
		// element opened in ZT.
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static FBD YT(string elementName, string xmlNamespace)
	{
		FBD serializer;
		serializer = CW.I<FBD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new FBD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, LEP value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		// ItemId is written here in the messages namespace, not the types namespace used for the
		// update and attachment children.
		if ((value.MK != null))
		{
			itemIdSerializer = HMY.YT("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
			itemIdSerializer.ZT(writer, value.MK);
		}
		if ((value.GC != null))
		{
			writer.WriteStartElement("m", "Updates", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			foreach (LLP update in value.GC)
			{
				// Because GetType() is compared exactly, a subclass of BLP, QLP or NLP matches no
				// branch and is skipped. At most one branch matches per entry.
				if ((update.GetType() == typeof(BLP)))
				{
					appendToItemFieldSerializer = XCD.YT("AppendToItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
					appendToItemFieldSerializer.ZT(writer, ((BLP)(update)));
				}
				if ((update.GetType() == typeof(QLP)))
				{
					deleteItemFieldSerializer = CCD.YT("DeleteItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
					deleteItemFieldSerializer.ZT(writer, ((QLP)(update)));
				}
				if ((update.GetType() == typeof(NLP)))
				{
					setItemFieldSerializer = ICD.YT("SetItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
					setItemFieldSerializer.ZT(writer, ((NLP)(update)));
				}
			}
			writer.WriteEndElement();
		}
		if ((value.FH != null))
		{
			writer.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			foreach (GOD attachment in value.FH)
			{
				// TOD entries become ItemAttachment and LOD entries become FileAttachment. Any
				// other exact type writes nothing inside the Attachments wrapper.
				if ((attachment.GetType() == typeof(TOD)))
				{
					itemAttachmentSerializer = FNY.YT("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemAttachmentSerializer.ZT(writer, ((TOD)(attachment)));
				}
				if ((attachment.GetType() == typeof(LOD)))
				{
					fileAttachmentSerializer = PNY.YT("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
					fileAttachmentSerializer.ZT(writer, ((LOD)(attachment)));
				}
			}
			writer.WriteEndElement();
		}
		// MakeItemImmutable is emitted only when BC is set, and LC holds the value written.
		if (value.BC)
		{
			ValueWriter.D(writer, value.LC, "MakeItemImmutable", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.Z);
		}
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
