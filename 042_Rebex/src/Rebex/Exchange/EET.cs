/*
 * Writes a CJW value as an optional element of its own that wraps the content produced by the KET
 * writer.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents 'CopyItemType' complex type.
	/// </summary>
	internal class EET : UTE<CJW>
    {
		private KET baseWriter;

		public EET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The KET writer is requested with a null element name, so its ToFolderId, ItemIds and
			// ReturnNewItemIds children go straight into this writer's element.
			baseWriter = KET.YB(null, xmlNamespace);
		}

		public static EET YB(string elementName, string xmlNamespace)
		{
			EET instance = HO.Q<EET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new EET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, CJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// The value is passed to KET as LJW, and KET writes all of this element's content.
			baseWriter.JB(writer, (LJW)value);
			// write end tag
			if(this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
