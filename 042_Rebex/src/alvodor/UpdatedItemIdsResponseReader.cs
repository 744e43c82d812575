/*
 * Reads an XML response into a ghbix target. Elements other than UpdatedItemIds go to a shared
 * edwcc reader. UpdatedItemIds is walked as a subtree, and each ItemId child is parsed by an eeeik
 * reader and gathered into target.tqsjk. GetOrCreate returns the reader nddso holds for the
 * element name, and builds and registers a new one only when none is found.
 */
using System.Collections.Generic;

namespace alvodor {
	internal class UpdatedItemIdsResponseReader : loqhh<ghbix> {
		private edwcc baseReader;
		private eeeik itemIdReader;
		
		public static UpdatedItemIdsResponseReader GetOrCreate(string elementName) {
			UpdatedItemIdsResponseReader instance= nddso.peips<UpdatedItemIdsResponseReader>(elementName);
			if (instance== null) {
				instance= new UpdatedItemIdsResponseReader(elementName);
				nddso.qovip(instance);
			}
			return instance;
		}
		
		public UpdatedItemIdsResponseReader(string elementName) : base(elementName) {
			baseReader= edwcc.xcolc(null);
		}
		
		public override void uyzam(System.Xml.XmlReader reader, ghbix target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {{
				if (reader.NodeType== System.Xml.XmlNodeType.Element
					|| reader.NodeType== System.Xml.XmlNodeType.Attribute) {{
					string name= reader.LocalName;
					switch (name) {
						default:
							baseReader.uyzam(reader, target);
							break;
						case "UpdatedItemIds": {
							System.Xml.XmlReader subtree= reader.ReadSubtree();
							List<ioliu> items= new List<ioliu>();
							while (stmtu(subtree)) {
								if (reader.NodeType== System.Xml.XmlNodeType.Element) {{
									string childName= subtree.LocalName;
									switch (childName) {
										case "ItemId": {
											itemIdReader= eeeik.vkrdm("ItemId");
											items.Add(itemIdReader.vccpr(subtree.ReadSubtree()));
											uugem(reader, "ItemId");
											break;
										}
									}
								}}
								uzcoh(subtree);
							}
							// Assigned even when no ItemId child matched, so the field then holds
							// an empty array rather than null; any earlier tqsjk is replaced.
							target.tqsjk= items.ToArray();
							break;
						}
					}
				}}
				if (ibdvv) {
					uzcoh(reader);
				}
			}} while (ovvrv(reader));
		}
	}
}
