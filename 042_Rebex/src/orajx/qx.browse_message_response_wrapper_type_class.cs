/*
 * Returns one instance per name and namespace, creating it on first request, and writes it as an
 * empty XML element.
 */
namespace orajx
{
	internal class BrowseMessageResponseWrapperType : spxqb
	{
		public static BrowseMessageResponseWrapperType GetOrCreate(string name, string ns)
		{
			// The lookup key is namespace, slash, name: "urn:a" and "B" give "urn:a/B".
			BrowseMessageResponseWrapperType r = ozjys.tuzyi<BrowseMessageResponseWrapperType>(ns+"/"+name);
			if (r == null)
			{
				r = new BrowseMessageResponseWrapperType(name, ns);
				ozjys.mzjwl(r);
			}
			return r;
		}

		public BrowseMessageResponseWrapperType(string name, string ns) : base(name, ns)
		{
		}


		//--- write 

		public void Write(System.Xml.XmlWriter s, dfgtj options)
		{
			// A null lpvts writes nothing, since lpvts is the element's local name.
			if (lpvts != null)
			s.WriteStartElement(zlufo.lwtct(jqlxc),lpvts,jqlxc);
			if (lpvts != null)
			s.WriteEndElement();
		}


	}
}
