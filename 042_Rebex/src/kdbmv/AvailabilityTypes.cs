/*
 * Serializes values as XML elements through two wexba subclasses. Each static factory looks up a
 * shared instance in ponay under a "namespace/name" key and registers a new one on a miss, so
 * later calls get the same object. The write methods put their output inside a wrapper element
 * only when yrova is non-null.
 */
using System.Xml;

namespace kdbmv
{
	internal class ehqwv : wexba
	{
		public static ehqwv wbhtl(string elementName, string xmlNamespace)
		{
			// Namespace "urn:a" with name "B" gives the key "urn:a/B".
			ehqwv element = ponay.lrwvi<ehqwv>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new ehqwv(elementName, xmlNamespace);
				ponay.vzuac(element);
			}

			return element;
		}
		public ehqwv(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

		public void lwkkv(XmlWriter writer, idmel value)
		{
			// When yrova is null, no wrapper is opened and any content goes straight into the
			// caller's open element.
			if (yrova != null)
			{
				writer.WriteStartElement(ufwbr.hzvqx(psryh), yrova, psryh);
			}

			// This repeats the start test, so the end tag is written only when a start tag was.
			if (yrova != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	internal class onatn : wexba
	{
		public static onatn lywyf(string elementName, string xmlNamespace)
		{
			onatn element = ponay.lrwvi<onatn>(xmlNamespace + "/" + elementName);
			if (element == null)
			{
				element = new onatn(elementName, xmlNamespace);
				ponay.vzuac(element);
			}

			return element;
		}
		public onatn(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

		public void maoub(XmlWriter writer, cyivq value)
		{
			if (yrova != null)
			{
				writer.WriteStartElement(ufwbr.hzvqx(psryh), yrova, psryh);
			}

			// This writes qspbg as a StartDate child in the Exchange types namespace, passing
			// famnj.ifhni through to nyrtk.ziodm.
			nyrtk.ziodm(writer, value.qspbg, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", famnj.ifhni);

			if (yrova != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
