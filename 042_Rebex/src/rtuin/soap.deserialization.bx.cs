/*
 * Builds a zaqex from XML by reading only an Id child through the bysvl deserializer. Any other
 * element or attribute is ignored, because the switch has no default branch and there is no base
 * deserializer.
 */
namespace rtuin
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Xml;
	using global::System.Xml.Serialization;
	
	internal class myooo : global::rtuin.dlzjm<global::rtuin.zaqex>
	{
		private global::rtuin.bysvl idDeserializer;
		public static global::rtuin.myooo fjief(string p0)
		{
			var a = global::rtuin.tjugs.dcvcu<global::rtuin.myooo>(p0);
			if (a == null)
			{
				a = new global::rtuin.myooo(p0);
				global::rtuin.tjugs.bxkbt(a);
			}
			return a;
		}
		
		/// <summary>
		/// Only passes the element name to dlzjm; idDeserializer is filled later, in pnnag.
		/// </summary>
		public myooo(string elementName)
			: base(elementName)
		{}
		
		public override void pnnag(XmlReader p0, global::rtuin.zaqex p1)
		{
			var started = this.lbfyj(p0);
			if (started) { this.kauyc(p0); }
			do
			{
				if (p0.NodeType == XmlNodeType.Element | p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "Id":
							this.idDeserializer = global::rtuin.bysvl.aqfky(@"Id");
							// Id is parsed from its own subtree, and if Id appears twice the later
							// value wins.
							p1.ysmuc = this.idDeserializer.wfwje(p0.ReadSubtree());
							this.bhzob(p0, @"Id");
						break;
					}
				}
				if (this.tmjpg) { this.kauyc(p0); }
			} while (this.xjgse(p0));
		}
	}

}
