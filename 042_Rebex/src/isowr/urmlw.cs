namespace isowr;

using System.Xml;

using Rebex.Net;

/// <summary>
/// Represents an EWS message <strong>error</strong> element.
/// </summary>
internal class urmlw : muxni
{
	/// <summary>
	/// Retrieves an Error instance from the table of loaded descriptors. If an instance is not available,
	/// new instance is created. 
	/// </summary>
	/// <param name="name">Local name of the element.</param>
	/// <param name="namespaceUri">Namespace URI of the element.</param>
	/// <returns>Instance of <see cref="urmlw"/>.</returns>
	public static urmlw oozbq(string name, string namespaceUri)
	{
		// The key is namespace, slash, local name; for example "urn:a" and "Error" give
		// "urn:a/Error".
		urmlw instance = yfhnt.gxscx<urmlw>(namespaceUri + '/' + name);
		if (instance == null)
		{
			instance = new urmlw(name, namespaceUri);
			// Registered so later lookups can reuse this descriptor.
			yfhnt.vaoey(instance);
		}
		return instance;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="urmlw"/> class.
	/// </summary>
	/// <param name="name">Local name of the element.</param>
	/// <param name="namespaceUri">Namespace URI of the element.</param>
	public urmlw(string name, string namespaceUri)
		: base(name, namespaceUri)
	{
	}

	/// <summary>
	/// Write the content of the element to the writer.
	/// </summary>
	/// <param name="writer">The writer.</param>
	/// <param name="context">Context.</param>
	public void esueo(XmlWriter writer, pcwcm context)
	{
		if (bmjeo != null)
		{
			writer.WriteStartElement(rftrk.xdadz(bsotp), bmjeo, bsotp);
		}

		// Keep this test identical to the start-tag test, so an end tag is written only after a
		// start tag; otherwise it would close the enclosing element.
		if (bmjeo != null)
		{
			writer.WriteEndElement();
		}
	}
}
