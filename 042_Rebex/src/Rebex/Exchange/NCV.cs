/*
 * Builds a YNT from a list of sync changes: each Delete, ReadFlagChange, Update or Create element
 * is parsed by its own reader and appended to result.D, while the matching ItemsChoiceType2 value
 * is appended to result.J. The two arrays are parallel, so entry i of result.J names the kind of
 * entry i of result.D; Update and Create share XCV and differ only in that tag.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using Rebex;

	internal class NCV : RO<YNT>
	{
		private ICV deleteReader;
		private UCV readFlagReader;
		private XCV itemChangeReader;

		public NCV(string name)
			: base(name)
		{
		}

		public static NCV SB(string name)
		{
			NCV instance = FO.B<NCV>(name);
			if (instance == null)
			{
				instance = new NCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, YNT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			List<object> items;
			// Starting from any arrays already in result means a second call appends after the
			// earlier entries rather than replacing them.
			if (result.D == null)
			{
				items = new List<object>();
			}
			else
			{
				items = new List<object>(result.D);
			}
			List<ItemsChoiceType2> choices;
			if (result.J == null)
			{
				choices = new List<ItemsChoiceType2>();
			}
			else
			{
				choices = new List<ItemsChoiceType2>(result.J);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Delete":
							deleteReader = ICV.SB("Delete");
							items.Add(deleteReader.JB(reader.ReadSubtree()));
							QB(reader, "Delete");
							choices.Add(ItemsChoiceType2.Delete);
							break;

						case "ReadFlagChange":
							readFlagReader = UCV.SB("ReadFlagChange");
							items.Add(readFlagReader.JB(reader.ReadSubtree()));
							QB(reader, "ReadFlagChange");
							choices.Add(ItemsChoiceType2.ReadFlagChange);
							break;

						case "Update":
							itemChangeReader = XCV.SB("Update");
							items.Add(itemChangeReader.JB(reader.ReadSubtree()));
							QB(reader, "Update");
							choices.Add(ItemsChoiceType2.Update);
							break;

						case "Create":
							itemChangeReader = XCV.SB("Create");
							items.Add(itemChangeReader.JB(reader.ReadSubtree()));
							QB(reader, "Create");
							choices.Add(ItemsChoiceType2.Create);
							break;
					}
				}
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
			// Example: a Create element then a Delete element give result.D two objects and
			// result.J {Create, Delete}; with no change elements both become empty arrays.
			result.D = items.ToArray();
			result.J = choices.ToArray();
		}
	}
}
