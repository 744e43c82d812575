/*
 * Looks up or creates and registers an instance for each namespace and name, and writes it as an
 * element with no content, but only when mfpqy is non-null.
 */
using System.Xml;

namespace aoeen
{
	internal class EmptyElementType : aopuy
	{
		public static EmptyElementType GetOrCreate(string name, string ns)
		{
			// The lookup key joins namespace and name with a slash, so ns "urn:a" and name "b"
			// give "urn:a/b".
			EmptyElementType sr = vodre.shmiv<EmptyElementType>(ns + '/' + name);
			if (sr == null)
			{
				sr = new EmptyElementType(name, ns);
				vodre.fiqxt(sr);
			}

			return sr;
		}

		public EmptyElementType(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(XmlWriter writer, uoqpq context)
		{
			if (mfpqy != null)
				writer.WriteStartElement(xmzcm.abtqr(rwbjf), mfpqy, rwbjf);

			if (mfpqy != null)
				writer.WriteEndElement();
		}
	}
}
