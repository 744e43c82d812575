/*
 * Deserializes an XML element into an mkuqm instance by handing every element or attribute node,
 * whatever its local name, to the shared vmnyu deserializer, so no field is read here directly.
 */
namespace rtuin
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Xml;
	using global::System.Xml.Serialization;
	
	internal class ncqlo : global::rtuin.dlzjm<global::rtuin.mkuqm>
	{
		private global::rtuin.vmnyu baseDeserializer;
		/// <summary>
		/// Reuses the instance that tjugs.dcvcu returns for the name, and only when that is null
		/// builds a new one and registers it through tjugs.bxkbt.
		/// </summary>
		public static global::rtuin.ncqlo juwoq(string p0)
		{
			var a = global::rtuin.tjugs.dcvcu<global::rtuin.ncqlo>(p0);
			if (a == null)
			{
				a = new global::rtuin.ncqlo(p0);
				global::rtuin.tjugs.bxkbt(a);
			}
			return a;
		}
		
		public ncqlo(string elementName)
			: base(elementName)
		{
			this.baseDeserializer = global::rtuin.vmnyu.akmer(null);
		}
		
		public override void pnnag(XmlReader p0, global::rtuin.mkuqm p1)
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
