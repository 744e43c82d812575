/*
 * Fills a GetClientExtensionResponseMessage from XML. Each ClientExtension child of
 * ClientExtensions is deserialized by a ClientExtensionReader into a list that becomes
 * o.ClientExtensions. RawMasterTableXml is copied as plain text, and other names go to the
 * null-named fallback reader.
 */
using System.Xml;
using System.Collections.Generic;

namespace Ews
{
	internal class GetClientExtensionResponseReader : ElementReader<GetClientExtensionResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		private ClientExtensionReader _clientExtensionReader;
		
		public static GetClientExtensionResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<GetClientExtensionResponseReader>(name);
			if (instance == null)
			{
                instance = new GetClientExtensionResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public GetClientExtensionResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, GetClientExtensionResponseMessage o)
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
					XmlReader transientReader;
					List<ClientExtension> clientExtensionList;
					string transientTagValue;
					string localName = reader.LocalName;
					switch (localName)
					{
						case "ClientExtensions":
							transientReader = reader.ReadSubtree();
							// A fresh list is used for each ClientExtensions element, so a
							// repeated element replaces the earlier array. A ClientExtensions
							// element with no matching children yields an empty array.
							clientExtensionList = new List<ClientExtension>();
							while (this.ReadNext(transientReader))
							{
								if ((transientReader.NodeType == XmlNodeType.Element))
								{
									string childName = transientReader.LocalName;
									string childElementName = childName;
									if (((childName != null) 
												&& (childElementName == "ClientExtension")))
									{
										// The ClientExtensionReader is fetched by name on every
										// match. Each extension is read from its own subtree, and
										// the extensions are kept in document order.
										this._clientExtensionReader = ClientExtensionReader.GetInstance("ClientExtension");
										clientExtensionList.Add(this._clientExtensionReader.Deserialize(transientReader.ReadSubtree()));
										this.MoveToEndElement(reader, "ClientExtension");
									}
								}
								this.AdvanceReader(transientReader);
							}
							o.ClientExtensions = clientExtensionList.ToArray();
							break;
						case "RawMasterTableXml":
							// RawMasterTableXml is stored as the text node's Value, without
							// parsing it as XML. A self-closing element leaves the property
							// unchanged.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								transientTagValue = reader.Value;
								o.RawMasterTableXml = transientTagValue;
							}
							break;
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
