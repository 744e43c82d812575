/*
 * Serializes a JGJ request into an optional wrapping element holding the base fields written by
 * QTK, then an Association element from LY written by UZK and a Master element from MY written by
 * PZK. Either child is skipped when its value is null, and Association always precedes Master.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class IMK : XPR<JGJ>
	{
		private QTK baseSerializer;
		private UZK associationSerializer;
		private PZK masterSerializer;

		public IMK(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			baseSerializer = QTK.CH(null, xmlNamespace);
		}
		public static IMK CH(string elementName, string xmlNamespace)
		{
			IMK serializer = NA.Z<IMK>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new IMK(elementName, xmlNamespace);
				NA.T(serializer);
			}
			return serializer;
		}
		public override void DH(XmlWriter writer, JGJ request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			}
			baseSerializer.DH(writer, request);
			if (request.LY != null)
			{
				// The serializer is fetched by element name at each use, so the field needs no
				// setup in the constructor.
				this.associationSerializer = UZK.CH("Association", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.associationSerializer.DH(writer, request.LY);
			}
			if (request.MY != null)
			{
				this.masterSerializer = PZK.CH("Master", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.masterSerializer.DH(writer, request.MY);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
