using System.Xml;
namespace Rebex.Net.Ews;
/// <summary>
/// Represents the &lt;m:GetUserPhoto&gt; element.
/// </summary>
internal class GetUserPhotoService : NamedXmlObject
{
	/// <summary>
	/// Gets a <see cref="T:Rebex.Net.Ews.GetUserPhotoService" /> instance that represents the element with specified name and namespace.
	/// </summary>
	/// <param name="elementName">Name of the element.</param>
	/// <param name="xmlNamespace">Element namespace.</param>
	public static GetUserPhotoService GetInstance(string elementName, string xmlNamespace)
	{
		// The cache key joins namespace and name, e.g. "ns" and "GetUserPhoto" give
		// "ns/GetUserPhoto", so each pair maps to one shared instance.
		GetUserPhotoService getUserPhotoService = XmlObjectCache.Find<GetUserPhotoService>(xmlNamespace + "/" + elementName);
		GetUserPhotoService result;
		if (getUserPhotoService == null)
		{
			GetUserPhotoService getUserPhotoService2 = new GetUserPhotoService(elementName, xmlNamespace);
			// Stored so later calls with the same pair return this instance.
			XmlObjectCache.Add(getUserPhotoService2);
			result = getUserPhotoService2;
		}
		else
		{
			result = getUserPhotoService;
		}
		return result;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="T:Rebex.Net.Ews.GetUserPhotoService" /> class.
	/// </summary>
	/// <param name="elementName">Name of the element.</param>
	/// <param name="xmlNamespace">Element namespace.</param>
	public GetUserPhotoService(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
	{
	}

	/// <summary>
	/// Writes an xml representation of this object to specified XmlWriter.
	/// This method is intended for internal use only.
	/// </summary>
	/// <param name="writer">Writer to which this object is written. Cannot be <see langword="null" />.</param>
	/// <param name="context">Writer context. Cannot be <see langword="null" />.</param>
	public void Write(XmlWriter writer, ServiceWriterContext context)
	{
		// A null name means no wrapper element, and this method then writes nothing.
		if (elementName != null)
		{
			writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(xmlNamespace), elementName, xmlNamespace);
		}
		// Uses the same test as the start tag so start and end tags stay paired.
		if (elementName != null)
		{
			writer.WriteEndElement();
		}
	}
}
