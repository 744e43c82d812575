/*
 * Finds a response type by a combined namespace and name key, creating one when the lookup returns
 * null, and can write itself as an empty XML element.
 */
namespace dgzmg
{
	internal class OperationResponseType : bhfpd
	{
		public static OperationResponseType GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name with a slash, so "urn:a" and "Reply" give
			// "urn:a/Reply".
			OperationResponseType type = vkteg.djsig<OperationResponseType>(ns + "/" + name);
			if (type == null)
			{
				type = new OperationResponseType(name, ns);
				vkteg.sptxd(type);
			}
			return type;
		}

		public OperationResponseType(string name, string ns) : base(name, ns)
		{
		}

		public void WriteElement(System.Xml.XmlWriter writer, vgqfu context)
		{
			// The start and end calls share this null check, so a null nechu writes nothing.
			if (nechu != null)
			{
				writer.WriteStartElement(rgybc.riyet(deuaw), nechu, deuaw);
			}
			if (nechu != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
