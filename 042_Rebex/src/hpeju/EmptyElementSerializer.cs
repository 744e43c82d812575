/*
 * Writes an element that has no content, keeping one shared instance per namespace and name
 * through rjlga lookup and registration.
 */
namespace hpeju
{
	using System.Xml;
	using hie.surnf;
	using huhie;
	
	internal class EmptyElementSerializer : ofyfp
	{
		public static EmptyElementSerializer GetOrCreate(string name, string ns)
		{
			// The lookup key joins ns and name with a slash, so ns "urn:a" and name "b" give
			// "urn:a/b"; on a miss, a new instance is created and registered.
			EmptyElementSerializer serializer = rjlga.yrtoc<EmptyElementSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new EmptyElementSerializer(name, ns);
				rjlga.ffmgj(serializer);
			}
			return serializer;
		}
		
		public EmptyElementSerializer(string name, string ns) : base(name, ns)
		{
		}
		
		public void Write(XmlWriter writer, huqvt value)
		{
			// Nothing is written when gsdeo is null; otherwise start and end come back to back.
			if (gsdeo != null)
			{
				writer.WriteStartElement(ikdmv.bxteb(govdu), gsdeo, govdu);
			}
			if (gsdeo != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
