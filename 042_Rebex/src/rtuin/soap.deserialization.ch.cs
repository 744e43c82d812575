/*
 * Reads a whoch object. The RoomLists element becomes an array of ewjhr, one per Address child,
 * each built by the bysvl deserializer; other element or attribute nodes go to the vmnyu
 * deserializer.
 */
namespace rtuin
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Xml;
	using global::System.Xml.Serialization;
	
	internal class itdns : global::rtuin.dlzjm<global::rtuin.whoch>
	{
		private global::rtuin.vmnyu baseDeserializer;
		private global::rtuin.bysvl addressDeserializer;
		public static global::rtuin.itdns gufdw(string p0)
		{
			var a = global::rtuin.tjugs.dcvcu<global::rtuin.itdns>(p0);
			if (a == null)
			{
				a = new global::rtuin.itdns(p0);
				global::rtuin.tjugs.bxkbt(a);
			}
			return a;
		}
		
		public itdns(string elementName)
			: base(elementName)
		{
			this.baseDeserializer = global::rtuin.vmnyu.akmer(null);
		}
		
		public override void pnnag(XmlReader p0, global::rtuin.whoch p1)
		{
			var started = this.lbfyj(p0);
			if (started) { this.kauyc(p0); }
			do
			{
				if (p0.NodeType == XmlNodeType.Element | p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "RoomLists":
							{
								// Scoping the reader to RoomLists keeps the loop from consuming
								// siblings that follow it; children not named Address are skipped.
								var subtree = p0.ReadSubtree();
								var items = new List<global::rtuin.ewjhr>();
								while(this.rzhry(subtree))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "Address":
												// This is the same bysvl type that myooo uses for
												// Id, here bound to the Address element name.
												this.addressDeserializer = global::rtuin.bysvl.aqfky(@"Address");
												items.Add(this.addressDeserializer.wfwje(subtree.ReadSubtree()));
												this.bhzob(p0, @"Address");
											break;
										}
									}
									this.kauyc(subtree);
								}
								// Overwrites zmjdh; with no Address children it becomes an empty
								// array.
								p1.zmjdh = items.ToArray();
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
