/*
 * Keeps one shared instance for each name and namespace pair, and writes it out as an XML element
 * with no content.
 */
namespace vhsdr
{
	using System.Xml;
	using System.Security.Cryptography.X509Certificates;

	using Rebex;
	using Rebex.Net;
	using Rebex.Mail;

	using Rebex.IO;
	using Rebex.IO.Compression;
	using Rebex.IO.MultiFile;
	using Rebex.Net.NetworkActivity;

	internal class EmptyElementType : hodil
	{
		public static EmptyElementType Get(string name, string ns)
		{
			// The lookup key is the namespace, a slash and the name, so "urn:a" and "item" give
			// "urn:a/item". On a miss, a new instance is created and registered.
			EmptyElementType a = jcmhq.xlbne<EmptyElementType>(ns + "/" + name);
			if (a == null)
			{
				a = new EmptyElementType(name, ns);
				jcmhq.zelnz(a);
			}
			return a;
		}

		public EmptyElementType(string name, string ns) : base(name, ns) { }


		public void Write(XmlWriter writer, hbnry context)
		{
			if (lhfxj != null)
			{
				// The start and end tags are written back to back, so the element stays empty.
				// Nothing at all is written when lhfxj is null.
				writer.WriteStartElement(lmscw.dknqk(sxvfy), lhfxj, sxvfy);
			}
			
			if (lhfxj != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
