/*
 * Looks up attachment types in a shared registry keyed by namespace and name, registers new ones
 * on first request, and writes each as an empty XML element.
 */
using System.Xml;

namespace qqlck
{
	internal class AttachmentType : rxrbu
	{
		public static AttachmentType GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name with a slash, e.g. "urn:a" and "file" give
			// "urn:a/file".
			AttachmentType type = aheko.pspye<AttachmentType>(ns + "/" + name);
			if (type == null)
			{
				type = new AttachmentType(name, ns);
				aheko.lcjnd(type);
			}
			return type;
		}

		public AttachmentType(string name, string ns) : base(name, ns)
		{
		}

		public void WriteXml(XmlWriter writer, twylk context)
		{
			// Nothing is written when pxdho is null; both checks must agree so start and end stay
			// paired.
			if (pxdho != null)
			{
				writer.WriteStartElement(cidzy.buryk(ljalu), pxdho, ljalu);
			}
			if (pxdho != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
