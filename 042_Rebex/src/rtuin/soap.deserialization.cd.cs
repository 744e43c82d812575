/*
 * Collects the child elements of a UserConfigurationName element as raw XmlElement nodes, each
 * produced by wilig.nbety, into the shcbc array of a jffrw. Local names and attributes are not
 * inspected.
 */
namespace rtuin
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Xml;
	using global::System.Xml.Serialization;
	
	/// <summary>
	/// class for deserializing XmlElement of type {http://schemas.microsoft.com/exchange/services/2006/messages}UserConfigurationName
	/// </summary>
	internal class sdmnx : global::rtuin.dlzjm<global::rtuin.jffrw>
	{
		private global::rtuin.wilig elementDeserializer;
		public static global::rtuin.sdmnx pzoku(string p0)
		{
			var a = global::rtuin.tjugs.dcvcu<global::rtuin.sdmnx>(p0);
			if (a == null)
			{
				a = new global::rtuin.sdmnx(p0);
				global::rtuin.tjugs.bxkbt(a);
			}
			return a;
		}
		
		public sdmnx(string elementName)
			: base(elementName)
		{
			this.elementDeserializer = global::rtuin.wilig.uwzoy(null);
		}
		
		public override void pnnag(XmlReader p0, global::rtuin.jffrw p1)
		{
			var started = this.lbfyj(p0);
			if (started) { this.kauyc(p0); }
			// Starts from the current shcbc contents, so a second call on the same object appends
			// rather than replaces; when shcbc is null the list starts empty.
			List<System.Xml.XmlElement> elements = p1.shcbc != null
				? new List<System.Xml.XmlElement>(p1.shcbc)
				: new List<System.Xml.XmlElement>();
			do
			{
				if (p0.NodeType == XmlNodeType.Element)
				{
					elements.Add(this.elementDeserializer.nbety(p0));
				}
				if (this.tmjpg) { this.kauyc(p0); }
			} while (this.xjgse(p0));
			// Written once after the loop, so if nbety throws, shcbc keeps its earlier array.
			p1.shcbc = elements.ToArray();
		}
	}

}
