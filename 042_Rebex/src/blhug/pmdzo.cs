/*
 * Caches instances by type name and url, and writes each to XML as an element with no content when
 * ukvcz is set.
 */
namespace blhug;

using System.Security;
using System.Xml;
using System.Security.Cryptography;

using Rebex.Net;
using Rebex.Mail;
using Rebex.Mime.Headers;

internal class pmdzo : vawtx
{
	public static pmdzo xints(string url, string baseTypeName)
	{
		// The key joins both strings with a slash, e.g. "T" and "a" give "T/a"; a miss creates and
		// registers a new instance.
		pmdzo result; if ((result = brisalix.oxryu<pmdzo>(baseTypeName + @"/" + url)) == (null))
			brisalix.gcqdu(result = new pmdzo(url, baseTypeName));
		return result;
	}

	public pmdzo(string url, string baseTypeName) : base(url, baseTypeName)
	{
	}

	public void ewxzy(System.Xml.XmlWriter writer, zezoq options)
	{
		if (ukvcz != (null))
		{
			writer.WriteStartElement(xerbp.tsmtk(ecncq), ukvcz, ecncq);
		}


		// Repeats the earlier check so the end tag closes only an opened element.
		if (ukvcz != (null))
		{
			writer.WriteEndElement();
		}
	}
}
