/*
 * Returns a shared EmptyXmlElement for each namespace and name, creating one when none is found.
 */
namespace egnmi
{			partial class EmptyXmlElement : jmdco
	{		public static EmptyXmlElement GetOrCreate(string localName, string namespaceUri)
		{ 
			// The lookup key joins both parts, so "urn:x" and "a" give "urn:x/a"; a new element is
			// passed to hjmdz.vejmt.
			EmptyXmlElement element = hjmdz.rpvya<EmptyXmlElement>(namespaceUri + "/" + localName); if (element == null) { element = new EmptyXmlElement(localName, namespaceUri); hjmdz.vejmt(element); } return element;
		}		
	}
}
