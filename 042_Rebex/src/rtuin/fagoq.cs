/*
 * Turns XML into three nested levels of objects. fagoq fills an mkkyv, and reads its
 * DiscoverySearchConfigurations list item by item with kakqz into nfmaw objects. kakqz in turn
 * reads each SearchableMailboxes list with cvaav into evccr objects. Each pnnag walks the nodes of
 * its element in a do-while loop, matches element and attribute nodes by local name and copies
 * text values into fields. fagoq hands any element it does not know to a vmnyu serializer with the
 * same target, while kakqz and cvaav skip unknown names.
 */
using System;
using System.Xml;

namespace rtuin
{
	internal class fagoq : dlzjm<mkkyv>
	{
		vmnyu baseSerializer;
		kakqz configurationSerializer;
		
		
		public static fagoq qtjva(string elementName)
		{
			fagoq instance = tjugs.dcvcu<fagoq>(elementName);
			// new never yields null, so this loop body runs at most once. When the lookup by
			// element name finds nothing, a new instance is built, passed to tjugs.bxkbt and
			// returned.
			while (instance == null)
			{
				instance = new fagoq(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		
		public fagoq(string elementName)
			: base(elementName)
		{
			baseSerializer = vmnyu.akmer(null);
		}
		
		public override void pnnag(XmlReader reader, mkkyv target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "DiscoverySearchConfigurations")
					{
						// The wrapper's children are read through a subtree reader, and each
						// matching child is parsed from its own nested subtree. The finished list
						// replaces bszlo as an array. A wrapper without matching children gives an
						// empty array, while an absent wrapper leaves bszlo as it was.
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						System.Collections.Generic.List<nfmaw> items = new System.Collections.Generic.List<nfmaw>();
						while (rzhry(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (subtree.LocalName == "DiscoverySearchConfiguration")
								{
									// This field is overwritten for each item and read only on the
									// next line.
									configurationSerializer = kakqz.pllyh("DiscoverySearchConfiguration");
									items.Add(configurationSerializer.wfwje(subtree.ReadSubtree()));
									bhzob(reader, "DiscoverySearchConfiguration");
								}
							}
							kauyc(subtree);
						}
						target.bszlo = items.ToArray();
					}
					else
					{
						// Unmatched elements go to the vmnyu serializer with the same target, so
						// whatever it fills lands on this mkkyv.
						baseSerializer.pnnag(reader, target);
					}
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}
	
	internal class kakqz : dlzjm<nfmaw>
	{
		cvaav mailboxSerializer;
		
		public static kakqz pllyh(string elementName)
		{
			kakqz instance = tjugs.dcvcu<kakqz>(elementName);
			while (instance == null)
			{
				instance = new kakqz(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		
		public kakqz(string elementName)
			: base(elementName)
		{
		}
		
		public override void pnnag(XmlReader reader, nfmaw target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName != null)
					{
						// Each simple field takes the text node right after a non-empty start tag.
						// A self-closing tag such as <Language/> leaves its field unchanged.
						if (reader.LocalName == "SearchId")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								target.zgedw = temp_value;
							}
						}
						else if (reader.LocalName == "SearchQuery")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								target.jpnzg = temp_value;
							}
						}
						else if (reader.LocalName == "SearchableMailboxes")
						{
							// This follows the same list pattern as DiscoverySearchConfigurations.
							// Each SearchableMailbox child becomes an evccr, and the result is
							// stored in qgins, as an empty array when no child matches.
							System.Xml.XmlReader subtree = reader.ReadSubtree();
							System.Collections.Generic.List<evccr> items = new System.Collections.Generic.List<evccr>();
							while (rzhry(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "SearchableMailbox")
									{
										mailboxSerializer = cvaav.lsdhl("SearchableMailbox");
										items.Add(mailboxSerializer.wfwje(subtree.ReadSubtree()));
										bhzob(reader, "SearchableMailbox");
									}
								}
								kauyc(subtree);
							}
							target.qgins = items.ToArray();
						}
						else if (reader.LocalName == "InPlaceHoldIdentity")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								target.afrro = temp_value;
							}
						}
						else if (reader.LocalName == "ManagedByOrganization")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								target.wkkzw = temp_value;
							}
						}
						else if (reader.LocalName == "Language")
						{
							if (false == reader.IsEmptyElement)
							{
								reader.Read();
								string temp_value = reader.Value;
								target.xmcgw = temp_value;
							}
						}
					}
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}
	
	internal class cvaav : dlzjm<evccr>
	{
		
		
		public static cvaav lsdhl(string elementName)
		{
			cvaav instance = tjugs.dcvcu<cvaav>(elementName);
			while (instance == null)
			{
				instance = new cvaav(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}
		
		public cvaav(string elementName)
			: base(elementName)
		{
		}
		
		public override void pnnag(XmlReader reader, evccr target)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName != null)
					{
						// Names not listed below match no case and are skipped without error.
						switch (reader.LocalName)
						{
							case "Guid":
							{
								if (false == reader.IsEmptyElement)
								{
									reader.Read();
									string temp_value = reader.Value;
									target.iafaa = temp_value;
								}
								break;
							}
							case "PrimarySmtpAddress":
							{
								if (false == reader.IsEmptyElement)
								{
									reader.Read();
									string temp_value = reader.Value;
									target.csyjn = temp_value;
								}
								break;
							}
							case "IsExternalMailbox":
							{
								if (false == reader.IsEmptyElement)
								{
									reader.Read();
									string temp_value = reader.Value;
									// Convert.ToBoolean accepts only true or false, in any letter
									// case and with surrounding whitespace. "true" sets brwyl,
									// while text such as "1" throws FormatException.
									target.brwyl = Convert.ToBoolean(temp_value);
								}
								break;
							}
							case "ExternalEmailAddress":
							{
								if (false == reader.IsEmptyElement)
								{
									reader.Read();
									string temp_value = reader.Value;
									target.ciwis = temp_value;
								}
								break;
							}
							case "DisplayName":
							{
								if (false == reader.IsEmptyElement)
								{
									reader.Read();
									string temp_value = reader.Value;
									target.mkziw = temp_value;
								}
								break;
							}
							case "IsMembershipGroup":
							{
								if (false == reader.IsEmptyElement)
								{
									reader.Read();
									string temp_value = reader.Value;
									target.eyuzn = Convert.ToBoolean(temp_value);
								}
								break;
							}
							case "ReferenceId":
							{
								if (false == reader.IsEmptyElement)
								{
									reader.Read();
									string temp_value = reader.Value;
									target.efnep = temp_value;
								}
								break;
							}
						}
					}
				}
				if (tmjpg)
					kauyc(reader);
			}
			while (xjgse(reader));
		}
	}
}
