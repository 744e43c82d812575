using System;
using System.Xml;
namespace Rebex.Net.Ews;
/// <summary>
/// Represents the &lt;Timestamp&gt; element.
/// </summary>
internal class GetUserPhotoTimestamp : NamedXmlObject
{
	/// <summary>
	/// Gets a <see cref="T:Rebex.Net.Ews.GetUserPhotoTimestamp" /> instance that represents the element with specified name and namespace.
	/// </summary>
	/// <param name="elementName">Name of the element.</param>
	/// <param name="xmlNamespace">Element namespace.</param>
	public static GetUserPhotoTimestamp GetInstance(string elementName, string xmlNamespace)
	{
		// Same key scheme as the service element: namespace, "/", then name.
		GetUserPhotoTimestamp getUserPhotoTimestamp = XmlObjectCache.Find<GetUserPhotoTimestamp>(xmlNamespace + "/" + elementName);
		GetUserPhotoTimestamp result;
		if (getUserPhotoTimestamp == null)
		{
			GetUserPhotoTimestamp getUserPhotoTimestamp2 = new GetUserPhotoTimestamp(elementName, xmlNamespace);
			XmlObjectCache.Add(getUserPhotoTimestamp2);
			result = getUserPhotoTimestamp2;
		}
		else
		{
			result = getUserPhotoTimestamp;
		}
		return result;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="T:Rebex.Net.Ews.GetUserPhotoTimestamp" /> class.
	/// </summary>
	/// <param name="elementName">Name of the element.</param>
	/// <param name="xmlNamespace">Element namespace.</param>
	public GetUserPhotoTimestamp(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
	{
	}

	/// <summary>
	/// Writes an xml representation of this object to specified XmlWriter.
	/// This method is intended for internal use only.
	/// </summary>
	/// <param name="writer">Writer to which this object is written. Cannot be <see langword="null" />.</param>
	/// <param name="context">Writer context. Cannot be <see langword="null" />.</param>
	public void Write(XmlWriter writer, TimestampWriterContext context)
	{
		// With a null name no wrapper tag is written, and StartDate goes straight into whatever
		// element the writer has open.
		if (elementName != null)
		{
			writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(xmlNamespace), elementName, xmlNamespace);
		}
		// Must sit between the start and end calls to land inside the wrapper; StartDate always
		// uses the Exchange types namespace, not this element's namespace.
		Converter.ElementWrite(writer, context.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlWriteMode.UseXsi);
		// Same test as the start tag, so an end tag is written only for a tag this method opened.
		if (elementName != null)
		{
			writer.WriteEndElement();
		}
	}
}
