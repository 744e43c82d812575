/*
 * Writes a Format value from a context into XML, optionally wrapped in an element, and reuses
 * instances found by a namespace-and-name lookup before creating and registering new ones.
 */
using System;
using System.Xml;

using Rebex.Mail;
using System.Resources;

namespace rennorex
{
	internal class FormattedElement : rennorex.rebiw
	{
		public FormattedElement(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static rennorex.FormattedElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The lookup key joins namespace and element name with a slash, e.g. "ns/Item".
			rennorex.FormattedElement element = rennorex.bnvth.rovfl<rennorex.FormattedElement>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new rennorex.FormattedElement(elementName, xmlNamespace);
				rennorex.bnvth.alyjf(element);
			}
			return element;
		}

	    public void WriteTo(XmlWriter writer, rennorex.kewro context)
	    {
	        // The wrapper is written only when wofwi is set; the matching check below keeps start
	        // and end balanced.
	        if (this.wofwi != null)
	        {
	            writer.WriteStartElement(rennorex.mleiv.akfwp(this.rlxns), this.wofwi, this.rlxns);
	        }
	        // The context's vevcu enum is written as "Format" in the Exchange types namespace.
	        rennorex.kgiqz.uaqsl(writer, (Enum)context.vevcu, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", mmuzr.mtdnw);
	        if (this.wofwi != null)
	        {
	            writer.WriteEndElement();
	        }
	    }

	}
}
