/*
 * Writes an element with no content, reusing one instance per name and namespace that GetOrCreate
 * finds in zyvjj or registers there under the key namespaceUri + "/" + name.
 */
using System.Xml;

namespace tuyxp
{
	internal class EmptyElementSerializer : iabpz
	{
		public static EmptyElementSerializer GetOrCreate(string name, string namespaceUri)
		{
			EmptyElementSerializer local = zyvjj.ddpea<EmptyElementSerializer>(namespaceUri + "/" + name);
			if (local == null)
			{
				local = new EmptyElementSerializer(name, namespaceUri);
				zyvjj.ylnzi(local);
			}
			return local;
		}

		public EmptyElementSerializer(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, jowhb value)
		{
			// When pawua is null nothing is written; the start and end share this check, so they
			// stay paired.
			if (pawua != null)
			{
				writer.WriteStartElement(scqrg.drfjx(guwey), pawua, guwey);
			}
			if (pawua != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
