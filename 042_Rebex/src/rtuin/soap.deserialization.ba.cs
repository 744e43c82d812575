/*
 * Reads a dekwd object. A Rooms element is expanded into an array of qffxz built by ulnxo, and
 * every other element or attribute goes to the vmnyu deserializer. ulnxo in turn passes every node
 * of a room to myooo, so room fields come from that chain. Each class gets its instances through
 * the same tjugs lookup-then-register factory pattern.
 */
namespace rtuin
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Xml;
	using global::System.Xml.Serialization;
	
	internal class dejei : global::rtuin.dlzjm<global::rtuin.dekwd>
	{
		private global::rtuin.vmnyu baseDeserializer;
		/// <summary>
		/// Not set in the constructor; it is assigned on each Room child and holds whichever
		/// instance ulnxo.dnugt last returned.
		/// </summary>
		private global::rtuin.ulnxo roomDeserializer;
		public static global::rtuin.dejei uftoe(string p0)
		{
			var a = global::rtuin.tjugs.dcvcu<global::rtuin.dejei>(p0);
			if (a == null)
			{
				a = new global::rtuin.dejei(p0);
				global::rtuin.tjugs.bxkbt(a);
			}
			return a;
		}
		
		public dejei(string elementName)
			: base(elementName)
		{
			this.baseDeserializer = global::rtuin.vmnyu.akmer(null);
		}
		
		public override void pnnag(XmlReader p0, global::rtuin.dekwd p1)
		{
			var started = this.lbfyj(p0);
			if (started) { this.kauyc(p0); }
			do
			{
				if (p0.NodeType == XmlNodeType.Element | p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "Rooms":
							{
								// ReadSubtree scopes a reader to the Rooms element, so the inner
								// loop cannot read past the end of Rooms.
								var subtree = p0.ReadSubtree();
								var items = new List<global::rtuin.qffxz>();
								while(this.rzhry(subtree))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "Room":
												this.roomDeserializer = global::rtuin.ulnxo.dnugt(@"Room");
												items.Add(this.roomDeserializer.wfwje(subtree.ReadSubtree()));
												this.bhzob(p0, @"Room");
											break;
										}
									}
									this.kauyc(subtree);
								}
								// The array replaces any earlier value, and a Rooms element with
								// no Room children yields an empty array rather than null.
								p1.fuwwf = items.ToArray();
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
	
	/// <summary>
	/// class for deserializing XmlElement of type {http://schemas.microsoft.com/exchange/services/2006/types}RoomType
	/// </summary>
	internal class ulnxo : global::rtuin.dlzjm<global::rtuin.qffxz>
	{
		private global::rtuin.myooo baseDeserializer;
		public static global::rtuin.ulnxo dnugt(string p0)
		{
			var a = global::rtuin.tjugs.dcvcu<global::rtuin.ulnxo>(p0);
			if (a == null)
			{
				a = new global::rtuin.ulnxo(p0);
				global::rtuin.tjugs.bxkbt(a);
			}
			return a;
		}
		
		public ulnxo(string elementName)
			: base(elementName)
		{
			this.baseDeserializer = global::rtuin.myooo.fjief(null);
		}
		
		/// <summary>
		/// Every element or attribute of a room falls to the default branch, so myooo fills the
		/// room's fields.
		/// </summary>
		public override void pnnag(XmlReader p0, global::rtuin.qffxz p1)
		{
			var started = this.lbfyj(p0);
			if (started) { this.kauyc(p0); }
			do
			{
				if (p0.NodeType == XmlNodeType.Element | p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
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
