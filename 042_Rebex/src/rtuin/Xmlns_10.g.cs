using System;
using System.Collections.Generic;
using System.Xml;
using rtuin.miegi;

namespace rtuin
{
	internal class givlc : dlzjm<ahffc>
	{
		private nphgb fallbackReader;
		private jtdfi personaShapeReader;
		private zmftl pageViewReader;
		private mrvsq restrictionReader;
		private aimbx fieldOrderReader;
		private rqawg parentFolderIdReader;

		new public static givlc srffg(string p0)
		{
			var reader = tjugs.dcvcu<givlc>(p0);
			if (reader == null)
			{
				reader = new givlc(p0);
				tjugs.bxkbt(reader);
			}
			return reader;
		}

		public givlc(string elementName) : base(elementName)
		{
			this.fallbackReader = nphgb.bewki(null);
		}

		public override void pnnag(XmlReader p0, ahffc p1)
		{
			if (this.lbfyj(p0))
			{
				this.kauyc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "PersonaShape":
							this.personaShapeReader = jtdfi.hnrgy("PersonaShape");
							p1.oxgxl = this.personaShapeReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "PersonaShape");
							break;
						case "IndexedPageItemView":
							this.pageViewReader = zmftl.qplew("IndexedPageItemView");
							p1.hfwus = this.pageViewReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "IndexedPageItemView");
							break;
						case "Restriction":
							this.restrictionReader = mrvsq.bpghf("Restriction");
							p1.oldog = this.restrictionReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "Restriction");
							break;
						case "AggregationRestriction":
							this.restrictionReader = mrvsq.bpghf("AggregationRestriction");
							p1.sdcbs = this.restrictionReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "AggregationRestriction");
							break;
						case "SortOrder":
						{
							var subtree = p0.ReadSubtree();
							var fieldOrders = new List<dlyfr>();
							while (this.rzhry(subtree))
							{
								if (p0.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "FieldOrder")
									{
										this.fieldOrderReader = aimbx.jdqby("FieldOrder");
										fieldOrders.Add(this.fieldOrderReader.wfwje(subtree.ReadSubtree()));
										this.bhzob(p0, "FieldOrder");
									}
								}
								this.kauyc(subtree);
							}
							p1.pfhou = fieldOrders.ToArray();
							break;
						}
						case "ParentFolderId":
							this.parentFolderIdReader = rqawg.uqdpa("ParentFolderId");
							p1.udace = this.parentFolderIdReader.wfwje(p0.ReadSubtree());
							this.bhzob(p0, "ParentFolderId");
							break;
						case "QueryString":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var queryString = p0.Value;
								p1.tmxfn = queryString;
							}
							break;
						default:
							this.fallbackReader.bfrjh(p0, p1);
							break;
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(p0);
				}
			}
			while (this.xjgse(p0));
		}
	}
}
