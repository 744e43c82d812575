/*
 * Looks up an element type by namespace and name, creating it and passing it to hjmdz.vejmt when
 * absent, and writes it as a start tag closed straight away, only when qxrnk is set.
 */
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace egnmi
{
	internal class EmptyElementType : jmdco
	{
		public static EmptyElementType GetOrCreate(string name, string ns)
		{
			// The lookup key joins namespace and name with a slash, so ns "urn:a" with name "b"
			// gives "urn:a/b".
			EmptyElementType type = hjmdz.rpvya<EmptyElementType>(ns + "/" + name);
			if (type == null)
			{
				type = new EmptyElementType(name, ns);
				hjmdz.vejmt(type);
			}
			return type;
		}

		public EmptyElementType(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(XmlWriter writer, hnejr context)
		{
            if (qxrnk != null)
            {
                writer.WriteStartElement(pbqyj.cezvz(mrlut), qxrnk, mrlut);
            }
            // The same check guards the close, so no end tag is written without a start tag.
            if (qxrnk != null)
            {
                writer.WriteEndElement();
            }
        }
	}
}
