/*
 * Writes an NJW value as an optional element of its own that wraps the content produced by the CET
 * writer.
 */
namespace Rebex.Exchange
{
    using System.Xml;

    /// <summary>
    /// Represents 'CopyFolderType' complex type.
	/// </summary>
	internal class RENLAVEL : UTE<NJW>
    {
		private CET baseWriter;

		public RENLAVEL(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// The CET writer is requested with a null element name, so its ToFolderId and
			// FolderIds children go straight into this writer's element.
			baseWriter = CET.YB(null, xmlNamespace);
		}

		public static RENLAVEL YB(string elementName, string xmlNamespace)
		{
			RENLAVEL instance = HO.Q<RENLAVEL>(xmlNamespace + "/" + elementName);
			if(instance == null)
			{
				instance = new RENLAVEL(elementName, xmlNamespace);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, NJW value)
		{
			// write start tag
			if(this.ElementName != null)
			{
				writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// The value is passed to CET as PJW, and CET writes all of this element's content.
			baseWriter.JB(writer, (PJW)value);
			// write end tag
			if(this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
