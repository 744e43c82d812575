/*
 * Reads a bihjz from XML in which each of seven container elements becomes an array on p1. Every
 * container is read through its own subtree reader: the inner loop, driven by stmtu, collects the
 * vccpr results for child elements with the expected local name, and the list becomes an array
 * once the subtree ends. A container with no matching children yields an empty array, while an
 * absent container leaves its field untouched. pfhxe returns the instance nddso.peips finds for a
 * name, or creates one and hands it to nddso.qovip.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Represents a persona's address in contact info responses.
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/types
	/// </summary>
	internal class wwgxe : loqhh<bihjz>
	{
		/// <summary>
		/// One parser field per entry kind; each is fetched again from its factory on every
		/// matching child, so it holds only the last parser used.
		/// </summary>
		private gwpxp addressEntityParser;
		private wjygx meetingSuggestionParser;
		private sltzy taskSuggestionParser;
		private bhxyy emailAddressEntityParser;
		private tzmhv contactParser;
		private uoklu urlEntityParser;
		private joqon phoneParser;
		public static wwgxe pfhxe(string p0)
		{
			wwgxe checkme = nddso.peips<wwgxe>(p0);
			if (checkme == null)
			{
				checkme = new wwgxe(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public wwgxe(string p0) : base(p0)
		{
		}

		public override void uyzam(XmlReader p0, bihjz p1)
		{
			if (qqgqu(p0))
			{
				uzcoh(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "Addresses":
							{
								// ReadSubtree yields a reader over Addresses and its descendants
								// only, so the inner loop cannot reach the sibling lists that
								// follow.
								XmlReader xmlReader = p0.ReadSubtree();
								// A fresh list per occurrence: two Addresses elements leave lnqbf
								// holding only the second one's entries.
								System.Collections.Generic.List<cyasw> list = new System.Collections.Generic.List<cyasw>();
								while (stmtu(xmlReader))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										string text = xmlReader.LocalName;
										string text2 = text;
										// Children with any other local name are passed over,
										// though the uzcoh call below still runs for them.
										if (text != null && text2 == "AddressEntity")
										{
											addressEntityParser = gwpxp.fuuuz("AddressEntity");
											// A second, nested ReadSubtree confines vccpr to this
											// one AddressEntity.
											list.Add(addressEntityParser.vccpr(xmlReader.ReadSubtree()));
											uugem(p0, "AddressEntity");
										}
									}
									// uzcoh runs on the subtree reader for every node, matched or
									// not, before stmtu is tested again.
									uzcoh(xmlReader);
								}
								// With no AddressEntity children, lnqbf becomes an empty array,
								// not null.
								p1.lnqbf = list.ToArray();
								break;
							}
						// Same pattern as Addresses: MeetingSuggestion children parsed by wjygx
						// collect into qgbua.
						case "MeetingSuggestions":
							{
								XmlReader xmlReader2 = p0.ReadSubtree();
								System.Collections.Generic.List<lkrgf> list2 = new System.Collections.Generic.List<lkrgf>();
								while (stmtu(xmlReader2))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										string text3 = xmlReader2.LocalName;
										string text4 = text3;
										if (text3 != null && text4 == "MeetingSuggestion")
										{
											meetingSuggestionParser = wjygx.cljip("MeetingSuggestion");
											list2.Add(meetingSuggestionParser.vccpr(xmlReader2.ReadSubtree()));
											uugem(p0, "MeetingSuggestion");
										}
									}
									uzcoh(xmlReader2);
								}
								p1.qgbua = list2.ToArray();
								break;
							}
						// Same pattern: TaskSuggestion children parsed by sltzy collect into
						// wrgkf.
						case "TaskSuggestions":
							{
								XmlReader xmlReader3 = p0.ReadSubtree();
								System.Collections.Generic.List<irpzp> list3 = new System.Collections.Generic.List<irpzp>();
								while (stmtu(xmlReader3))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										string text5 = xmlReader3.LocalName;
										string text6 = text5;
										if (text5 != null && text6 == "TaskSuggestion")
										{
											taskSuggestionParser = sltzy.rvezd("TaskSuggestion");
											list3.Add(taskSuggestionParser.vccpr(xmlReader3.ReadSubtree()));
											uugem(p0, "TaskSuggestion");
										}
									}
									uzcoh(xmlReader3);
								}
								p1.wrgkf = list3.ToArray();
								break;
							}
						// Same pattern: EmailAddressEntity children parsed by bhxyy collect into
						// axlgg.
						case "EmailAddresses":
							{
								XmlReader xmlReader4 = p0.ReadSubtree();
								System.Collections.Generic.List<iluoa> list4 = new System.Collections.Generic.List<iluoa>();
								while (stmtu(xmlReader4))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										string text7 = xmlReader4.LocalName;
										string text8 = text7;
										if (text7 != null && text8 == "EmailAddressEntity")
										{
											emailAddressEntityParser = bhxyy.ytboc("EmailAddressEntity");
											list4.Add(emailAddressEntityParser.vccpr(xmlReader4.ReadSubtree()));
											uugem(p0, "EmailAddressEntity");
										}
									}
									uzcoh(xmlReader4);
								}
								p1.axlgg = list4.ToArray();
								break;
							}
						// Same pattern: Contact children parsed by tzmhv collect into fnphw.
						case "Contacts":
							{
								XmlReader xmlReader5 = p0.ReadSubtree();
								System.Collections.Generic.List<wbgkt> list5 = new System.Collections.Generic.List<wbgkt>();
								while (stmtu(xmlReader5))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										string text9 = xmlReader5.LocalName;
										string text10 = text9;
										if (text9 != null && text10 == "Contact")
										{
											contactParser = tzmhv.ojswl("Contact");
											list5.Add(contactParser.vccpr(xmlReader5.ReadSubtree()));
											uugem(p0, "Contact");
										}
									}
									uzcoh(xmlReader5);
								}
								p1.fnphw = list5.ToArray();
								break;
							}
						// Same pattern: UrlEntity children parsed by uoklu collect into mgpmn.
						case "Urls":
							{
								XmlReader xmlReader6 = p0.ReadSubtree();
								System.Collections.Generic.List<orvrq> list6 = new System.Collections.Generic.List<orvrq>();
								while (stmtu(xmlReader6))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										string text11 = xmlReader6.LocalName;
										string text12 = text11;
										if (text11 != null && text12 == "UrlEntity")
										{
											urlEntityParser = uoklu.kmwpg("UrlEntity");
											list6.Add(urlEntityParser.vccpr(xmlReader6.ReadSubtree()));
											uugem(p0, "UrlEntity");
										}
									}
									uzcoh(xmlReader6);
								}
								p1.mgpmn = list6.ToArray();
								break;
							}
						// Same pattern: Phone children parsed by joqon collect into kykaz.
						case "PhoneNumbers":
							{
								XmlReader xmlReader7 = p0.ReadSubtree();
								System.Collections.Generic.List<twqxr> list7 = new System.Collections.Generic.List<twqxr>();
								while (stmtu(xmlReader7))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										string text13 = xmlReader7.LocalName;
										string text14 = text13;
										if (text13 != null && text14 == "Phone")
										{
											phoneParser = joqon.zrvrz("Phone");
											list7.Add(phoneParser.vccpr(xmlReader7.ReadSubtree()));
											uugem(p0, "Phone");
										}
									}
									uzcoh(xmlReader7);
								}
								p1.kykaz = list7.ToArray();
								break;
							}
					}
				}
				// ibdvv is tested after every outer node, including the containers read above,
				// before ovvrv(p0) is checked again.
				if (ibdvv)
				{
					uzcoh(p0);
				}
			} while (ovvrv(p0));
		}
	}
}
