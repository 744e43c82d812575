/*
 * Fills an eznls object from a response that may hold a list of notifications, a list of failed
 * subscription ids and a connection status. Both lists are read through a subtree reader that
 * biwiw advances, and the collected children replace the array on obj, so earlier entries are not
 * kept, unlike in hlvpx. ConnectionStatus text is converted by atkwc.kehhb, and other elements go
 * to a zhxsz reader.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using Rebex;

namespace kdbmv
{
	internal class owmoy : wmkpm<eznls>
	{
		zhxsz baseReader;
		hlvpx notificationReader;

		public static owmoy ojujz(string elementName)
		{
			owmoy ser = kyvmi.pzgoh<owmoy>(elementName);
			if (ser == null)
			{
				ser = new owmoy(elementName);
				kyvmi.dzxae(ser);
			}
			return ser;
		}

		public owmoy(string elementName) : base(elementName)
		{
			this.baseReader = zhxsz.jhuyf(null);
		}

		public override void acrsd(System.Xml.XmlReader reader, eznls obj)
		{
			bool isEmptyElement = jxunj(reader);
			if (isEmptyElement)
			{
				yvdwq(reader);
			}

			do
			{
				// element or attribute?
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string local = reader.LocalName;
					switch (local)
					{
						case "Notifications":
						{
							// Simple items are converted into an array. 
							var subReader = reader.ReadSubtree();
							var itemList = new List<vymhe>();
							while (biwiw(subReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (subReader.LocalName)
									{
										case "Notification":
											notificationReader = hlvpx.kwnny("Notification");
											// Each Notification gets its own nested subtree,
											// parsed by hlvpx as in nrdpu, and is appended in
											// document order.
											itemList.Add(notificationReader.weocm(subReader.ReadSubtree()));
											fwmup(reader, "Notification");
											break;
									}
								}
								yvdwq(subReader);
							}
							// uddbx is replaced outright; with no Notification children it becomes
							// an empty array, not null.
							obj.uddbx = itemList.ToArray();
						}
							break;
						case "ErrorSubscriptionIds":
						{
							// Simple items are converted into an array. 
							var subReader = reader.ReadSubtree();
							var itemList = new List<string>();
							while (biwiw(subReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (subReader.LocalName)
									{
										case "SubscriptionId":
											// Read moves to the text node; for an element with no
											// text the value is an empty string, which is still
											// added.
											subReader.Read();
											var itemValue = subReader.Value;
											itemList.Add(itemValue);
											break;
									}
								}
								yvdwq(subReader);
							}
							obj.pfyin = itemList.ToArray();
						}
							break;
						case "ConnectionStatus":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								obj.skdhz = atkwc.kehhb(value);
								// rtkeb is set only when text was present, together with skdhz.
								obj.rtkeb = true;

							}
							break;
						default:
							baseReader.acrsd(reader, obj);
							break;
					}
				}



				// non-element nodes and unknown types are ignored
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
}
