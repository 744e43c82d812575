#pragma warning disable 1591

namespace Rebex.Exchange
{
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

/// <summary>
/// Writes a PEP as XML. UCD writes the base fields, then optional PersonaShape,
/// IndexedPageItemView, Restriction, AggregationRestriction, SortOrder and ParentFolderId elements,
/// and finally QueryString. LH is always written as IndexedPageItemView, with no type test.
/// </summary>
internal class ULD : VTY<PEP>
{
	
	UCD baseSerializer;
	
	EHD personaShapeSerializer;
	
	ECD indexedPageItemViewSerializer;
	
	NYD restrictionSerializer;
	
	VHD fieldOrderSerializer;
	
	UOY parentFolderIdSerializer;
	
	public ULD(string elementName, string xmlNamespace) : 
			base(elementName, xmlNamespace)
	{
		// The null element name makes UCD write its fields inside this element instead of a nested
		// one.
		baseSerializer = UCD.YT(null, xmlNamespace);
	}
	
	public static ULD YT(string elementName, string xmlNamespace)
	{
		ULD serializer;
		serializer = CW.I<ULD>(xmlNamespace + "/" + elementName);
		if ((serializer == null))
		{
			serializer = new ULD(elementName, xmlNamespace);
			CW.W(serializer);
		}
		return serializer;
	}
	
	public override void ZT(System.Xml.XmlWriter writer, PEP value)
	{
		if ((this.ElementName != null))
		{
			writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
		}
		baseSerializer.ZT(writer, value);
		if ((value.GH != null))
		{
			personaShapeSerializer = EHD.YT("PersonaShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
			personaShapeSerializer.ZT(writer, value.GH);
		}
		if ((value.LH != null))
		{
			indexedPageItemViewSerializer = ECD.YT("IndexedPageItemView", "http://schemas.microsoft.com/exchange/services/2006/messages");
			indexedPageItemViewSerializer.ZT(writer, value.LH);
		}
		if ((value.BH != null))
		{
			restrictionSerializer = NYD.YT("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
			restrictionSerializer.ZT(writer, value.BH);
		}
		// The same NYD field is reused: YT is called again with the AggregationRestriction name,
		// so the field now holds the serializer for that element instead of Restriction.
		if ((value.TH != null))
		{
			restrictionSerializer = NYD.YT("AggregationRestriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
			restrictionSerializer.ZT(writer, value.TH);
		}
		if ((value.ED != null))
		{
			writer.WriteStartElement("m", "SortOrder", "http://schemas.microsoft.com/exchange/services/2006/messages");
			
			// Each JLP in ED becomes a FieldOrder in the types namespace, and a null ED omits
			// SortOrder entirely.
			foreach (JLP order in value.ED)
			{
				fieldOrderSerializer = VHD.YT("FieldOrder", "http://schemas.microsoft.com/exchange/services/2006/types");
				fieldOrderSerializer.ZT(writer, order);
			}
			writer.WriteEndElement();
		}
		if ((value.MH != null))
		{
			parentFolderIdSerializer = UOY.YT("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
			parentFolderIdSerializer.ZT(writer, value.MH);
		}
		// QueryString is written as a plain value through ValueWriter with no null check here,
		// unlike the optional elements above.
		ValueWriter.D(writer, value.AH, "QueryString", "http://schemas.microsoft.com/exchange/services/2006/messages", STY.Z);
		if ((this.ElementName != null))
		{
			writer.WriteEndElement();
		}
	}
}

}
