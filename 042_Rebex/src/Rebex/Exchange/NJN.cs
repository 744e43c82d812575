/*
 * Collects the change list of a folder sync. Each Create or Update element is parsed by a TJN
 * reader and each Delete by a VLN reader. The parsed object goes into one list and the matching
 * ItemsChoiceType1 tag into a second, and both are written back as arrays after the loop. The
 * lists grow in step, so D[i] and N[i] describe the same change.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	internal class NJN : Rebex.Exchange.EM<Rebex.Exchange.FBX>
	{
		private Rebex.Exchange.TJN folderChangeReader;
		private Rebex.Exchange.VLN deleteReader;

		public NJN(string name) : base(name)
		{
		}

		public static Rebex.Exchange.NJN HC(string name)
		{
			Rebex.Exchange.NJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.NJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.NJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.FBX target)
		{
			if (WC(reader))
			{
				JC(reader);
			}
			System.Collections.Generic.List<object> changes;
			// Entries already on the target are copied first, so a repeated call appends instead
			// of replacing; a null array starts an empty list.
			if (target.D == null)
			{
				changes = new System.Collections.Generic.List<object>();
			}
			else
			{
				changes = new System.Collections.Generic.List<object>(target.D);
			}
			System.Collections.Generic.List<Rebex.Exchange.ItemsChoiceType1> choices;
			if (target.N == null)
			{
				choices = new System.Collections.Generic.List<Rebex.Exchange.ItemsChoiceType1>();
			}
			else
			{
				choices = new System.Collections.Generic.List<Rebex.Exchange.ItemsChoiceType1>(target.N);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Create":
							{
								folderChangeReader = Rebex.Exchange.TJN.HC("Create");
								// Create and Update both go through TJN; only the tag added
								// afterwards tells them apart.
								changes.Add(folderChangeReader.XC(reader.ReadSubtree()));
								LC(reader, "Create");
								choices.Add(Rebex.Exchange.ItemsChoiceType1.Create);
								break;
							}

						case "Update":
							{
								folderChangeReader = Rebex.Exchange.TJN.HC("Update");
								changes.Add(folderChangeReader.XC(reader.ReadSubtree()));
								LC(reader, "Update");
								choices.Add(Rebex.Exchange.ItemsChoiceType1.Update);
								break;
							}

						case "Delete":
							{
								deleteReader = Rebex.Exchange.VLN.HC("Delete");
								changes.Add(deleteReader.XC(reader.ReadSubtree()));
								LC(reader, "Delete");
								choices.Add(Rebex.Exchange.ItemsChoiceType1.Delete);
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
			}
			while (VC(reader));
			// Example: a Create element then a Delete element on an empty target give D = [folder
			// change, delete object] and N = [Create, Delete]. With no matching child, both become
			// empty arrays, not null.
			target.D = changes.ToArray();
			target.N = choices.ToArray();
		}
	}
}
