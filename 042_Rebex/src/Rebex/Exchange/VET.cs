/*
 * Writes a GJW value as an optional element of its own that wraps the content produced by the KET
 * writer.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents 'MoveItemType' complex type.
	/// </summary>
	internal class VET : UTE<GJW>
    {
		private KET baseWriter;

		public VET(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The KET writer is requested with a null element name, so its ToFolderId, ItemIds and
			// ReturnNewItemIds children go straight into this writer's element.
			baseWriter = KET.YB(null, xmlNamespace);
		}

		public static VET YB(string elementName, string xmlNamespace)
		{
			VET instance = HO.Q<VET>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new VET(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, GJW value)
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
