/*
 * Writes a SortResultsInfo as XML by wrapping its field path in an optional element. The path
 * itself goes to the cached serializer for its runtime type, written as IndexedFieldURI,
 * ExtendedFieldURI or FieldURI in the Exchange types namespace. Instances come from
 * SerializerCache, keyed by namespace and tag.
 */
using System.Xml;

namespace EwsApi.Requests;


internal class SortResultsSerializer : XmlElementSerializer
{
	/// <summary>
	/// These three fields only hold the delegate most recently fetched in Write; each is reassigned
	/// inside its branch before use and never read beforehand.
	/// </summary>
	private IndexedFieldUriSerializer indexedFieldUriSerializer;

	private ExtendedFieldUriSerializer extendedFieldUriSerializer;

	private FieldUriSerializer fieldUriSerializer;

	public static SortResultsSerializer GetSerializer(string tagName, string ns)
	{
		SortResultsSerializer serializer = SerializerCache.Get<SortResultsSerializer>(ns + "/" + tagName);
		if (serializer == null)
		{
			serializer = new SortResultsSerializer(tagName, ns);
			SerializerCache.Add(serializer);
		}
		return serializer;
	}

	public SortResultsSerializer(string tagName, string ns) : base(tagName, ns)
	{
	}

	public void Write(XmlWriter writer, SortResultsInfo param)
	{
		if (this.elementName != null)
		{
			writer.WriteStartElement(XmlNamespaces.GetPrefix(this.elementNamespace), this.elementName, this.elementNamespace);
		}
		// A null FieldPath yields only the wrapper element, or nothing at all when the element
		// name is null.
		if (param.FieldPath != null)
		{
			// GetType is compared exactly, so a subclass of one of these path types matches no
			// branch and writes no URI element.
			if (param.FieldPath.GetType() == typeof(IndexedFieldPath))
			{
				this.indexedFieldUriSerializer = IndexedFieldUriSerializer.GetSerializer("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.indexedFieldUriSerializer.Write(writer, (IndexedFieldPath)(object)param.FieldPath);
			}
			if (param.FieldPath.GetType() == typeof(ExtendedFieldPath))
			{
				this.extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetSerializer("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.extendedFieldUriSerializer.Write(writer, (ExtendedFieldPath)(object)param.FieldPath);
			}
			if (param.FieldPath.GetType() == typeof(PropertyFieldPath))
			{
				this.fieldUriSerializer = FieldUriSerializer.GetSerializer("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.fieldUriSerializer.Write(writer, (PropertyFieldPath)(object)param.FieldPath);
			}
		}
		if (this.elementName != null)
		{
			writer.WriteEndElement();
		}
	}
}
