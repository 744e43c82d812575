/*
 * Reads a SyncFolderItems response message. The UpdatedItemIds element becomes an array of atauj
 * identifiers built by vmucm, and all other element or attribute nodes are passed to the vmnyu
 * deserializer.
 */
namespace rtuin
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Xml;
	using global::System.Xml.Serialization;
	
	/// <summary>
	/// class for deserializing XmlElement of type {http://schemas.microsoft.com/exchange/services/2006/messages}SyncFolderItemsResponseMessage
	/// </summary>
	internal class nopux : global::rtuin.dlzjm<global::rtuin.wdvqi>
	{
		private global::rtuin.vmnyu baseDeserializer;
		private global::rtuin.vmucm itemIdDeserializer;
		public static global::rtuin.nopux bwygd(string p0)
		{
			var a = global::rtuin.tjugs.dcvcu<global::rtuin.nopux>(p0);
			if (a == null)
			{
				a = new global::rtuin.nopux(p0);
				global::rtuin.tjugs.bxkbt(a);
			}
			return a;
		}
		
		public nopux(string elementName)
			: base(elementName)
		{
			this.baseDeserializer = global::rtuin.vmnyu.akmer(null);
		}
		
		public override void pnnag(XmlReader p0, global::rtuin.wdvqi p1)
		{
			var started = this.lbfyj(p0);
			if (started) { this.kauyc(p0); }
			do
			{
				if (p0.NodeType == XmlNodeType.Element | p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "UpdatedItemIds":
							{
								// The subtree reader limits the loop to the children of
								// UpdatedItemIds. Each ItemId child is parsed from its own nested
								// subtree, and children with any other name are ignored.
								var subtree = p0.ReadSubtree();
								var items = new List<global::rtuin.atauj>();
								while(this.rzhry(subtree))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "ItemId":
												// The factory is called for every ItemId, and the
												// field keeps the last instance it returned.
												this.itemIdDeserializer = global::rtuin.vmucm.kmnwk(@"ItemId");
												items.Add(this.itemIdDeserializer.wfwje(subtree.ReadSubtree()));
												this.bhzob(p0, @"ItemId");
											break;
										}
									}
									this.kauyc(subtree);
								}
								// Overwrites gyotu; an UpdatedItemIds element with no ItemId
								// children sets an empty array.
								p1.gyotu = items.ToArray();
							}
						break;
						default:
							this.baseDeserializer.pnnag(p0, p1);
						break;
					}
				}
				if (this.tmjpg) { this.kauyc(p0); }
			} while (this.xjgse(p0));
		}
	}

}
