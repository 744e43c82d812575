/*
 * Reads a permission set (XCX). The Permissions element is walked with its own subtree reader, and
 * each Permission child is parsed by an AJN reader into a list that becomes D. UnknownEntries is
 * walked the same way to collect the text of each UnknownEntry into N. Other top-level names are
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	internal class RJN : Rebex.Exchange.EM<Rebex.Exchange.XCX>
	{
		private Rebex.Exchange.AJN permissionReader;

		public RJN(string name) : base(name)
		{
		}

		public static Rebex.Exchange.RJN HC(string name)
		{
			Rebex.Exchange.RJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.RJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.RJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.XCX target)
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
						case "Permissions":
							{
								System.Xml.XmlReader subtree;
								subtree = reader.ReadSubtree();
								System.Collections.Generic.List<Rebex.Exchange.DCX> permissions;
								permissions = new System.Collections.Generic.List<Rebex.Exchange.DCX>();
								// JC is called on the subtree at the end of every pass, matched or
								// not, and the loop runs while AC returns true for the subtree.
								while (AC(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "Permission":
												{
													permissionReader = Rebex.Exchange.AJN.HC("Permission");
													// Each Permission gets its own nested subtree
													// reader, so AJN sees only that one entry.
													permissions.Add(permissionReader.XC(subtree.ReadSubtree()));
													LC(reader, "Permission");
													break;
												}

											default:
												{
													break;
												}
										}
									}
									JC(subtree);
								}
								// A fresh list replaces any earlier D; with no Permission child
								// matched, D becomes an empty array rather than null.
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
													// Read moves from the UnknownEntry start tag to its
													// content, so <UnknownEntry>abc</UnknownEntry> adds
													// "abc"; entries stay as text in document order.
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
								// Like D, N is replaced by a new array, which is empty when no
								// UnknownEntry matched.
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
