using System.Linq;
using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace fenronix
{
internal class CachedXmlElement : ghkpu
{
	#region ew_methods

	/// <summary>Returns the cached element for the given name and namespace, creating it when missing.</summary>
	public static CachedXmlElement GetOrCreate(string localName, string xmlns)
	{
		// The key joins namespace and local name with a slash, so "urn:a" and "Item" give
		// "urn:a/Item".
		CachedXmlElement v = teujk.vpmue<CachedXmlElement>(xmlns + "/" + localName);
		if (v == null)
		{
			v = new CachedXmlElement(localName, xmlns);
			teujk.zuivc(v);
		}
		return v;
	}

	#endregion ew_methods

	/// <summary>Initializes a new instance of <see cref="CachedXmlElement"/> from arguments.</summary>
	public CachedXmlElement(string name, string ns) : base(name, ns) { }


	#region Serialization


	/// <summary>Writes the element as an empty XML element.</summary>
	public void WriteEmptyElement(XmlWriter xmlw, kdkgu ews2003ExchangeVersion)
	{
		// When xkqll is null nothing is written. The start and end calls share this check so the
		// writer's elements stay balanced.
		if ((this.xkqll != null))
		{
			xmlw.WriteStartElement(oawsf.iqlmn(this.dupuu), this.xkqll, this.dupuu);
		}
		if ((this.xkqll != null))
		{
			xmlw.WriteEndElement();
		}
	}

	#endregion Serialization

}
}
