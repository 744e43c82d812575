/*
 * Reads a GetUMServiceConfiguration response message into a csoyk object. The ResponseMessages
 * element becomes an array of vvkce built by vjggp, one per
 * ServiceConfigurationResponseMessageType child, and all other element or attribute nodes go to
 * the vmnyu deserializer.
 */
namespace rtuin
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Xml;
	using global::System.Xml.Serialization;
	
	/// <summary>
	/// class for deserializing XmlElement of type {http://schemas.microsoft.com/exchange/services/2006/messages}GetUMServiceConfigurationResponseMessage
	/// </summary>
	internal class ztcjq : global::rtuin.dlzjm<global::rtuin.csoyk>
	{
		private global::rtuin.vmnyu baseDeserializer;
		private global::rtuin.vjggp messageDeserializer;
		public static global::rtuin.ztcjq bscan(string p0)
		{
			var a = global::rtuin.tjugs.dcvcu<global::rtuin.ztcjq>(p0);
			if (a == null)
			{
				a = new global::rtuin.ztcjq(p0);
				global::rtuin.tjugs.bxkbt(a);
			}
			return a;
		}
		
		public ztcjq(string elementName)
			: base(elementName)
		{
			this.baseDeserializer = global::rtuin.vmnyu.akmer(null);
		}
		
		public override void pnnag(XmlReader p0, global::rtuin.csoyk p1)
		{
			var started = this.lbfyj(p0);
			if (started) { this.kauyc(p0); }
			do
			{
				if (p0.NodeType == XmlNodeType.Element | p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "ResponseMessages":
							{
								// The subtree reader bounds the inner loop to ResponseMessages,
								// and children with any other local name are skipped because the
								// inner switch has no default branch.
								var subtree = p0.ReadSubtree();
								var items = new List<global::rtuin.vvkce>();
								while(this.rzhry(subtree))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "ServiceConfigurationResponseMessageType":
												// The factory receives the child's own element name,
												// and each child is read from its own nested
												// subtree, so vjggp sees just one message at a time.
												this.messageDeserializer = global::rtuin.vjggp.zlund(@"ServiceConfigurationResponseMessageType");
												items.Add(this.messageDeserializer.wfwje(subtree.ReadSubtree()));
												this.bhzob(p0, @"ServiceConfigurationResponseMessageType");
											break;
										}
									}
									this.kauyc(subtree);
								}
								// Replaces eigvx with the collected items, which is an empty array
								// when no matching child was found.
								p1.eigvx = items.ToArray();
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
