/*
 * Fills an EncryptionConfigurationResponseMessage from XML. It copies the text of ImageBase64,
 * EmailText, PortalText and DisclaimerText into the matching string properties and passes every
 * other element or attribute to the fallback reader fetched with a null name.
 */
using System.Xml;

namespace Ews
{
	internal class EncryptionConfigurationResponseReader : ElementReader<EncryptionConfigurationResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		
		public static EncryptionConfigurationResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<EncryptionConfigurationResponseReader>(name);
			if (instance == null)
			{
                instance = new EncryptionConfigurationResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public EncryptionConfigurationResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, EncryptionConfigurationResponseMessage o)
		{
			if (this.IsAtStart(reader))
			{
				this.AdvanceReader(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) 
						|| (reader.NodeType == XmlNodeType.Attribute))
				{
					string image64Base;
					string emailText;
					string portalText;
					string disclaimerText;
					string localName = reader.LocalName;
					switch (localName)
					{
						// ImageBase64 is kept as the raw Base64 string rather than decoded into
						// bytes, unlike Manifest and SyncState elsewhere. For each of the four
						// names, a self-closing element leaves its property unchanged.
						case "ImageBase64":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								image64Base = reader.Value;
								o.ImageBase64 = image64Base;
							}
							break;
						case "EmailText":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								emailText = reader.Value;
								o.EmailText = emailText;
							}
							break;
						case "PortalText":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								portalText = reader.Value;
								o.PortalText = portalText;
							}
							break;
						case "DisclaimerText":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								disclaimerText = reader.Value;
								o.DisclaimerText = disclaimerText;
							}
							break;
						// This default branch sends unmatched names to the fallback reader.
						// Readers whose switch lacks one, such as ConversationNodeReader, simply
						// drop such nodes.
						default:
							this._anyAttributeReader.ReadElement(reader, o);
							break;
					}
				}
				if (base.NeedsAdvance)
				{
					this.AdvanceReader(reader);
				}
			}
			while (this.MoveNext(reader));
		}
	}
}
