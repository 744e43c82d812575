using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class MJV : RO<VBT>
	{
		public MJV(string name) : base(name)
		{
		}

		public static MJV SB(string name)
		{
			MJV parser = FO.B<MJV>(name);
			if (parser == null)
			{
				parser = new MJV(name);
				FO.N(parser);
			}
			return parser;
		}

		public override void JB(XmlReader reader, VBT item)
		{
			if (LB(reader))
			{
				GB(reader);
			}

			bool hasNext;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					string createAssociatedText;
					string createContentsText;
					string createHierarchyText;
					string deleteText;
					string modifyText;
					string readText;
					string viewPrivateItemsText;
					switch (localName)
					{
					// Convert.ToBoolean accepts only true or false, ignoring case and surrounding
					// white space. So "True" gives true, while "1" throws a FormatException that
					// propagates out of JB.
					case "CreateAssociated":
						// An empty element leaves the field at its previous value; it is not set
						// to false.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							createAssociatedText = reader.Value;
							item.D = Convert.ToBoolean(createAssociatedText);
						}
						break;
					case "CreateContents":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							createContentsText = reader.Value;
							item.J = Convert.ToBoolean(createContentsText);
						}
						break;
					case "CreateHierarchy":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							createHierarchyText = reader.Value;
							item.L = Convert.ToBoolean(createHierarchyText);
						}
						break;
					case "Delete":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							deleteText = reader.Value;
							item.C = Convert.ToBoolean(deleteText);
						}
						break;
					case "Modify":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							modifyText = reader.Value;
							item.Q = Convert.ToBoolean(modifyText);
						}
						break;
					case "Read":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							readText = reader.Value;
							item.M = Convert.ToBoolean(readText);
						}
						break;
					// Only this permission has a presence flag. item.N is set after B is parsed,
					// so N separates an empty or absent ViewPrivateItems from an explicit false.
					case "ViewPrivateItems":
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							viewPrivateItemsText = reader.Value;
							item.B = Convert.ToBoolean(viewPrivateItemsText);
							item.N = true;
						}
						break;
					}
					}
				}
				if (YB)
				{
					GB(reader);
				}
				hasNext = FB(reader);
			}
			while (hasNext);
		}
	}
}
