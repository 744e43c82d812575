/*
 * Writes XML elements for two value types through serializer instances reused per namespace and
 * local name. GetOrCreate looks up an instance under the key namespaceUri + "/" + localName and
 * registers a new one when none is found. Write emits the wrapping element only when dxtod is
 * non-null.
 */
using System.Xml;

namespace mizgg
{
	// **
	// * Xml element writer with an optional MaxEntriesReturned value
	// **
	internal class MaxEntriesElementSerializer : xrmtg
	{

		// **
		// * Cached instance lookup
		// **
		public static MaxEntriesElementSerializer GetOrCreate(string localName,string namespaceUri)
		{
			MaxEntriesElementSerializer serializer;
			// Example: namespace "urn:a" with name "B" gives the key "urn:a/B".
			serializer=qosqf.sxhwx<MaxEntriesElementSerializer>(namespaceUri+"/"+localName);
			if(serializer==null)
			{
				serializer=new MaxEntriesElementSerializer(localName,namespaceUri);
				// Registered so later lookups with the same key find this instance.
				qosqf.riodz(serializer);
			}
			return serializer;
		}

		// **
		// * Simple constructor
		// **
		public MaxEntriesElementSerializer(string localName,string namespaceUri) : base(localName,namespaceUri)
		{
		}

		// **
		// * Xml Print method
		// **
		public void Write(System.Xml.XmlWriter writer,stkfz value)
		{
			if(dxtod != null) writer.WriteStartElement(zkqhb.wgatd(obrqc),dxtod,obrqc );
			// The MaxEntriesReturned child is written only when hsacv is set; otherwise the
			// wrapper stays empty.
			if(value.hsacv)
			{
				zvive.awpdi(writer,value.rtdsh,"MaxEntriesReturned","http://schemas.microsoft.com/exchange/services/2006/types",dhgad.yfxyd );
			}
			if(dxtod != null) writer.WriteEndElement();
		}
	}

	// **
	// * Xml empty element writer
	// **
	internal class EmptyElementSerializer : xrmtg
	{

		// **
		// * Cached instance lookup
		// **
		public static EmptyElementSerializer GetOrCreate(string localName,string namespaceUri)
		{
			EmptyElementSerializer serializer;
			serializer=qosqf.sxhwx<EmptyElementSerializer>(namespaceUri+"/"+localName);
			if(serializer==null)
			{
				serializer=new EmptyElementSerializer(localName,namespaceUri);
				qosqf.riodz(serializer);
			}
			return serializer;
		}

		// **
		// * Simple constructor
		// **
		public EmptyElementSerializer(string localName,string namespaceUri) : base(localName,namespaceUri)
		{
		}

		// **
		// * Xml Print method
		// **
		public void Write(System.Xml.XmlWriter writer,iwjbq value)
		{
			// Nothing is written between start and end, and value is never read.
			if(dxtod != null) writer.WriteStartElement(zkqhb.wgatd(obrqc),dxtod,obrqc );
			if(dxtod != null) writer.WriteEndElement();
		}
	}
}
