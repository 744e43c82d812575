/*
 * Element names are cached under a key built from namespace and local name, and each can write
 * itself as an empty XML element.
 */
namespace mokme
{
	using System.Xml;

	using lffhj;
	using mdkgd;
	using pfqcu;
	using twryo;
	using xhsvd;
	using xswem;
	using yhpo;
	using Rebex;
	using Rebex.IO;
	using Rebex.Mail;
	using Rebex.Mime.Headers;
	using Rebex.Net;
	using Rebex.Security.Cryptography;

	internal class ElementName : ivqto
	{
		public static ElementName Get(string localName,string namespaceUri)
		{
			// The key joins namespace and local name with a slash, e.g. "urn:a" and "item" give
			// "urn:a/item".
			ElementName name=kowxr.dqoxf<ElementName>(namespaceUri+"/"+localName);
			if(name==null)
			{
				name=new ElementName(localName,namespaceUri);
				// Registers the new instance after a failed lookup, before it is returned.
				kowxr.ojirh(name);
			}
			return name;
		}

		public ElementName(string localName,string namespaceUri) : base(localName,namespaceUri)
		{
		}

		public void WriteEmpty(XmlWriter writer,vxrjk context)
		{
			if(vvqcy!=null)
			{
				// Uses vvqcy as the local name and rskaa as the namespace, with a prefix that
				// xaxcm.slgal derives from rskaa; when vvqcy is null, nothing is written.
				writer.WriteStartElement(xaxcm.slgal(rskaa),vvqcy,rskaa);
			}
			if(vvqcy!=null)
			{
				writer.WriteEndElement();
			}
		}
	}

}
