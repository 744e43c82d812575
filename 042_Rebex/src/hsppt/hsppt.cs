/*
 * Two XML serializers, each reused per key made of the namespace URI, a slash and the local name,
 * and built and registered through cfhqc when the lookup returns null. Both write an element named
 * by nmhzu only when nmhzu is set.
 */
using System.Xml;

namespace hsppt
{
	class MaxEntriesReturnedSerializer: itdzm
	{
		public static MaxEntriesReturnedSerializer GetOrCreate(string localName, string namespaceUri)
		{
			// For namespaceUri "urn:a" and localName "Foo" the key is "urn:a/Foo".
			MaxEntriesReturnedSerializer result=cfhqc.xrmwu<MaxEntriesReturnedSerializer>((namespaceUri+"/"+localName));
			if (result==null)
			{
				result=new MaxEntriesReturnedSerializer(localName, namespaceUri);
				cfhqc.ajxea(result);
			}
			return result;
		}
		public MaxEntriesReturnedSerializer(string localName, string namespaceUri):base(localName, namespaceUri)
		{
		}
		public void Write(XmlWriter writer, asazz value)
		{
			if (nmhzu!=null)
			{
				writer.WriteStartElement(ddaea.syxrb(wtppd), nmhzu, wtppd);
			}
			// With buplq false, only the wrapper, if any, is written and it stays empty.
			if (value.buplq)
			{
				// When nmhzu is null, this child goes straight into the writer's current element.
				wyxxy.jjbwy(writer, value.iriew, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", wbmsz.npueu);
			}
			if (nmhzu!=null)
			{
				writer.WriteEndElement();
			}
		}
	}

	class EmptyElementSerializer: itdzm
	{
		public static EmptyElementSerializer GetOrCreate(string localName, string namespaceUri)
		{
			EmptyElementSerializer result=cfhqc.xrmwu<EmptyElementSerializer>((namespaceUri+"/"+localName));
			if (result==null)
			{
				result=new EmptyElementSerializer(localName, namespaceUri);
				cfhqc.ajxea(result);
			}
			return result;
		}
		public EmptyElementSerializer(string localName, string namespaceUri):base(localName, namespaceUri)
		{
		}
		public void Write(XmlWriter writer, nqwkm value)
		{
			if (nmhzu!=null)
			{
				writer.WriteStartElement(ddaea.syxrb(wtppd), nmhzu, wtppd);
			}
			// Start and end share the same null check, so the element is either written with no
			// content or skipped entirely.
			if (nmhzu!=null)
			{
				writer.WriteEndElement();
			}
		}
	}


}
