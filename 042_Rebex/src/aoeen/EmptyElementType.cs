/*
 * Writes an XML element with no content, looking up an existing instance by namespace and name
 * before creating a new one.
 */
using aoeen;
using System.Xml;

#nullable disable

namespace aoeen
{
	internal class EmptyElementType : aopuy
	{
		public static EmptyElementType GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name with a slash, so namespace "urn:a" and name "b"
			// give "urn:a/b".
			EmptyElementType elementType = vodre.shmiv<EmptyElementType>(ns + "/" + name);
			if (elementType == null)
			{
				elementType = new EmptyElementType(name, ns);
				vodre.fiqxt(elementType);
			}
			return elementType;
		}

		public EmptyElementType(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(XmlWriter writer, ysmoy context)
		{
			// When mfpqy is null nothing is written. Otherwise the start and end pair produce an
			// element with no content, with rwbjf as its namespace and a prefix taken from
			// xmzcm.abtqr.
			if (mfpqy != null)
			{
				writer.WriteStartElement(xmzcm.abtqr(rwbjf), mfpqy, rwbjf);
			}
			if (mfpqy != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
