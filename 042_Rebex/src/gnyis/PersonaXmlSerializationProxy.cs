/*
 * Reads a persona (odlxe) from XML whose child lists, such as Addresses, EmailAddresses, Contacts
 * and PhoneNumbers, each become an array field. For each of the seven list elements, sblzi opens a
 * subtree reader and walks it with ugqqb. When the node type check and the expected local name
 * both hold, it gets a per-item proxy from that type's static factory, parses the child's own
 * subtree with vynbh and adds the result to a list. The list becomes the array when the walk ends,
 * and other element names are passed over. GetInstance reuses a proxy from ldtsy.mchvn or creates
 * and registers one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace gnyis
{
	
	internal class PersonaXmlSerializationProxy : zfvls<odlxe>
	{
		
		/// <summary>
		/// Set anew each time an AddressEntity is met; each of the seven item proxy fields holds
		/// the last proxy used for its list.
		/// </summary>
		private sujgd addressEntityProxy;

		
		private lwkaq meetingSuggestionProxy;

		
		private omhrq taskSuggestionProxy;

		
		private zheaz emailAddressEntityProxy;

		
		private pjexx contactProxy;

		
		private hfxmy urlEntityProxy;

		
		private svgix phoneProxy;

		
		public static PersonaXmlSerializationProxy GetInstance(string elementName)
		{
			PersonaXmlSerializationProxy proxy = ldtsy.mchvn<PersonaXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new PersonaXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public PersonaXmlSerializationProxy(string elementName)
			: base(elementName)
		{
		}

		
		public override void sblzi(XmlReader reader, odlxe target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
					case "Addresses":
					{
						XmlReader subtree = reader.ReadSubtree();
						// Each element gets a fresh list, so a second Addresses element replaces
						// the first array instead of adding to it. An Addresses element with no
						// matching children yields an empty array, not null.
						List<vwslq> items = new List<vwslq>();
						while (ugqqb(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "AddressEntity")
							{
								addressEntityProxy = sujgd.aklmh("AddressEntity");
								// vynbh gets a reader limited to this one AddressEntity, so the
								// item proxy cannot read into the next sibling.
								items.Add(addressEntityProxy.vynbh(subtree.ReadSubtree()));
								fpeku(reader, "AddressEntity");
							}
							// dspjo is called on the subtree reader after every node, matched or
							// not, before ugqqb is asked again.
							dspjo(subtree);
						}
						// The field is assigned only after the walk, so it holds either the
						// earlier array or the complete new one.
						target.gkivt = items.ToArray();
						break;
					}
					case "MeetingSuggestions":
					{
						XmlReader subtree = reader.ReadSubtree();
						List<kscgh> items = new List<kscgh>();
						while (ugqqb(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "MeetingSuggestion")
							{
								meetingSuggestionProxy = lwkaq.yravp("MeetingSuggestion");
								items.Add(meetingSuggestionProxy.vynbh(subtree.ReadSubtree()));
								fpeku(reader, "MeetingSuggestion");
							}
							dspjo(subtree);
						}
						target.qzgxo = items.ToArray();
						break;
					}
					case "TaskSuggestions":
					{
						XmlReader subtree = reader.ReadSubtree();
						List<qbcln> items = new List<qbcln>();
						while (ugqqb(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "TaskSuggestion")
							{
								taskSuggestionProxy = omhrq.qxegs("TaskSuggestion");
								items.Add(taskSuggestionProxy.vynbh(subtree.ReadSubtree()));
								fpeku(reader, "TaskSuggestion");
							}
							dspjo(subtree);
						}
						target.hixmo = items.ToArray();
						break;
					}
					case "EmailAddresses":
					{
						XmlReader subtree = reader.ReadSubtree();
						List<klrjd> items = new List<klrjd>();
						while (ugqqb(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "EmailAddressEntity")
							{
								emailAddressEntityProxy = zheaz.wtkji("EmailAddressEntity");
								items.Add(emailAddressEntityProxy.vynbh(subtree.ReadSubtree()));
								fpeku(reader, "EmailAddressEntity");
							}
							dspjo(subtree);
						}
						target.tcojk = items.ToArray();
						break;
					}
					case "Contacts":
					{
						XmlReader subtree = reader.ReadSubtree();
						List<auipz> items = new List<auipz>();
						while (ugqqb(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Contact")
							{
								contactProxy = pjexx.rlppq("Contact");
								items.Add(contactProxy.vynbh(subtree.ReadSubtree()));
								fpeku(reader, "Contact");
							}
							dspjo(subtree);
						}
						target.slxwa = items.ToArray();
						break;
					}
					case "Urls":
					{
						XmlReader subtree = reader.ReadSubtree();
						List<hrstl> items = new List<hrstl>();
						while (ugqqb(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "UrlEntity")
							{
								urlEntityProxy = hfxmy.bvtlc("UrlEntity");
								items.Add(urlEntityProxy.vynbh(subtree.ReadSubtree()));
								fpeku(reader, "UrlEntity");
							}
							dspjo(subtree);
						}
						target.acpjk = items.ToArray();
						break;
					}
					case "PhoneNumbers":
					{
						XmlReader subtree = reader.ReadSubtree();
						List<abigy> items = new List<abigy>();
						while (ugqqb(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Phone")
							{
								phoneProxy = svgix.caujt("Phone");
								items.Add(phoneProxy.vynbh(subtree.ReadSubtree()));
								fpeku(reader, "Phone");
							}
							dspjo(subtree);
						}
						// PhoneNumbers follows the same pattern with Phone children and fills
						// rmfrz.
						target.rmfrz = items.ToArray();
						break;
					}
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}
}
