/*
 * Captures the node the reader is on as a standalone XmlElement. ReadOuterXml returns its markup
 * and moves past it, and a new XmlDocument parses that markup. The constructor is private, so
 * instances come only from GetReader.
 */
using System.Xml;

namespace gnyis
{
	internal class XmlElementContentReader : ElementReader
	{
		public static XmlElementContentReader GetReader(string name)
		{
			XmlElementContentReader reader = ldtsy.mchvn<XmlElementContentReader>(name);
			if (reader == null)
			{
				reader = new XmlElementContentReader(name);
				ldtsy.pqxye(reader);
			}
			return reader;
		}

		private XmlElementContentReader(string name)
			: base(name)
		{
		}

		public XmlElement ReadElement(XmlReader reader)
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(reader.ReadOuterXml());
			return xmlDocument.DocumentElement;
		}
    }
}
