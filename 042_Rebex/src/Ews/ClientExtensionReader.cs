/*
 * Fills a ClientExtension from XML by switching on each element's local name. SpecificUsers is
 * collected from its String children into a string array, and Manifest is Base64-decoded into
 * bytes. The three flags are read as booleans, ProvidedTo, Type and Scope are parsed by their
 * converter classes, and the four remaining names are copied as strings. The switch has no default
 * and there is no fallback reader, so nodes with any other name are ignored.
 */
using System.Xml;
using System.Collections.Generic;

namespace Ews
{
	internal class ClientExtensionReader : ElementReader<ClientExtension>
	{
		
		public static ClientExtensionReader GetInstance(string name)
		{
            var instance = Pool.Get<ClientExtensionReader>(name);
			if (instance == null)
			{
                instance = new ClientExtensionReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public ClientExtensionReader(string name) : 
				base(name)
		{
		}
		
		public override void ReadElement(XmlReader reader, ClientExtension o)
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
					List<string> specificUsersList;
					string userSmtpAddress;
					string localName = reader.LocalName;
					switch (localName)
					{
						case "SpecificUsers":
							transientReader = reader.ReadSubtree();
							// A new list is started each time SpecificUsers appears, so only the
							// last such element's users end up in o.SpecificUsers.
							specificUsersList = new List<string>();
							while (this.ReadNext(transientReader))
							{
								if ((transientReader.NodeType == XmlNodeType.Element))
								{
									string childName = transientReader.LocalName;
									string childElementName = childName;
									if (((childName != null) 
												&& (childElementName == "String")))
									{
										// Read moves from the String start tag to its text node,
										// which is added unchanged.
										transientReader.Read();
										userSmtpAddress = transientReader.Value;
										specificUsersList.Add(userSmtpAddress);
									}
								}
								this.AdvanceReader(transientReader);
							}
							o.SpecificUsers = specificUsersList.ToArray();
							break;
						case "Manifest":
							// A self-closing Manifest leaves o.Manifest untouched. Text that is
							// not valid Base64 makes FromBase64String throw a FormatException.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string manifestTxt = reader.Value;
								o.Manifest = System.Convert.FromBase64String(manifestTxt);
							}
							break;
						case "IsAvailable":
							// ReadContentAsBoolean follows xs:boolean, so true, false, 1 and 0 are
							// accepted. The Specified flag is set only after a successful read,
							// which tells a parsed false apart from an element that never
							// appeared.
							o.IsAvailable = reader.ReadContentAsBoolean();
							o.IsAvailableSpecified = true;
							break;
						case "IsMandatory":
							o.IsMandatory = reader.ReadContentAsBoolean();
							o.IsMandatorySpecified = true;
							break;
						case "IsEnabledByDefault":
							o.IsEnabledByDefault = reader.ReadContentAsBoolean();
							o.IsEnabledByDefaultSpecified = true;
							break;
						case "ProvidedTo":
							string providedToText = reader.ReadContentAsString();
							// The converter turns the text into the ProvidedTo value.
							// ProvidedToSpecified is set afterwards, so it stays unset if Parse
							// throws. Type and Scope follow the same order.
							o.ProvidedTo = ExtensionProvidedToConverter.Parse(providedToText);
							o.ProvidedToSpecified = true;
							break;
						case "Type":
							string typeText = reader.ReadContentAsString();
							o.Type = ExtensionTypeConverter.Parse(typeText);
							o.TypeSpecified = true;
							break;
						case "Scope":
							string scopeText = reader.ReadContentAsString();
							o.Scope = ExtensionScopeConverter.Parse(scopeText);
							o.ScopeSpecified = true;
							break;
						case "MarketplaceAssetId":
							// These four strings have no Specified flag, so an absent element
							// simply leaves the property at its previous value.
							o.MarketplaceAssetId = reader.ReadContentAsString();
							break;
						case "MarketplaceContentMarket":
							o.MarketplaceContentMarket = reader.ReadContentAsString();
							break;
						case "AppStatus":
							o.AppStatus = reader.ReadContentAsString();
							break;
						case "Etoken":
							o.Etoken = reader.ReadContentAsString();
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
