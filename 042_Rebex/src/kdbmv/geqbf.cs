/*
 * Fills an fqjlv from XML. A Members or Owners element becomes an array of scdst, one built from
 * each IdentityDetails child, stored in ujlvd or lufyk. Every other element or attribute goes to
 * the shared mqfnr reader. Readers are shared per element name through kyvmi, so ynfpf returns the
 * registered instance or creates and registers a new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdbmv
{
	internal class geqbf : wmkpm<fqjlv>
	{
		private mqfnr baseReader;
		private ngney identityReader;

		/// <summary>
		/// Gets the shared instance for the element name, creating and registering it when missing.
		/// </summary>
		public static geqbf ynfpf(string elementName)
		{
			geqbf s = kyvmi.pzgoh<geqbf>(elementName);
			if (s == null)
			{
				s = new geqbf(elementName);
				kyvmi.dzxae(s);
			}
			return s;
		}

		public geqbf(string elementName) : base(elementName)
		{
			this.baseReader = mqfnr.ewziz(null);
		}

		/// <summary>
		/// Read XML element.
		/// </summary>
		public override void acrsd(XmlReader reader, fqjlv item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Members":
						{
							XmlReader subtree = reader.ReadSubtree();
							// A new list is built for each occurrence, so a repeated Members
							// element replaces the array rather than adding to it. An element with
							// no IdentityDetails children yields an empty array, not null.
							List<scdst> identities = new List<scdst>();
							while (biwiw(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "IdentityDetails")
									{
										// The IdentityDetails reader comes from the shared
										// registry on each use and is kept in identityReader,
										// which the constructor leaves unset.
										identityReader = ngney.sykvn("IdentityDetails");
										identities.Add(this.identityReader.weocm(subtree.ReadSubtree()));
										fwmup(reader, "IdentityDetails");
									}
								}
								yvdwq(subtree);
							}
							item.ujlvd = identities.ToArray();
							break;
						}
						case "Owners":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<scdst> identities = new List<scdst>();
							while (biwiw(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "IdentityDetails")
									{
										identityReader = ngney.sykvn("IdentityDetails");
										identities.Add(this.identityReader.weocm(subtree.ReadSubtree()));
										fwmup(reader, "IdentityDetails");
									}
								}
								yvdwq(subtree);
							}
							item.lufyk = identities.ToArray();
							break;
						}
						default:
						{
							this.baseReader.acrsd(reader, item);
							break;
						}
					}
				}
				if (this.yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}
}
