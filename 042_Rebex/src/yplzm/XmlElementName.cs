namespace yplzm;

using System.Security.Cryptography;
using System.Xml;
using System.Runtime.Versioning;

#nullable enable

/// <summary>
/// Represents an XML element name within a namespace.
/// </summary>
internal class XmlElementName : ijiyd
{
	/// <summary>
	/// Returns the shared instance for the given name and namespace, registering a new one if none exists.
	/// </summary>
	public static XmlElementName GetOrCreate(string name, string ns)
	{
		// The lookup key joins namespace and name with a slash, so namespace "a" and name "b" give
		// "a/b".
		XmlElementName? u0 = vqeau.ztdaj<XmlElementName>(ns + "/" + name);
		if (u0 == null)
		{
			u0 = new XmlElementName(name, ns);
			vqeau.yvvsd(u0);
		}
		return u0;
	}

	/// <summary>
	/// Creates an element name from a local name and a namespace.
	/// </summary>
	public XmlElementName(string name, string ns) : base(name, ns)
	{
	}

	/// <summary>
	/// Writes the element as an empty element with its namespace prefix.
	/// </summary>
	public void WriteElement(XmlWriter writer, bfsdz context)
	{
		// When zqjae is null, nothing is written.
		if (this.zqjae != null)
		{
			writer.WriteStartElement(hfhmo.gcrgm(mwoor), this.zqjae, mwoor);
		}
		// This repeats the check above, so WriteEndElement only closes an element this method
		// opened.
		if (this.zqjae != null)
			writer.WriteEndElement();
	}
}
