/*
 * Reads an EncryptedSharedFolderDataType by taking its element content whole through an
 * ElementSerializer, rather than mapping named children to fields. Instances are cached by element
 * name through Create.
 */
using Rebex.Mail;
using System.Xml;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes the EncryptedSharedFolderDataType schema element.
	/// </summary>
	internal class EncryptedSharedFolderDataSerializer : XmlSerializer<EncryptedSharedFolderDataType>
	{
		private ElementSerializer elementSerializer;

		public static EncryptedSharedFolderDataSerializer Create(string elementName)
		{
			EncryptedSharedFolderDataSerializer instance = XmlSerializer.GetCached<EncryptedSharedFolderDataSerializer>(elementName);
			if (instance == null)
			{
				instance = new EncryptedSharedFolderDataSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public EncryptedSharedFolderDataSerializer(string elementName) : base(elementName)
		{
			elementSerializer = ElementSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, EncryptedSharedFolderDataType value)
		{
			if (BeginElement(reader))
			{
				Advance(reader);
			}
			do
			{
				// Only element nodes are read here, not attributes. Each one replaces Content, so
				// when several child elements appear, the last one read is kept.
				if (reader.NodeType == XmlNodeType.Element)
				{
					value.Content = elementSerializer.ReadElement(reader);
				}
				if (AdvanceAfterElement)
				{
					Advance(reader);
				}
			}
			while (HasMoreElements(reader));
		}
	}
}
