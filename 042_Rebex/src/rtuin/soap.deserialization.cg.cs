/*
 * Reads UM user configuration properties into a uemns object. UmEnabled and PlayOnPhoneEnabled
 * become booleans, PlayOnPhoneDialString is kept as text, and every other element or attribute
 * goes to the esweu deserializer.
 */
namespace rtuin
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Xml;
	using global::System.Xml.Serialization;
	
	/// <summary>
	/// class for deserializing XmlElement of type {http://schemas.microsoft.com/exchange/services/2006/types}UMUserConfigurationProperties
	/// </summary>
	internal class rjjcj : global::rtuin.dlzjm<global::rtuin.uemns>
	{
		private global::rtuin.esweu baseDeserializer;
		public static global::rtuin.rjjcj eesgm(string p0)
		{
			var a = global::rtuin.tjugs.dcvcu<global::rtuin.rjjcj>(p0);
			if (a == null)
			{
				a = new global::rtuin.rjjcj(p0);
				global::rtuin.tjugs.bxkbt(a);
			}
			return a;
		}
		
		public rjjcj(string elementName)
			: base(elementName)
		{
			this.baseDeserializer = global::rtuin.esweu.itlnq(null);
		}
		
		public override void pnnag(XmlReader p0, global::rtuin.uemns p1)
		{
			var started = this.lbfyj(p0);
			if (started) { this.kauyc(p0); }
			do
			{
				if (p0.NodeType == XmlNodeType.Element | p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "UmEnabled":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var value = p0.Value;
								// Convert.ToBoolean accepts true or false in any letter case and
								// throws FormatException for other text, such as 1 or 0.
								p1.posux = Convert.ToBoolean(value);
							}
						break;
						case "PlayOnPhoneDialString":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var value = p0.Value;
								// An empty PlayOnPhoneDialString leaves wtowf unchanged instead of
								// setting an empty string.
								p1.wtowf = value;
							}
						break;
						case "PlayOnPhoneEnabled":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var value = p0.Value;
								p1.baqde = Convert.ToBoolean(value);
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
