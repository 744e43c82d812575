/*
 * Calendar counterpart of RJN that reads a QBX permission set. Its CalendarPermissions element is
 * walked with a subtree reader, and each CalendarPermission child is parsed by an LJN reader into
 * a list stored as D. Its UnknownEntries element yields the text of each UnknownEntry as the
 * string array N. OJN uses this reader for calendar folders.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	internal class WJN : Rebex.Exchange.EM<Rebex.Exchange.QBX>
	{
		private Rebex.Exchange.LJN calendarPermissionReader;

		public WJN(string name) : base(name)
		{
		}

		public static Rebex.Exchange.WJN HC(string name)
		{
			Rebex.Exchange.WJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.WJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.WJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.QBX target)
		{
			if (WC(reader))
			{
				JC(reader);
			}
			bool hasMore;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "CalendarPermissions":
							{
								System.Xml.XmlReader subtree;
								subtree = reader.ReadSubtree();
								System.Collections.Generic.List<Rebex.Exchange.SBX> permissions;
								permissions = new System.Collections.Generic.List<Rebex.Exchange.SBX>();
								// A fresh list each time means D is replaced, never merged; with
								// no CalendarPermission child, D becomes an empty array.
								while (AC(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "CalendarPermission":
												{
													calendarPermissionReader = Rebex.Exchange.LJN.HC("CalendarPermission");
													// Each CalendarPermission reaches LJN through its
													// own nested subtree, so LJN and the JJN it defers
													// to see only that entry.
													permissions.Add(calendarPermissionReader.XC(subtree.ReadSubtree()));
													LC(reader, "CalendarPermission");
													break;
												}

											default:
												{
													break;
												}
										}
									}
									// JC runs on the subtree after every inner pass, whether or
									// not the node matched.
									JC(subtree);
								}
								target.D = permissions.ToArray();
								break;
							}

						case "UnknownEntries":
							{
								System.Xml.XmlReader entriesReader;
								entriesReader = reader.ReadSubtree();
								System.Collections.Generic.List<string> entries;
								entries = new System.Collections.Generic.List<string>();
								while (AC(entriesReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (entriesReader.LocalName)
										{
											case "UnknownEntry":
												{
													bool wasRead;
													wasRead = entriesReader.Read();
													string entry;
													// Example:
													// <UnknownEntry>a</UnknownEntry><UnknownEntry>b</UnknownEntry>
													// gives N = ["a", "b"], in document order.
													entry = entriesReader.Value;
													entries.Add(entry);
													break;
												}

											default:
												{
													break;
												}
										}
									}
									JC(entriesReader);
								}
								// N is overwritten with a new array, empty when no UnknownEntry
								// matched.
								target.N = entries.ToArray();
								break;
							}

						default:
							{
								break;
							}
					}
				}
				if (OC)
				{
					JC(reader);
				}
				hasMore = VC(reader);
			}
			while (hasMore);
		}
	}
}
