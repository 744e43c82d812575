using System.Xml;

namespace kdbmv
{
	internal class BodyFormatSerializer : wexba
	{
		public static BodyFormatSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			// The cache key joins namespace and element name with a slash.
			BodyFormatSerializer csw = ponay.lrwvi<BodyFormatSerializer>(xmlNamespace + "/" + elementName);

			//if not found in the cache, create a new instance
			if (csw == null)
			{
				csw = new BodyFormatSerializer(elementName, xmlNamespace);
				ponay.vzuac(csw);
			}
			return csw;
		}
		public BodyFormatSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) 
		{
		} 

		/// <summary>
		/// When yrova is null, no enclosing element is written and Format lands directly inside
		/// whatever element is currently open.
		/// </summary>
		public void WriteTo(XmlWriter xmlTo, dysbi context)
		{
			//write the root node
			if (yrova != null) xmlTo.WriteStartElement(ufwbr.hzvqx(psryh), yrova, psryh);

			//write the format according to the context's setting
			nyrtk.usjuv(xmlTo, context.szgsn, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", famnj.zxenu);

			//complete
			if (yrova != null) xmlTo.WriteEndElement();
		}
	}
}
